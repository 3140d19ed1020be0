/*
 * Packs the flag groups and the gear ramp table of Ajuste.Config into ByteArray buffers for the
 * V1.62 converter. Each method reads only Ajuste.Config, so that must be populated before any
 * call; it builds its own fresh ByteArray and returns it, and the methods share no state and need
 * no call order. Most methods lay the values out in a fixed-size, all-false BitArray. Booleans
 * take one position each. Enum or numeric fields are expanded through a BitArray built over their
 * Int16 value and copied most-significant bit first. The array is then turned into bytes by
 * BitMisc.FromReverseBitArray. InjLambdaSensorsFlags_GetBuffer instead uses BitArray.CopyTo, and
 * GearRamps_GetBuffer writes scaled Int16 pairs.
 */
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using WheelFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using ProNitroFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using AuxOutFlags2Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using WstgtFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    // Converter para a V1.62
    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// Writes the sixteen alert enable booleans to positions 0 through 15, one alert per
        /// position, in the same alert order that AlertActionsFlags_GetBuffer uses for its
        /// three-bit groups.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // The constructor clears every position, so any position past 15 in the SIZE_BITS-long
            // array is always written as false.
            BitArray bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            bits.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            bits.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            bits.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);

            // The mapping from array positions to output bits and bytes is decided inside
            // BitMisc.FromReverseBitArray, so moving a Set to another position moves that flag in
            // the produced bytes.
            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Encodes one three-bit action code per alert, sixteen alerts in all, written back to back
        /// from position 0. The one break in the sequence is a two-position gap before EGT_HI.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            // BitArray over an int array yields 32 positions with bAux[0] as the least significant
            // bit, and each code is copied high bit first. For example, a code of 6 (binary 110)
            // sets positions 0 and 1 and clears position 2. Only the low three bits are kept, so a
            // code of 9 would be written as 1.
            BitArray bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            bits.Set(0, bAux[2]);
            bits.Set(1, bAux[1]);
            bits.Set(2, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bits.Set(3, bAux[2]);
            bits.Set(4, bAux[1]);
            bits.Set(5, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bits.Set(6, bAux[2]);
            bits.Set(7, bAux[1]);
            bits.Set(8, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bits.Set(9, bAux[2]);
            bits.Set(10, bAux[1]);
            bits.Set(11, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bits.Set(12, bAux[2]);
            bits.Set(13, bAux[1]);
            bits.Set(14, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bits.Set(15, bAux[2]);
            bits.Set(16, bAux[1]);
            bits.Set(17, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bits.Set(18, bAux[2]);
            bits.Set(19, bAux[1]);
            bits.Set(20, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bits.Set(21, bAux[2]);
            bits.Set(22, bAux[1]);
            bits.Set(23, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bits.Set(24, bAux[2]);
            bits.Set(25, bAux[1]);
            bits.Set(26, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bits.Set(27, bAux[2]);
            bits.Set(28, bAux[1]);
            bits.Set(29, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Positions 30 and 31 are never set and stay false, so the groups from EGT_HI onward
            // start at 32 rather than 30.
            bits.Set(32, bAux[2]);
            bits.Set(33, bAux[1]);
            bits.Set(34, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bits.Set(35, bAux[2]);
            bits.Set(36, bAux[1]);
            bits.Set(37, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bits.Set(38, bAux[2]);
            bits.Set(39, bAux[1]);
            bits.Set(40, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bits.Set(41, bAux[2]);
            bits.Set(42, bAux[1]);
            bits.Set(43, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bits.Set(44, bAux[2]);
            bits.Set(45, bAux[1]);
            bits.Set(46, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            // The last group ends at position 49, so AlertActionsFlagsType.SIZE_BITS must be at
            // least 50 or BitArray.Set throws ArgumentOutOfRangeException.
            bits.Set(47, bAux[2]);
            bits.Set(48, bAux[1]);
            bits.Set(49, bAux[0]);

            ret.Add(BitMisc.FromReverseBitArray(bits));


            return ret;
        }

        /// <summary>
        /// Packs wheel and tire settings into a 16-position array. Only positions 0 to 5 and 8 to
        /// 13 are written; the rest stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(16, false);
            // Each tire flag is true only for Slick, and every other tire type is encoded as
            // false.
            bits.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bits.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            // TractionType is written as a two-bit field, high bit at position 2. A value of 2
            // sets position 2 and clears position 3, and any bits above the low two are dropped.
            BitArray bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            bits.Set(2, bAux[1]);
            bits.Set(3, bAux[0]);
            bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bits.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // Positions 6 and 7 are skipped. The front and rear data sources are three-bit fields,
            // high bit first, at 8 to 10 and 11 to 13.
            bits.Set(8, bAux[2]);
            bits.Set(9, bAux[1]);
            bits.Set(10, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bits.Set(11, bAux[2]);
            bits.Set(12, bAux[1]);
            bits.Set(13, bAux[0]);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Writes two Int16 values per gear ramp, delay then time. The table's entries come first,
        /// followed by default entries.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            GearRampItem gi = null;
            // Entries are emitted in the order that Table.Keys enumerates, not sorted by this
            // loop, and the key value itself is not written.
            foreach(int index in Ajuste.Config.GearRamps.Table.Keys)
            {
                gi = Ajuste.Config.GearRamps.Table[index];
                // Atraso is scaled by 10 and Tempo by 100 before the Int16 conversion. For
                // example, Atraso 2.5 and Tempo 0.5 become 25 and 50. Convert.ToInt16 throws
                // OverflowException if a scaled value falls outside the Int16 range.
                ret.Add(Convert.ToInt16(gi.Atraso * 10));
                ret.Add(Convert.ToInt16(gi.Tempo * 100));
            }
            // When the table holds fewer entries than GEARRAMPTABLECAPACITY, the remaining slots
            // are padded so the buffer covers the full capacity. For a capacity of 10 and 4
            // entries, 6 defaults are added. If the table holds more entries than the capacity,
            // the loop does not run and every entry is still written.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Padding uses whatever Atraso and Tempo a newly constructed GearRampItem carries,
                // scaled exactly like real entries.
                gi = new GearRampItem();
                ret.Add(Convert.ToInt16(gi.Atraso * 10));
                ret.Add(Convert.ToInt16(gi.Tempo * 100));
            }
            return ret;
        }

        /// <summary>
        /// Packs the pro nitro settings into the low four positions of a 16-position array.
        /// Positions 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            // StartMode is kept as a two-bit field, high bit at position 1 and low bit at position
            // 2.
            BitArray bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bits.Set(1, bAux[1]);
            bits.Set(2, bAux[0]);
            // Position 3 is true only when the output mode is Invertida; any other mode gives
            // false.
            bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Packs the second auxiliary output flag group into all 64 positions of the array, with no
        /// unused gaps. Several fields are multi-bit, each written high bit first.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // AuxLambdaType takes three positions, 1 to 3, so values 0 to 7 fit. The two-bit
            // fields that follow, such as TimeBasedOutputActivationMode at 6 and 7, keep only
            // their low two bits.
            BitArray bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bits.Set(1, bAux[2]);
            bits.Set(2, bAux[1]);
            bits.Set(3, bAux[0]);
            bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bits.Set(6, bAux[1]);
            bits.Set(7, bAux[0]);
            bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bits.Set(12, bAux[1]);
            bits.Set(13, bAux[0]);
            bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bits.Set(18, bAux[1]);
            bits.Set(19, bAux[0]);
            bits.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bits.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bits.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bits.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bits.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bits.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bits.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bits.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bits.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bits.Set(30, bAux[1]);
            bits.Set(31, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bits.Set(32, bAux[1]);
            bits.Set(33, bAux[0]);
            bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bits.Set(35, bAux[1]);
            bits.Set(36, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bits.Set(37, bAux[1]);
            bits.Set(38, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bits.Set(39, bAux[1]);
            bits.Set(40, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bits.Set(41, bAux[1]);
            bits.Set(42, bAux[0]);
            bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bits.Set(44, bAux[1]);
            bits.Set(45, bAux[0]);
            bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bits.Set(48, bAux[1]);
            bits.Set(49, bAux[0]);
            // Position 50 is true only for KeepActive; any other duration mode is encoded as
            // false.
            bits.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // The shifter type is the only three-bit field in the upper half of the array, and it
            // occupies positions 54 to 56.
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bits.Set(54, bAux[2]);
            bits.Set(55, bAux[1]);
            bits.Set(56, bAux[0]);
            bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Packs the lambda sensor selections (sixteen cylinders, two banks and exhaust) into
        /// positions 0 to 18 of a 32-position array. Unlike the other flag methods, it produces its
        /// bytes with BitArray.CopyTo rather than BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bits.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bits.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bits.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bits.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bits.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bits.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bits.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bits.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bits.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bits.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bits.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bits.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bits.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bits.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bits.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bits.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bits.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bits.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // CopyTo fills 32 / 8 = 4 bytes, placing position 0 in the least significant bit of
            // byte 0 and position 8 in bit 0 of byte 1. For example, cylinder 1 alone gives 0x01
            // in byte 0, and the exhaust sensor at position 18 gives 0x04 in byte 2. Positions 19
            // to 31 are never set, so byte 3 is always 0.
            byte[] vet = new byte[bits.Count / 8];
            bits.CopyTo(vet, 0);

            ret.Add(vet);

            return ret;
        }

        /// <summary>
        /// Packs the wastegate settings into a 32-position array. Positions 16 to 19 and 29 to 31
        /// stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            // Mode is a three-bit field, high bit first, at positions 1 to 3.
            BitArray bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bits.Set(1, bAux[2]);
            bits.Set(2, bAux[1]);
            bits.Set(3, bAux[0]);
            bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields filling
            // positions 10 to 15. Each keeps only its low two bits.
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bits.Set(10, bAux[1]);
            bits.Set(11, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bits.Set(12, bAux[1]);
            bits.Set(13, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bits.Set(14, bAux[1]);
            bits.Set(15, bAux[0]);
            // Position 20 is true only for the PID control type; every other control type is
            // written as false.
            bits.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            // ControlReaction keeps its low six bits, high bit first, at positions 23 to 28, so
            // values 0 to 63 fit. For example, 37 (binary 100101) sets positions 23, 26 and 28.
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bits.Set(23, bAux[5]);
            bits.Set(24, bAux[4]);
            bits.Set(25, bAux[3]);
            bits.Set(26, bAux[2]);
            bits.Set(27, bAux[1]);
            bits.Set(28, bAux[0]);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Packs the third auxiliary output flag group into all 64 positions of the array.
        /// Multi-bit fields are written high bit first, in the same way as AuxOutFlags2_GetBuffer.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // GearController_SensorType is the single three-bit field in this group, at positions
            // 4 to 6.
            BitArray bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bits.Set(4, bAux[2]);
            bits.Set(5, bAux[1]);
            bits.Set(6, bAux[0]);
            bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            // The two-bit modes here are Wheelie_CutStages_Mode, DiffCtrl_BtnMode,
            // DiffCtrl_HBridgeMode, TwoStep_CANSource, Adjust_Changer_Mode and
            // PitLimit_SwitchMode. Each keeps only its low two bits, so a value of 5 is written as
            // 1.
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bits.Set(15, bAux[1]);
            bits.Set(16, bAux[0]);
            bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bits.Set(26, bAux[1]);
            bits.Set(27, bAux[0]);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bits.Set(28, bAux[1]);
            bits.Set(29, bAux[0]);
            bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bits.Set(35, bAux[1]);
            bits.Set(36, bAux[0]);
            bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bits.Set(46, bAux[1]);
            bits.Set(47, bAux[0]);
            bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            bits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);
            bAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bits.Set(56, bAux[1]);
            bits.Set(57, bAux[0]);
            bits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // The completed 64-position array goes through the same BitMisc.FromReverseBitArray
            // packing as the other flag groups, and the resulting bytes are the method's whole
            // output.
            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }
    }
}
