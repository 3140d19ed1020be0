/*
 * Serializes flag groups and the gear-ramp table from Ajuste.Config into ByteArray buffers for
 * Converter_150. Most methods pack boolean settings one per bit, and small enum values as
 * fixed-width fields, into a zeroed BitArray at fixed positions. They then pass that array to
 * BitMisc.FromReverseBitArray and add the result to a new buffer. InjLambdaSensorsFlags_GetBuffer
 * instead copies its bits straight into bytes with BitArray.CopyTo, and GearRamps_GetBuffer writes
 * two scaled Int16 values per ramp, padded with default items up to the table capacity. Each
 * method only reads Ajuste.Config and returns its own fresh buffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {

        /// <summary>
        /// Packs one enable bit per alert at positions 0 to 12 in a fixed order. Positions from 13
        /// up to SIZE_BITS stay false, and BitArray.Set throws ArgumentOutOfRangeException if
        /// SIZE_BITS is below 13.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The values are read at call time, so the buffer reflects the configuration as it
            // stands when this method runs.
            AlertEnabledFlagsType alertEnabledFlagsType = Ajuste.Config.AlertasFlags.AlertEnabledFlags;
            BitArray temp = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            temp.Set(0, alertEnabledFlagsType.ExcessRPM);
            temp.Set(1, alertEnabledFlagsType.InjectionOpen);
            temp.Set(2, alertEnabledFlagsType.MinOilPressRPM);
            temp.Set(3, alertEnabledFlagsType.ExcessMAP);

            temp.Set(4, alertEnabledFlagsType.HighOilPress);
            temp.Set(5, alertEnabledFlagsType.LowOilPress);
            temp.Set(6, alertEnabledFlagsType.LowFuelPress);
            temp.Set(7, alertEnabledFlagsType.HighEngineTemp);

            temp.Set(8, alertEnabledFlagsType.DiferentialFuelPress);
            temp.Set(9, alertEnabledFlagsType.InjectorsFail);
            temp.Set(10, alertEnabledFlagsType.EGT_HI);
            temp.Set(11, alertEnabledFlagsType.EGT_LO);
            temp.Set(12, alertEnabledFlagsType.MF_Limit);

            // The bit positions set above are the layout of the produced bytes, so reordering or
            // renumbering the Set calls changes the output.
            buffer.Add(BitMisc.FromReverseBitArray(temp));

            return buffer;
        }
        /// <summary>
        /// Each alert gets a 3-bit action field. The first ten alerts take positions 3k to 3k+2,
        /// positions 30 and 31 are left false, and the last three alerts continue from 32, so
        /// SIZE_BITS must be at least 41.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            AlertActionsFlagsType alertActionsFlagsType = Ajuste.Config.AlertasFlags.AlertActionsFlags;
            BitArray temp = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            BitArray bitAux;

            // The action value goes through Int16 into an Int32 BitArray whose index 0 is the
            // least significant bit, and copying bitAux[2], [1], [0] puts the most significant bit
            // at the lowest position. Example: action 5 (binary 101) writes true, false, true at
            // 0, 1, 2. Only the low three bits are kept, so 9 is written like 1.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.ExcessRPM) });
            temp.Set(0, bitAux[2]);
            temp.Set(1, bitAux[1]);
            temp.Set(2, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.InjectionOpen) });
            temp.Set(3, bitAux[2]);
            temp.Set(4, bitAux[1]);
            temp.Set(5, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.MinOilPressRPM) });
            temp.Set(6, bitAux[2]);
            temp.Set(7, bitAux[1]);
            temp.Set(8, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.ExcessMAP) });
            temp.Set(9, bitAux[2]);
            temp.Set(10, bitAux[1]);
            temp.Set(11, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.HighOilPress) });
            temp.Set(12, bitAux[2]);
            temp.Set(13, bitAux[1]);
            temp.Set(14, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.LowOilPress) });
            temp.Set(15, bitAux[2]);
            temp.Set(16, bitAux[1]);
            temp.Set(17, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.LowFuelPress) });
            temp.Set(18, bitAux[2]);
            temp.Set(19, bitAux[1]);
            temp.Set(20, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.HighEngineTemp) });
            temp.Set(21, bitAux[2]);
            temp.Set(22, bitAux[1]);
            temp.Set(23, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.DiferentialFuelPress) }); ;
            temp.Set(24, bitAux[2]);
            temp.Set(25, bitAux[1]);
            temp.Set(26, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.InjectorsFail) });
            temp.Set(27, bitAux[2]);
            temp.Set(28, bitAux[1]);
            temp.Set(29, bitAux[0]);

            // EGT_HI starts at 32 rather than 30, so positions 30 and 31 keep their initial false.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.EGT_HI) });
            temp.Set(32, bitAux[2]);
            temp.Set(33, bitAux[1]);
            temp.Set(34, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.EGT_LO) });
            temp.Set(35, bitAux[2]);
            temp.Set(36, bitAux[1]);
            temp.Set(37, bitAux[0]);

            bitAux = new BitArray(new Int32[] { Convert.ToInt16(alertActionsFlagsType.MF_Limit) });
            temp.Set(38, bitAux[2]);
            temp.Set(39, bitAux[1]);
            temp.Set(40, bitAux[0]);

            buffer.Add(BitMisc.FromReverseBitArray(temp));

            return buffer;
        }
        /// <summary>
        /// Builds 16 wheel flag bits; positions 6, 7, 14 and 15 are never set and stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Flags
            WheelFlagsType wheelFlagsType = Ajuste.Config.WheelFlags;
            BitArray temp = new BitArray(16, false);
            // Tire types are reduced to one bit that is true only for Slick, so every other enum
            // value encodes as false.
            temp.Set(0, wheelFlagsType.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            temp.Set(1, wheelFlagsType.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType is a 2-bit field with its most significant bit at position 2; values
            // above 3 lose their upper bits.
            BitArray traction = new BitArray(new Int32[] { Convert.ToInt16(wheelFlagsType.TractionType) });
            temp.Set(2, traction[1]);
            temp.Set(3, traction[0]);

            temp.Set(4, wheelFlagsType.DriveshaftCalcSpeed_EN);
            temp.Set(5, wheelFlagsType.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // Front and rear data sources are 3-bit fields at 8 to 10 and 11 to 13, most
            // significant bit first. For example, source 3 (011) writes false, true, true.
            BitArray frontDataSource = new BitArray(new Int32[] { Convert.ToInt16(wheelFlagsType.FrontDataSource) });
            temp.Set(8, frontDataSource[2]);
            temp.Set(9, frontDataSource[1]);
            temp.Set(10, frontDataSource[0]);

            BitArray rearDataSource = new BitArray(new Int32[] { Convert.ToInt16(wheelFlagsType.RearDataSource) });
            temp.Set(11, rearDataSource[2]);
            temp.Set(12, rearDataSource[1]);
            temp.Set(13, rearDataSource[0]);

            buffer.Add(BitMisc.FromReverseBitArray(temp));

            return buffer;
        }
        /// <summary>
        /// Writes two Int16 values per ramp: Atraso scaled by 10 and Tempo scaled by 100. It then
        /// pads, so the output covers exactly GEARRAMPTABLECAPACITY entries whenever the table
        /// holds no more than that.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Tabla de rampas
            GearRampItem tabla;
            // Entries are written in the order Table.Keys enumerates them; the key values
            // themselves are not written.
            foreach (Int32 key in Ajuste.Config.GearRamps.Table.Keys)
            {
                tabla = Ajuste.Config.GearRamps.Table[key];
                // Convert.ToInt16(double) rounds to the nearest integer, with ties going to even,
                // and throws OverflowException outside the Int16 range. Example: Atraso 1.5 gives
                // 15, while Tempo 0.125 gives 12.5, which rounds to 12.
                buffer.Add(Convert.ToInt16(tabla.Atraso * 10.0));
                buffer.Add(Convert.ToInt16(tabla.Tempo * 100.0));
            }

            // If the capacity were 10 and the table held 7 entries, three default items would be
            // added. When the table holds more than the capacity, the bound is negative and
            // nothing is padded.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // A fresh GearRampItem per iteration supplies the default Atraso and Tempo, scaled
                // the same way as real entries.
                tabla = new GearRampItem();
                buffer.Add(Convert.ToInt16(tabla.Atraso * 10.0));
                buffer.Add(Convert.ToInt16(tabla.Tempo * 100.0));
            }

            return buffer;
        }
        /// <summary>
        /// Uses 4 of 16 bits: the enable flag, a 2-bit start mode at 1 to 2 (most significant bit
        /// first), and an output-mode bit that is true only for Invertida.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Flags
            ProNitroFlagsType nitroFlagsType = Ajuste.Config.ProNitroFlags;
            BitArray temp = new BitArray(16, false);
            temp.Set(0, nitroFlagsType.Enabled);
            BitArray startMode = new BitArray(new Int32[] { Convert.ToInt16(nitroFlagsType.StartMode) });
            temp.Set(1, startMode[1]);
            temp.Set(2, startMode[0]);
            temp.Set(3, nitroFlagsType.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            buffer.Add(BitMisc.FromReverseBitArray(temp));

            return buffer;
        }
        /// <summary>
        /// Fills every one of the 64 positions. Booleans take one bit, and enum fields take two or
        /// three bits written most significant bit first, as in the other methods here.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Flags
            AuxOutFlags2Type auxFlags2 = Ajuste.Config.AuxOutFlags2;
            BitArray temp = new BitArray(64, false);
            temp.Set(0, auxFlags2.AuxLambdaEnabled);
            // AuxLambdaType is the only 3-bit field before position 54; values above 7 lose their
            // upper bits.
            BitArray bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.AuxLambdaType) });
            temp.Set(1, bitAux[2]);
            temp.Set(2, bitAux[1]);
            temp.Set(3, bitAux[0]);
            temp.Set(4, auxFlags2.GearRPMDropTimeOut_EN);
            temp.Set(5, auxFlags2.TimeBasedOutput_EN);
            // The 2-bit mode fields that follow each keep only bits 1 and 0 of their value, so a
            // value of 4 would encode as 0.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.TimeBasedOutputActivationMode) });
            temp.Set(6, bitAux[1]);
            temp.Set(7, bitAux[0]);
            temp.Set(8, auxFlags2.TimeBasedOutput_RPM_EN);
            temp.Set(9, auxFlags2.TimeBasedOutput_TPS_EN);
            temp.Set(10, auxFlags2.TimeBasedOutput_DriveShaft_EN);
            temp.Set(11, auxFlags2.TimeBasedOutput_Speed_EN);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.MapOutputMode) });
            temp.Set(12, bitAux[1]);
            temp.Set(13, bitAux[0]);
            temp.Set(14, auxFlags2.MapOutput_RPM_EN);
            temp.Set(15, auxFlags2.MapOutput_TPS_EN);
            temp.Set(16, auxFlags2.GearChangeEnrich_EN);
            temp.Set(17, auxFlags2.GearChangeEnrich_UseTPS);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.NitroSwitchMode) });
            temp.Set(18, bitAux[1]);
            temp.Set(19, bitAux[0]);
            temp.Set(20, auxFlags2.GearChangeMinTime_EN);
            temp.Set(21, auxFlags2.MapOutputInverted);
            temp.Set(22, auxFlags2.Wheelie_RetardStage_EN);
            temp.Set(23, auxFlags2.Wheelie_RetardStage_InvertOutputs);
            temp.Set(24, auxFlags2.Wheelie_RetardStage_Height_EN);
            temp.Set(25, auxFlags2.Wheelie_RetardStage_YawRate_EN);
            temp.Set(26, auxFlags2.Wheelie_CutStage_EN);
            temp.Set(27, auxFlags2.Wheelie_CutStage_InvertOutputs);
            temp.Set(28, auxFlags2.Wheelie_CutStage_Height_EN);
            temp.Set(29, auxFlags2.Wheelie_CutStage_YawRate_EN);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.Wheelie_Stages_Mode) });
            temp.Set(30, bitAux[1]);
            temp.Set(31, bitAux[0]);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.LambdaClosedLoopOnCutMode) });
            temp.Set(32, bitAux[1]);
            temp.Set(33, bitAux[0]);
            temp.Set(34, auxFlags2.LambdaClosedLoopAvrProtec_EN);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.BurnoutSwitchMode) });
            temp.Set(35, bitAux[1]);
            temp.Set(36, bitAux[0]);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.Inj_BankA_FuelFlow_DecQtty) });
            temp.Set(37, bitAux[1]);
            temp.Set(38, bitAux[0]);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.Inj_BankB_FuelFlow_DecQtty) });
            temp.Set(39, bitAux[1]);
            temp.Set(40, bitAux[0]);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.GearChangeOut_Mode) });
            temp.Set(41, bitAux[1]);
            temp.Set(42, bitAux[0]);
            temp.Set(43, auxFlags2.GearChangeOut_PwrRed_En);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.GearChangeOut_ResetSource) });
            temp.Set(44, bitAux[1]);
            temp.Set(45, bitAux[0]);
            temp.Set(46, auxFlags2.GearChangeOut_ResetBtnAct_12V);
            temp.Set(47, auxFlags2.GearChangeOut_UpShiftBtnAct_12V);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.GearChangeOut_MultiOutMode) });
            temp.Set(48, bitAux[1]);
            temp.Set(49, bitAux[0]);
            // Duration mode collapses to one bit that is true only for KeepActive.
            temp.Set(50, auxFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            temp.Set(51, auxFlags2.GearChangeOut_OutSignal_12V);
            temp.Set(52, auxFlags2.GearController_EN);
            temp.Set(53, auxFlags2.GearController_MinTPS_EN);
            // The shifter type is a 3-bit field at 54 to 56. For example, type 6 (110) writes
            // true, true, false.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(auxFlags2.GearController_StGage_Shifter_Type) });
            temp.Set(54, bitAux[2]);
            temp.Set(55, bitAux[1]);
            temp.Set(56, bitAux[0]);
            temp.Set(57, auxFlags2.GearController_StGage_Shifter_Inv);
            temp.Set(58, auxFlags2.TwoStep_Button_InvertInput);
            temp.Set(59, auxFlags2.TwoStep_ClutchBtn_InvertInput);
            temp.Set(60, auxFlags2.TwoStep_LineLock_InvertOutput);
            temp.Set(61, auxFlags2.TwoStep_Launch_Delay_EN);
            temp.Set(62, auxFlags2.TransbreakPulse_En);
            temp.Set(63, auxFlags2.TransbreakPulse_InvertInput);

            buffer.Add(BitMisc.FromReverseBitArray(temp));

            return buffer;
        }
        /// <summary>
        /// Unlike the other flag methods, this one does not go through BitMisc.FromReverseBitArray;
        /// it copies the 32 bits directly into four bytes. BitArray.CopyTo packs position 0 into
        /// the least significant bit of the first byte, so cylinder 1 is bit 0 of byte 0 and the
        /// exhaust sensor at position 18 is bit 2 of byte 2.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            InjLambdaSensorsFlagsType lambdaFlags = Ajuste.Config.InjLambdaSensorsFlags;
            BitArray injectorFlagsTemp = new BitArray(32, false);
            injectorFlagsTemp.Set(00, lambdaFlags.Inj_Lambda_O2_Cil1);
            injectorFlagsTemp.Set(01, lambdaFlags.Inj_Lambda_O2_Cil2);
            injectorFlagsTemp.Set(02, lambdaFlags.Inj_Lambda_O2_Cil3);
            injectorFlagsTemp.Set(03, lambdaFlags.Inj_Lambda_O2_Cil4);
            injectorFlagsTemp.Set(04, lambdaFlags.Inj_Lambda_O2_Cil5);
            injectorFlagsTemp.Set(05, lambdaFlags.Inj_Lambda_O2_Cil6);
            injectorFlagsTemp.Set(06, lambdaFlags.Inj_Lambda_O2_Cil7);
            injectorFlagsTemp.Set(07, lambdaFlags.Inj_Lambda_O2_Cil8);
            injectorFlagsTemp.Set(08, lambdaFlags.Inj_Lambda_O2_Cil9);
            injectorFlagsTemp.Set(09, lambdaFlags.Inj_Lambda_O2_Cil10);
            injectorFlagsTemp.Set(10, lambdaFlags.Inj_Lambda_O2_Cil11);
            injectorFlagsTemp.Set(11, lambdaFlags.Inj_Lambda_O2_Cil12);
            injectorFlagsTemp.Set(12, lambdaFlags.Inj_Lambda_O2_Cil13);
            injectorFlagsTemp.Set(13, lambdaFlags.Inj_Lambda_O2_Cil14);
            injectorFlagsTemp.Set(14, lambdaFlags.Inj_Lambda_O2_Cil15);
            injectorFlagsTemp.Set(15, lambdaFlags.Inj_Lambda_O2_Cil16);
            injectorFlagsTemp.Set(16, lambdaFlags.Inj_Lambda_O2_Left_Bank);
            injectorFlagsTemp.Set(17, lambdaFlags.Inj_Lambda_O2_Right_Bank);
            injectorFlagsTemp.Set(18, lambdaFlags.Inj_Lambda_O2_Exhaust);

            // Count is 32, so the array is exactly 4 bytes, and the unused positions 19 to 31 copy
            // as zero bits.
            byte[] byteArrayAux = new byte[injectorFlagsTemp.Count / 8];
            injectorFlagsTemp.CopyTo(byteArrayAux, 0);
            buffer.Add(byteArrayAux);
            return buffer;
        }
        /// <summary>
        /// Packs 32 waste-gate bits; positions 16 to 19 and 29 to 31 are never set and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            WstgtFlagsType wstgtFlags = Ajuste.Config.WstgtFlags;
            BitArray bitAux;
            BitArray temp = new BitArray(32, false);
            temp.Set(00, wstgtFlags.Enabled);
            // Mode is a 3-bit field at 1 to 3, most significant bit first.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(wstgtFlags.Mode) });
            temp.Set(01, bitAux[2]);
            temp.Set(02, bitAux[1]);
            temp.Set(03, bitAux[0]);
            temp.Set(04, wstgtFlags.MinTPS_En);
            temp.Set(05, wstgtFlags.MinMAP_En);
            temp.Set(06, wstgtFlags.BoostPlus_En);
            temp.Set(07, wstgtFlags.BoostPlus_BtnAct_12V);
            temp.Set(08, wstgtFlags.InvertOutputs);
            temp.Set(09, wstgtFlags.ProgressiveOut_En);
            // SystemPressure, ValveType and ValveSpeed are 2-bit fields at 10 to 11, 12 to 13 and
            // 14 to 15.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(wstgtFlags.SystemPressure) });
            temp.Set(10, bitAux[1]);
            temp.Set(11, bitAux[0]);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(wstgtFlags.ValveType) });
            temp.Set(12, bitAux[1]);
            temp.Set(13, bitAux[0]);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(wstgtFlags.ValveSpeed) });
            temp.Set(14, bitAux[1]);
            temp.Set(15, bitAux[0]);
            // Control type becomes one bit that is true only for PID.
            temp.Set(20, wstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            temp.Set(21, wstgtFlags.Max_MapPressure_En);
            temp.Set(22, wstgtFlags.Max_MapPressure_TwoStep_En);
            // ControlReaction is the widest field here: six bits at 23 to 28, with bitAux[5]
            // first. Values 0 to 63 fit; for example, 37 (100101) writes true, false, false, true,
            // false, true.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(wstgtFlags.ControlReaction) });
            temp.Set(23, bitAux[5]);
            temp.Set(24, bitAux[4]);
            temp.Set(25, bitAux[3]);
            temp.Set(26, bitAux[2]);
            temp.Set(27, bitAux[1]);
            temp.Set(28, bitAux[0]);

            buffer.Add(BitMisc.FromReverseBitArray(temp));

            return buffer;
        }
        /// <summary>
        /// Fills all 64 positions with one-bit flags, six 2-bit enum fields and a 3-bit sensor type
        /// at 4 to 6.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Flags 3
            AuxOutFlags3Type AuxOutFlags3 = Ajuste.Config.AuxOutFlags3;
            BitArray temp = new BitArray(64, false);
            BitArray bitAux;
            temp.Set(00, AuxOutFlags3.TransbreakPulse_InvertOutput);
            temp.Set(01, AuxOutFlags3.Burnout_InvertOutput);
            temp.Set(02, AuxOutFlags3.Burnout_InvertInput);
            temp.Set(03, AuxOutFlags3.GearController_Ignition_En);
            // The sensor type is written most significant bit first, so value 4 (100) sets only
            // position 4.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(AuxOutFlags3.GearController_SensorType) });
            temp.Set(04, bitAux[2]);
            temp.Set(05, bitAux[1]);
            temp.Set(06, bitAux[0]);
            temp.Set(07, AuxOutFlags3.StarterBtn_Enabled);
            temp.Set(08, AuxOutFlags3.StarterBtn_External_Switch_On);
            temp.Set(09, AuxOutFlags3.StarterBtn_Dash_Switch_On);
            temp.Set(10, AuxOutFlags3.StarterBtn_External_Switch_Inv);
            temp.Set(11, AuxOutFlags3.StarterBtn_InvertOutput);
            temp.Set(12, AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            temp.Set(13, AuxOutFlags3.GenPWMOut_MAPMin_En);
            temp.Set(14, AuxOutFlags3.ComVar_InvertOutput);
            // Wheelie_CutStages_Mode and the later 2-bit fields keep only bits 1 and 0 of their
            // value.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(AuxOutFlags3.Wheelie_CutStages_Mode) });
            temp.Set(15, bitAux[1]);
            temp.Set(16, bitAux[0]);
            temp.Set(17, AuxOutFlags3.FuelPump_En);
            temp.Set(18, AuxOutFlags3.FuelPump_InvertOuput);
            temp.Set(19, AuxOutFlags3.AuxPump_En);
            temp.Set(20, AuxOutFlags3.AuxPump_InvertOuput);
            temp.Set(21, AuxOutFlags3.RPMBasedOut_En);
            temp.Set(22, AuxOutFlags3.RPMBasedOut_InvertOuput);
            temp.Set(23, AuxOutFlags3.Eletro1_EN);
            temp.Set(24, AuxOutFlags3.Eletro2_EN);
            temp.Set(25, AuxOutFlags3.DiffCtrl_EN);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(AuxOutFlags3.DiffCtrl_BtnMode) });
            temp.Set(26, bitAux[1]);
            temp.Set(27, bitAux[0]);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(AuxOutFlags3.DiffCtrl_HBridgeMode) });
            temp.Set(28, bitAux[1]);
            temp.Set(29, bitAux[0]);
            temp.Set(30, AuxOutFlags3.LineLock_EN);
            temp.Set(31, AuxOutFlags3.LineLock_Burnout);
            temp.Set(32, AuxOutFlags3.LineLock_TwoStep);
            temp.Set(33, AuxOutFlags3.LineLock_ThreeStep);
            temp.Set(34, AuxOutFlags3.LineLock_PressCtrl_EN);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(AuxOutFlags3.TwoStep_CANSource) });
            temp.Set(35, bitAux[1]);
            temp.Set(36, bitAux[0]);
            temp.Set(37, AuxOutFlags3.AC_EN);
            temp.Set(38, AuxOutFlags3.AC_InvertOutput);
            temp.Set(39, AuxOutFlags3.ThreeStep_InvertInput);
            temp.Set(40, AuxOutFlags3.ProNitro_InvertInput);
            temp.Set(41, AuxOutFlags3.Nitro_InvertInput);
            temp.Set(42, AuxOutFlags3.ProgOut_InvertInput);
            temp.Set(43, AuxOutFlags3.AC_InvertInput);
            temp.Set(44, AuxOutFlags3.ThreeStep_RollStart_En);
            temp.Set(45, AuxOutFlags3.MaxThrottlePos_En);
            // Adjust_Changer_Mode sits at 46 to 47, just ahead of the six button-inversion bits
            // and the changer enable bit at 54.
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(AuxOutFlags3.Adjust_Changer_Mode) });
            temp.Set(46, bitAux[1]);
            temp.Set(47, bitAux[0]);
            temp.Set(48, AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            temp.Set(49, AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            temp.Set(50, AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            temp.Set(51, AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            temp.Set(52, AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            temp.Set(53, AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            temp.Set(54, AuxOutFlags3.Adjust_Changer_En);
            temp.Set(55, AuxOutFlags3.PitLimit_En);
            bitAux = new BitArray(new Int32[] { Convert.ToInt16(AuxOutFlags3.PitLimit_SwitchMode) });
            temp.Set(56, bitAux[1]);
            temp.Set(57, bitAux[0]);
            temp.Set(58, AuxOutFlags3.PitLimit_InvertInput);
            temp.Set(59, AuxOutFlags3.MAP_DigFilter_En);
            temp.Set(60, AuxOutFlags3.TimeBasedOut_InvertOutput);
            temp.Set(61, AuxOutFlags3.Transbreak_Timeout_En);
            temp.Set(62, AuxOutFlags3.Transbreak_AddStaging_En);
            temp.Set(63, AuxOutFlags3.Eletro1_InvertOutput);

            buffer.Add(BitMisc.FromReverseBitArray(temp));

            return buffer;
        }
    }
}
