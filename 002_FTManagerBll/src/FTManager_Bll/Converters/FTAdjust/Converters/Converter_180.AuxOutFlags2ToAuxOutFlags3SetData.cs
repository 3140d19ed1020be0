/*
 * Decodes packed configuration flag words from raw buffers into the flag objects under
 * Ajuste.Config, with one method per flag group: AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags,
 * Wstgt2Flags and AuxOutFlags3. Each method turns the buffer's bytes into a BitArray and checks
 * the bit count. It then assigns each property from either one bit or a run of adjacent bits.
 * Multi-bit fields are packed through BitsToByte or BitMisc.BitsToInt. For enum properties, the
 * packed number goes through TryParseEnum together with the property's current value. The only
 * state touched is Ajuste.Config, which every method writes into, so it must be non-null before
 * any of them runs.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {

        /// <summary>
        /// Packs up to eight flags into one byte, with the first argument becoming the least
        /// significant bit. This is because a BitArray built from a bool array maps element 0 to
        /// bit 0 of byte 0. Callers pass indices in descending order, so the highest buffer index
        /// lands in bit 0: BitsToByte(false, true, true) gives 0b110 = 6.
        /// </summary>
        private static byte BitsToByte(params bool[] bits)
        {
            // A single byte holds the result, so more than eight bits would not fit and CopyTo
            // would throw; the callers in this class pass two, three or six bits.
            byte[] result = new byte[1];
            // Bits beyond those passed stay zero, so a three-bit field yields 0 to 7 and a two-bit
            // field 0 to 3.
            new BitArray(bits).CopyTo(result, 0);
            return result[0];
        }

        /// <summary>
        /// Reads the 64-bit AuxOutFlags2 word. Single-bit flags map one index to one property. Two-
        /// and three-bit fields read their highest index as the least significant bit, so for
        /// TimeBasedOutputActivationMode, arr[6]=true and arr[7]=false give 2.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // What each index means depends on the ordering BitMisc.ToReverseBitArray produces.
            // Every index below, and in the wastegate and AuxOutFlags3 methods, is a position in
            // that array, not in the plain BitArray layout used by InjLambdaSensorsFlags_SetData.
            BitArray arr = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any assignment, so a buffer shorter than 64 bits leaves
            // AuxOutFlags2 unchanged; bits past index 63 are ignored.
            if (arr.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = (arr[0]);
            // Three bits give 0 to 7: arr[1] alone set yields 4, and arr[3] alone yields 1. The
            // resulting number goes through TryParseEnum, with the property's existing value as
            // the second argument.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)BitsToByte(arr.Get(3), arr.Get(2), arr.Get(1))).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = (arr[4]);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = (arr[5]);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)BitsToByte(arr.Get(7), arr.Get(6))).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = (arr[8]);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = (arr[9]);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = (arr[10]);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = (arr[11]);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)BitsToByte(arr.Get(13), arr.Get(12))).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = (arr[14]);
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = (arr[15]);
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = (arr[16]);
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = (arr[17]);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)BitsToByte(arr.Get(19), arr.Get(18))).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = (arr[20]);
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = (arr[21]);
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = (arr[22]);
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = (arr[23]);
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = (arr[24]);
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = (arr[25]);
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = (arr[26]);
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = (arr[27]);
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = (arr[28]);
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = (arr[29]);
            // Wheelie_Stages_Mode closes the first 32 bits; from index 32 the fields continue with
            // no gap.
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)BitsToByte(arr.Get(31), arr.Get(30))).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)BitsToByte(arr.Get(33), arr.Get(32))).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = (arr[34]);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)BitsToByte(arr.Get(36), arr.Get(35))).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            // Unlike the neighbouring two-bit fields, the bank quantities are stored as raw
            // numbers 0 to 3 with no enum conversion. Here arr[37] is the high bit, so
            // arr[37]=true with arr[38]=false gives 2; bank B uses the same layout at indices 39
            // and 40.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = BitsToByte(arr.Get(38), arr.Get(37));
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = BitsToByte(arr.Get(40), arr.Get(39));
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)BitsToByte(arr.Get(42), arr.Get(41))).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = arr.Get(43);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)BitsToByte(arr.Get(45), arr.Get(44))).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = (arr.Get(46));
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = (arr.Get(47));
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)BitsToByte(arr.Get(49), arr.Get(48))).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // This single bit is cast straight to the enum as 0 or 1 rather than going through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)((arr.Get(50) == true) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = arr.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = (arr.Get(52));
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = (arr.Get(53));
            // Indices 54 to 56 give 0 to 7, with arr[54] worth 4 and arr[56] worth 1.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)BitsToByte(arr.Get(56), arr.Get(55), arr.Get(54))).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = (arr.Get(57));
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = (arr.Get(58));
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = (arr.Get(59));
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = (arr.Get(60));
            // The indexer and Get read the same bit, so mixing arr[i] and arr.Get(i) in these
            // assignments changes nothing.
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = (arr[61]);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = (arr[62]);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = (arr[63]);
        }

        /// <summary>
        /// Reads the lambda sensor flags: sixteen cylinder flags in indices 0 to 15, then the left
        /// bank, right bank and exhaust flags at 16, 17 and 18.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // This method alone builds a plain BitArray, where index 0 is the least significant
            // bit of the first byte and index 8 that of the second. For example, a first byte of
            // 0x05 sets Cil1 and Cil3, and a third byte of 0x04 sets only Inj_Lambda_O2_Exhaust.
            BitArray arr = new BitArray(buffer.ToArray());

            // Indices 16 to 18 are read below, so the check requires three bytes.
            if (arr.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = (arr[0]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = (arr[1]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = (arr[2]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = (arr[3]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = (arr[4]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = (arr[5]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = (arr[6]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = (arr[7]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = (arr[8]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = (arr[9]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = (arr[10]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = (arr[11]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = (arr[12]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = (arr[13]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = (arr[14]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = (arr[15]);
            // Indices 19 to 23, the upper bits of the third byte, are not read.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = (arr[16]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = (arr[17]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = (arr[18]);
        }

        /// <summary>
        /// Decodes the first wastegate flag word. Wstgt2Flags_SetData repeats this exact bit layout
        /// for Wstgt2Flags, so changing one layout leaves the two methods out of step unless both
        /// are edited.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray arr = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 32 bits are required; indices 16 to 19, 30 and 31 are never read here.
            if (arr.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = arr.Get(0);
            // arr[1] is the high bit of the three-bit mode, so arr[1]=true, arr[2]=true and
            // arr[3]=false give 6.
            Ajuste.Config.WstgtFlags.Mode = ((int)BitsToByte(arr.Get(3), arr.Get(2), arr.Get(1))).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = (arr.Get(4));
            Ajuste.Config.WstgtFlags.MinMAP_En = (arr.Get(5));
            Ajuste.Config.WstgtFlags.BoostPlus_En = (arr.Get(6));
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = (arr.Get(7));
            Ajuste.Config.WstgtFlags.InvertOutputs = (arr.Get(8));
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = (arr.Get(9));
            // Each of the three two-bit fields reads its higher index as bit 0, so arr[10]=false
            // with arr[11]=true gives 1.
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)BitsToByte(arr.Get(11), arr.Get(10))).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            Ajuste.Config.WstgtFlags.ValveType = ((int)BitsToByte(arr.Get(13), arr.Get(12))).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)BitsToByte(arr.Get(15), arr.Get(14))).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            // ControlType is cast directly from bit 20 to 0 or 1, skipping the TryParseEnum path
            // used by the other enum fields.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)((arr.Get(20) == true) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = (arr.Get(21));
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = (arr.Get(22));
            // Six bits give ControlReaction 0 to 63, with arr[23] worth 32 and arr[28] worth 1;
            // setting arr[23] and arr[28] with the rest clear gives 33.
            Ajuste.Config.WstgtFlags.ControlReaction = BitsToByte(arr.Get(28), arr.Get(27), arr.Get(26), arr.Get(25), arr.Get(24), arr.Get(23));
            Ajuste.Config.WstgtFlags.ALS_En = (arr.Get(29));
        }

        /// <summary>
        /// Uses the same size check and bit positions as WstgtFlags_SetData, written into
        /// Ajuste.Config.Wstgt2Flags instead.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            BitArray arr = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (arr.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = arr.Get(0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int)BitsToByte(arr.Get(3), arr.Get(2), arr.Get(1))).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);
            Ajuste.Config.Wstgt2Flags.MinTPS_En = (arr.Get(4));
            Ajuste.Config.Wstgt2Flags.MinMAP_En = (arr.Get(5));
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = (arr.Get(6));
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = (arr.Get(7));
            Ajuste.Config.Wstgt2Flags.InvertOutputs = (arr.Get(8));
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = (arr.Get(9));
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)BitsToByte(arr.Get(11), arr.Get(10))).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)BitsToByte(arr.Get(13), arr.Get(12))).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)BitsToByte(arr.Get(15), arr.Get(14))).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);
            // The cast targets WstgtFlagsType.ControlTypeEnum, the same enum used for WstgtFlags,
            // so both wastegates share one set of control types.
            Ajuste.Config.Wstgt2Flags.ControlType = (WstgtFlagsType.ControlTypeEnum)((arr.Get(20) == true) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = (arr.Get(21));
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = (arr.Get(22));
            // ControlReaction again spans indices 23 to 28, giving 0 to 63.
            Ajuste.Config.Wstgt2Flags.ControlReaction = BitsToByte(arr.Get(28), arr.Get(27), arr.Get(26), arr.Get(25), arr.Get(24), arr.Get(23));
            Ajuste.Config.Wstgt2Flags.ALS_En = (arr.Get(29));
        }

        /// <summary>
        /// Reads the 64-bit AuxOutFlags3 word from the same reordered bit array as AuxOutFlags2.
        /// Multi-bit fields here are packed with BitMisc.BitsToInt rather than BitsToByte, but
        /// still pass the higher buffer index first. The resulting number depends on how BitsToInt
        /// orders its input.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray arr = BitMisc.ToReverseBitArray(buffer.ToArray());

            // As in the other methods, a short buffer throws before any AuxOutFlags3 property
            // changes.
            if (arr.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Index 0 holds the transbreak output inversion; the matching input inversion is read
            // from bit 63 of AuxOutFlags2.
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = (arr[0]);
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = (arr[1]);
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = (arr[2]);
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = (arr[3]);
            // GearController_SensorType spans indices 4 to 6, passed in the order 6, 5, 4.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new bool[] { arr.Get(6), arr.Get(5), arr.Get(4) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = (arr[7]);
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = (arr[8]);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = (arr[9]);
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = (arr[10]);
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = (arr[11]);
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = (arr[12]);
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = (arr[13]);
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = (arr[14]);
            // Wheelie_CutStages_Mode takes indices 15 and 16 of this word, separate from
            // Wheelie_Stages_Mode, which AuxOutFlags2 reads from 30 and 31.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new bool[] { arr.Get(16), arr.Get(15) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = (arr.Get(17));
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = (arr.Get(18));
            Ajuste.Config.AuxOutFlags3.AuxPump_En = (arr.Get(19));
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = (arr.Get(20));
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = (arr.Get(21));
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = (arr.Get(22));
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = (arr.Get(23));
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = (arr.Get(24));
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = (arr.Get(25));
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new bool[] { arr.Get(27), arr.Get(26) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new bool[] { arr.Get(29), arr.Get(28) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = (arr.Get(30));
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = (arr.Get(31));
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = (arr.Get(32));
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = (arr.Get(33));
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = (arr.Get(34));
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new bool[] { arr.Get(36), arr.Get(35) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = (arr.Get(37));
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = (arr.Get(38));
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = (arr.Get(39));
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = (arr.Get(40));
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = (arr.Get(41));
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = (arr.Get(42));
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = (arr.Get(43));
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = (arr.Get(44));
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = (arr.Get(45));
            // Adjust_Changer_Mode at 46 and 47 comes before the inversion flags for button A and
            // buttons 1 to 5 at 48 to 53, with the enable bit after them at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new bool[] { arr.Get(47), arr.Get(46) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = (arr.Get(48));
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = (arr.Get(49));
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = (arr.Get(50));
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = (arr.Get(51));
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = (arr.Get(52));
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = (arr.Get(53));
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = (arr.Get(54));
            Ajuste.Config.AuxOutFlags3.PitLimit_En = (arr.Get(55));
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new bool[] { arr.Get(57), arr.Get(56) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = (arr.Get(58));
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = (arr.Get(59));
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = (arr.Get(60));
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = (arr.Get(61));
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = (arr.Get(62));
            // Index 63 is the last bit the size check covers, and every index from 0 to 63 of this
            // word is assigned to some property in this method.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = (arr.Get(63));
        }
    }
}
