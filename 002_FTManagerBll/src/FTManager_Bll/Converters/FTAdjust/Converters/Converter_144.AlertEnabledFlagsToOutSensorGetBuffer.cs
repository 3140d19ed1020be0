/*
 * Packs groups of flags and small settings from Ajuste.Config into ByteArray buffers, one method
 * per group, each starting from a fresh ByteArray and a zeroed BitArray. Boolean settings take one
 * bit each, and enum settings are spread over two, three or six bits at fixed positions. Most
 * methods pass the BitArray to BitMisc.FromReverseBitArray, which decides how positions map onto
 * bytes. The lambda-sensor flags are instead copied with BitArray.CopyTo, and the gear ramps and
 * output sensor are written as scaled or converted numbers. The methods share no state beyond the
 * configuration they read, so they can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {

        #region Flags, Enabled e outros

        /// <summary>
        /// Builds the enabled-alert mask with one bit per alert, in the fixed order ExcessRPM at
        /// position 0 through MF_Limit at position 12. The same alert order is reused in three-bit
        /// groups by AlertActionsFlags_GetBuffer.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray ArrayDados = new ByteArray();
            // AlertEnabledFlagsType.SIZE_BITS sets the total width and must be at least 13, or
            // Set(12, ...) throws ArgumentOutOfRangeException. Any positions above 12 stay false.
            BitArray _bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            _bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            _bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            _bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            _bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            _bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            _bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            _bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            _bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            _bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            _bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            _bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            _bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            _bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // FromReverseBitArray fixes how the positions set above land in the output bytes, so
            // any change to these positions has to agree with that helper.
            ArrayDados.Add(BitMisc.FromReverseBitArray(_bits));

            return ArrayDados;
        }

        /// <summary>
        /// Encodes each alert's action setting as a three-bit field, taking the alerts in the same
        /// order as the enabled mask. Fields are packed contiguously from position 0, except that
        /// the last three alerts start at position 32.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray ArrayDados = new ByteArray();
            BitArray _bits = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            // Convert.ToInt16 turns the enum into its underlying number and throws
            // OverflowException outside the Int16 range. Wrapping that number in an int array
            // makes a 32-bit BitArray in which index 0 is the least significant bit.
            BitArray bitTemp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // The field is written most significant bit first. For value 5 (binary 101),
            // bitTemp1[2]=1 goes to position 0, bitTemp1[1]=0 to position 1 and bitTemp1[0]=1 to
            // position 2. Bits above index 2 are dropped, so value 9 (1001) encodes the same as 1.
            _bits.Set(0, bitTemp1[2]);
            _bits.Set(1, bitTemp1[1]);
            _bits.Set(2, bitTemp1[0]);
            BitArray bitTemp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            _bits.Set(3, bitTemp2[2]);
            _bits.Set(4, bitTemp2[1]);
            _bits.Set(5, bitTemp2[0]);
            BitArray bitTemp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            _bits.Set(6, bitTemp3[2]);
            _bits.Set(7, bitTemp3[1]);
            _bits.Set(8, bitTemp3[0]);
            BitArray bitTemp4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            _bits.Set(9, bitTemp4[2]);
            _bits.Set(10, bitTemp4[1]);
            _bits.Set(11, bitTemp4[0]);
            BitArray bitTemp5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            _bits.Set(12, bitTemp5[2]);
            _bits.Set(13, bitTemp5[1]);
            _bits.Set(14, bitTemp5[0]);
            BitArray bitTemp6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            _bits.Set(15, bitTemp6[2]);
            _bits.Set(16, bitTemp6[1]);
            _bits.Set(17, bitTemp6[0]);
            BitArray bitTemp7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            _bits.Set(18, bitTemp7[2]);
            _bits.Set(19, bitTemp7[1]);
            _bits.Set(20, bitTemp7[0]);
            BitArray bitTemp8 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            _bits.Set(21, bitTemp8[2]);
            _bits.Set(22, bitTemp8[1]);
            _bits.Set(23, bitTemp8[0]);
            BitArray bitTemp9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            _bits.Set(24, bitTemp9[2]);
            _bits.Set(25, bitTemp9[1]);
            _bits.Set(26, bitTemp9[0]);
            BitArray bitTemp10 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            _bits.Set(27, bitTemp10[2]);
            _bits.Set(28, bitTemp10[1]);
            _bits.Set(29, bitTemp10[0]);
            BitArray bitTemp11 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Positions 30 and 31 are never set and stay false, so EGT_HI begins at 32.
            // AlertActionsFlagsType.SIZE_BITS must be at least 41 for position 40 to exist.
            _bits.Set(32, bitTemp11[2]);
            _bits.Set(33, bitTemp11[1]);
            _bits.Set(34, bitTemp11[0]);
            BitArray bitTemp12 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            _bits.Set(35, bitTemp12[2]);
            _bits.Set(36, bitTemp12[1]);
            _bits.Set(37, bitTemp12[0]);
            BitArray bitTemp13 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            _bits.Set(38, bitTemp13[2]);
            _bits.Set(39, bitTemp13[1]);
            _bits.Set(40, bitTemp13[0]);


            // The 41 or more positions are converted in one call, so the output length follows
            // SIZE_BITS rather than the number of alerts.
            ArrayDados.Add(BitMisc.FromReverseBitArray(_bits));


            return ArrayDados;
        }

        /// <summary>
        /// Packs the wheel settings into a fixed 16-bit field. Positions 6, 7, 14 and 15 are never
        /// set and stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray ArrayDados = new ByteArray();
            BitArray _bits = new BitArray(16, false);
            // The bit is true only when the tire type is Slick. Every other WheelTireTypeEnum
            // value encodes as 0, so these tire types cannot be told apart in the output.
            _bits.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            _bits.Set(1, Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            // TractionType keeps only its two low bits, written most significant first: value 2
            // (binary 10) puts 1 at position 2 and 0 at position 3.
            BitArray bitTemp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            _bits.Set(2, bitTemp1[1]);
            _bits.Set(3, bitTemp1[0]);
            _bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            _bits.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            // The front and rear data sources are three-bit fields at positions 8–10 and 11–13,
            // each written most significant bit first like the alert actions.
            BitArray bitTemp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            _bits.Set(8, bitTemp2[2]);
            _bits.Set(9, bitTemp2[1]);
            _bits.Set(10, bitTemp2[0]);
            BitArray bitTemp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            _bits.Set(11, bitTemp3[2]);
            _bits.Set(12, bitTemp3[1]);
            _bits.Set(13, bitTemp3[0]);

            // The 16 positions are converted in one call; the exact byte layout comes from
            // FromReverseBitArray.
            var data = BitMisc.FromReverseBitArray(_bits);
            ArrayDados.Add(data);

            return ArrayDados;
        }

        // [ GEAR RAMPS ]
        private ByteArray GearRamps_GetBuffer()
        {
            // Writes every gear-ramp entry as two scaled Int16 values, delay then time, and then
            // pads with default items up to GearRampTable.GEARRAMPTABLECAPACITY entries.
            ByteArray ArrayDados = new ByteArray();
            GearRampItem _item = null;
            // Entries come out in whatever order Table.Keys enumerates them; the key value itself
            // is never written.
            foreach (int _key in Ajuste.Config.GearRamps.Table.Keys)
            {
                _item = Ajuste.Config.GearRamps.Table[_key];
                // Atraso is scaled by 10 and Tempo by 100, and Convert.ToInt16 rounds half to
                // even. For example, Atraso 1.25 gives 12.5 and is written as 12, and Tempo 0.37
                // is written as 37. Atraso above 3276.7 or Tempo above 327.67 throws
                // OverflowException.
                ArrayDados.Add(Convert.ToInt16(_item.Atraso * 10d));
                ArrayDados.Add(Convert.ToInt16(_item.Tempo * 100d));
            }
            // The loop count is recomputed from Table.Count on each test. If Count already equals
            // or exceeds the capacity, the condition is false at once and no padding is added.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // A new default GearRampItem supplies the padding values, so the padding follows
                // whatever defaults GearRampItem initialises.
                _item = new GearRampItem();
                ArrayDados.Add(Convert.ToInt16(_item.Atraso * 10d));
                ArrayDados.Add(Convert.ToInt16(_item.Tempo * 100d));
            }
            return ArrayDados;
        }

        /// <summary>
        /// Packs the ProNitro settings into 16 bits: enable at position 0, a two-bit StartMode at
        /// positions 1–2 and the output mode at position 3. Positions 4–15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray ArrayDados = new ByteArray();
            BitArray _bits = new BitArray(16, false);
            _bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            BitArray bitTemp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            _bits.Set(1, bitTemp1[1]);
            _bits.Set(2, bitTemp1[0]);
            // The bit is true only for the Invertida output mode; any other ProNitroOutputModeEnum
            // value encodes as 0.
            _bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            ArrayDados.Add(BitMisc.FromReverseBitArray(_bits));

            return ArrayDados;
        }

        /// <summary>
        /// Packs 64 auxiliary-output settings and every position from 0 to 63 is assigned, so a new
        /// setting needs a new flag group or a shift of existing positions.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray ArrayDados = new ByteArray();
            var _bits = new BitArray(64, false);
            _bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // AuxLambdaType is a three-bit field at positions 1–3, most significant bit first. The
            // other enum fields in this method use two bits each, except
            // GearController_StGage_Shifter_Type below.
            BitArray bitTemp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            _bits.Set(1, bitTemp1[2]);
            _bits.Set(2, bitTemp1[1]);
            _bits.Set(3, bitTemp1[0]);
            _bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            _bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            BitArray bitTemp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            _bits.Set(6, bitTemp2[1]);
            _bits.Set(7, bitTemp2[0]);
            _bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            _bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            _bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            _bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            BitArray bitTemp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            _bits.Set(12, bitTemp3[1]);
            _bits.Set(13, bitTemp3[0]);
            _bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            _bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            _bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            _bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            BitArray bitTemp4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            _bits.Set(18, bitTemp4[1]);
            _bits.Set(19, bitTemp4[0]);
            _bits.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            _bits.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            _bits.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            _bits.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            _bits.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            _bits.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            _bits.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            _bits.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            _bits.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            _bits.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            BitArray bitTemp5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            _bits.Set(30, bitTemp5[1]);
            _bits.Set(31, bitTemp5[0]);
            BitArray bitTemp6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            _bits.Set(32, bitTemp6[1]);
            _bits.Set(33, bitTemp6[0]);
            _bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            BitArray bitTemp7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            _bits.Set(35, bitTemp7[1]);
            _bits.Set(36, bitTemp7[0]);
            BitArray bitTemp8 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            _bits.Set(37, bitTemp8[1]);
            _bits.Set(38, bitTemp8[0]);
            BitArray bitTemp9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            _bits.Set(39, bitTemp9[1]);
            _bits.Set(40, bitTemp9[0]);
            BitArray bitTemp10 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            _bits.Set(41, bitTemp10[1]);
            _bits.Set(42, bitTemp10[0]);
            _bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            BitArray bitTemp11 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            _bits.Set(44, bitTemp11[1]);
            _bits.Set(45, bitTemp11[0]);
            _bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            _bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            BitArray bitTemp12 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            _bits.Set(48, bitTemp12[1]);
            _bits.Set(49, bitTemp12[0]);
            // Only the KeepActive duration mode sets this bit; every other duration mode encodes
            // as 0.
            _bits.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            _bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            _bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            _bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            BitArray bitTemp13 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            // The shifter type takes three bits, positions 54–56, most significant bit first; only
            // its low three bits survive.
            _bits.Set(54, bitTemp13[2]);
            _bits.Set(55, bitTemp13[1]);
            _bits.Set(56, bitTemp13[0]);
            _bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            _bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            _bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            _bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            _bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            _bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            _bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // All 64 positions go through FromReverseBitArray together.
            ArrayDados.Add(BitMisc.FromReverseBitArray(_bits));

            return ArrayDados;
        }

        /// <summary>
        /// Builds a 32-bit mask of which lambda sensors are in use: sixteen per-cylinder bits at
        /// positions 0–15, then the left bank, right bank and exhaust at positions 16–18.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray ArrayDados = new ByteArray();
            BitArray _bits = new BitArray(32, false);
            _bits.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            _bits.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            _bits.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            _bits.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            _bits.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            _bits.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            _bits.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            _bits.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            _bits.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            _bits.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            _bits.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            _bits.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            _bits.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            _bits.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            _bits.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            _bits.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            _bits.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            _bits.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            _bits.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike the other groups, the bits are copied straight into 32 / 8 = 4 bytes with
            // BitArray.CopyTo, which puts position 0 in the least significant bit of byte 0.
            // Cylinder 9, at position 8, therefore becomes bit 0 of byte 1. Positions 19–31 are
            // always zero.
            var data = new byte[_bits.Count / 8];
            _bits.CopyTo(data, 0);
            ArrayDados.Add(data);

            return ArrayDados;
        }

        /// <summary>
        /// Packs the wastegate settings into 32 bits, mixing single-bit options with two-, three-
        /// and six-bit enum fields.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray ArrayDados = new ByteArray();
            BitArray _bits = new BitArray(32, false);
            _bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            // Mode keeps its low three bits at positions 1–3, most significant bit first.
            BitArray bitTemp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            _bits.Set(1, bitTemp1[2]);
            _bits.Set(2, bitTemp1[1]);
            _bits.Set(3, bitTemp1[0]);
            _bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            _bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            _bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            _bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            _bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            _bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            BitArray bitTemp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            _bits.Set(10, bitTemp2[1]);
            _bits.Set(11, bitTemp2[0]);
            BitArray bitTemp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            _bits.Set(12, bitTemp3[1]);
            _bits.Set(13, bitTemp3[0]);
            BitArray bitTemp4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            _bits.Set(14, bitTemp4[1]);
            _bits.Set(15, bitTemp4[0]);
            // Positions 16–19 are never set and stay false. The control-type bit is true only for
            // PID, and any other ControlTypeEnum value encodes as 0.
            _bits.Set(20, Ajuste.Config.WstgtFlags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            _bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            _bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            // ControlReaction takes six bits, positions 23–28, most significant first. For
            // example, 37 (binary 100101) writes 1,0,0,1,0,1, and values of 64 or more lose their
            // upper bits. Positions 29–31 stay false.
            BitArray bitTemp5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            _bits.Set(23, bitTemp5[5]);
            _bits.Set(24, bitTemp5[4]);
            _bits.Set(25, bitTemp5[3]);
            _bits.Set(26, bitTemp5[2]);
            _bits.Set(27, bitTemp5[1]);
            _bits.Set(28, bitTemp5[0]);

            // The 32 positions are converted by FromReverseBitArray, not by CopyTo as in
            // InjLambdaSensorsFlags_GetBuffer.
            ArrayDados.Add(BitMisc.FromReverseBitArray(_bits));

            return ArrayDados;
        }

        /// <summary>
        /// Packs a third group of auxiliary-output settings into 64 bits, filling positions 0–54
        /// and leaving positions 55–63 false.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray ArrayDados = new ByteArray();
            var _bits = new BitArray(64, false);
            _bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            _bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            _bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            _bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // GearController_SensorType is a three-bit field at positions 4–6, most significant
            // bit first. The remaining enum fields here take two bits each.
            BitArray bitTemp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            _bits.Set(4, bitTemp1[2]);
            _bits.Set(5, bitTemp1[1]);
            _bits.Set(6, bitTemp1[0]);
            _bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            _bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            _bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            _bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            _bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            _bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            _bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            _bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            BitArray bitTemp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            _bits.Set(15, bitTemp2[1]);
            _bits.Set(16, bitTemp2[0]);
            _bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            _bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            _bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            _bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            _bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            _bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            _bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            _bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            _bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            BitArray bitTemp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            _bits.Set(26, bitTemp3[1]);
            _bits.Set(27, bitTemp3[0]);
            BitArray bitTemp4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            _bits.Set(28, bitTemp4[1]);
            _bits.Set(29, bitTemp4[0]);
            _bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            _bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            _bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            _bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            _bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            BitArray bitTemp5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            _bits.Set(35, bitTemp5[1]);
            _bits.Set(36, bitTemp5[0]);
            _bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            _bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            _bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            _bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            _bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            _bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            _bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            _bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            _bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
            BitArray bitTemp6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            _bits.Set(46, bitTemp6[1]);
            _bits.Set(47, bitTemp6[0]);
            _bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            _bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            _bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            _bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            _bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            _bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            _bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            // Positions 55–63 are never assigned and go out as zero.
            ArrayDados.Add(BitMisc.FromReverseBitArray(_bits));

            return ArrayDados;
        }

        /// <summary>
        /// Writes one output sensor as its output function, its output mode and its PWM time base,
        /// in that order; the name argument does not reach the buffer.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray ArrayDados = new ByteArray();
            // Convert.ToUInt16 converts the enum's underlying number and throws OverflowException
            // if it is negative or above 65535.
            ArrayDados.Add(Convert.ToUInt16(outSensor.OutputFunction));
            ArrayDados.Add(Convert.ToUInt16(outSensor.OutputMode));
            // PWMTimeBase is added without conversion, so its declared type picks the
            // ByteArray.Add overload and the number of bytes written.
            ArrayDados.Add(outSensor.PWMTimeBase);
            return ArrayDados;
        }

        #endregion
    }
}
