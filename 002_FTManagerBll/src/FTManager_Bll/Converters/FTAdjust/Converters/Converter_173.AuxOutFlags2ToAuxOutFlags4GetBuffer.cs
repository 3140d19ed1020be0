/*
 * Converts six flag groups read from this.Ajuste.Config into raw bytes: AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags, AuxOutFlags3 and AuxOutFlags4. Each method
 * starts from a BitArray of 32 or 64 positions, all false, and writes every setting to a fixed
 * position. Multi-bit values take consecutive positions, with the value's most significant bit at
 * the lowest position. The filled array is packed into bytes and added to a new ByteArray, which
 * the method returns. The methods only read Ajuste and share no other state, so they can be called
 * in any order, and the position numbers alone set where each value lands in the output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {

        /// <summary>
        /// Covers all 64 positions exactly once: single booleans go straight in, and each
        /// enum-valued setting becomes a group of two or three positions. Checked against the Set
        /// calls, no position is left out and none is written twice. Each call returns a ByteArray
        /// that holds only this group's bytes.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AuxOutFlags2_GetBuffer()
        {
            // A new ByteArray is built on every call, so each call returns a separate buffer.
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();
            // BitArray starts with every position false, so any position without a Set call goes
            // out as 0. Here every position is assigned, and the starting value matters only if
            // one of the Set calls below is removed.
            BitArray Bits = new BitArray(64, false);
            Bits.Set(0, this.Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // Convert.ToInt16 turns the enum into its underlying number and throws
            // OverflowException if that number does not fit a signed 16-bit value. Wrapping that
            // number in an int array gives a 32-position BitArray whose index 0 is the least
            // significant bit of the value.
            BitArray std_AuxOutFlags2_AuxLambdaType_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // The three low bits of AuxLambdaType fill positions 1 to 3, most significant first.
            // For example, value 5 (binary 101) makes position 1 true, 2 false and 3 true. Bits
            // above index 2 are never read, so 9 (binary 1001) is written as 001.
            Bits.Set(1, std_AuxOutFlags2_AuxLambdaType_2_BitArray[2]);
            Bits.Set(2, std_AuxOutFlags2_AuxLambdaType_2_BitArray[1]);
            Bits.Set(3, std_AuxOutFlags2_AuxLambdaType_2_BitArray[0]);
            Bits.Set(4, this.Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            Bits.Set(5, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // Two-position groups use the same high-bit-first order. TimeBasedOutputActivationMode
            // 2 (binary 10) sets position 6 and clears position 7, and any value above 3 keeps
            // only its low two bits.
            BitArray std_AuxOutFlags2_TimeBasedOutputActivationMode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            Bits.Set(6, std_AuxOutFlags2_TimeBasedOutputActivationMode_2_BitArray[1]);
            Bits.Set(7, std_AuxOutFlags2_TimeBasedOutputActivationMode_2_BitArray[0]);
            Bits.Set(8, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            Bits.Set(9, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            Bits.Set(10, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            Bits.Set(11, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            // MapOutputMode fills positions 12 and 13. Value 1 (binary 01) leaves 12 false and
            // sets 13.
            BitArray std_AuxOutFlags2_MapOutputMode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            Bits.Set(12, std_AuxOutFlags2_MapOutputMode_2_BitArray[1]);
            Bits.Set(13, std_AuxOutFlags2_MapOutputMode_2_BitArray[0]);
            Bits.Set(14, this.Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            Bits.Set(15, this.Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            Bits.Set(16, this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            Bits.Set(17, this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            BitArray std_AuxOutFlags2_NitroSwitchMode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            Bits.Set(18, std_AuxOutFlags2_NitroSwitchMode_2_BitArray[1]);
            Bits.Set(19, std_AuxOutFlags2_NitroSwitchMode_2_BitArray[0]);
            Bits.Set(20, this.Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            Bits.Set(21, this.Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            Bits.Set(22, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            Bits.Set(23, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            Bits.Set(24, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            Bits.Set(25, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            Bits.Set(26, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            Bits.Set(27, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            Bits.Set(28, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            Bits.Set(29, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            BitArray std_AuxOutFlags2_Wheelie_Stages_Mode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            Bits.Set(30, std_AuxOutFlags2_Wheelie_Stages_Mode_2_BitArray[1]);
            Bits.Set(31, std_AuxOutFlags2_Wheelie_Stages_Mode_2_BitArray[0]);
            // Positions 32 to 63 exist only because this array was created with 64 positions. On a
            // 32-position array, Set(32, ...) would throw ArgumentOutOfRangeException.
            BitArray std_AuxOutFlags2_LambdaClosedLoopOnCutMode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            Bits.Set(32, std_AuxOutFlags2_LambdaClosedLoopOnCutMode_2_BitArray[1]);
            Bits.Set(33, std_AuxOutFlags2_LambdaClosedLoopOnCutMode_2_BitArray[0]);
            Bits.Set(34, this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            BitArray std_AuxOutFlags2_BurnoutSwitchMode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            Bits.Set(35, std_AuxOutFlags2_BurnoutSwitchMode_2_BitArray[1]);
            Bits.Set(36, std_AuxOutFlags2_BurnoutSwitchMode_2_BitArray[0]);
            // The two fuel-flow quantity settings, for BankA and BankB, sit side by side at 37–38
            // and 39–40, each high bit first.
            BitArray std_AuxOutFlags2_Inj_BankA_FuelFlow_DecQtty_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            Bits.Set(37, std_AuxOutFlags2_Inj_BankA_FuelFlow_DecQtty_2_BitArray[1]);
            Bits.Set(38, std_AuxOutFlags2_Inj_BankA_FuelFlow_DecQtty_2_BitArray[0]);
            BitArray std_AuxOutFlags2_Inj_BankB_FuelFlow_DecQtty_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            Bits.Set(39, std_AuxOutFlags2_Inj_BankB_FuelFlow_DecQtty_2_BitArray[1]);
            Bits.Set(40, std_AuxOutFlags2_Inj_BankB_FuelFlow_DecQtty_2_BitArray[0]);
            BitArray std_AuxOutFlags2_GearChangeOut_Mode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            Bits.Set(41, std_AuxOutFlags2_GearChangeOut_Mode_2_BitArray[1]);
            Bits.Set(42, std_AuxOutFlags2_GearChangeOut_Mode_2_BitArray[0]);
            Bits.Set(43, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            BitArray std_AuxOutFlags2_GearChangeOut_ResetSource_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            Bits.Set(44, std_AuxOutFlags2_GearChangeOut_ResetSource_2_BitArray[1]);
            Bits.Set(45, std_AuxOutFlags2_GearChangeOut_ResetSource_2_BitArray[0]);
            Bits.Set(46, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            Bits.Set(47, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            BitArray std_AuxOutFlags2_GearChangeOut_MultiOutMode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            Bits.Set(48, std_AuxOutFlags2_GearChangeOut_MultiOutMode_2_BitArray[1]);
            Bits.Set(49, std_AuxOutFlags2_GearChangeOut_MultiOutMode_2_BitArray[0]);
            // Position 50 is true only when GearChangeOut_DurationMode is KeepActive. Every other
            // duration mode writes false, so this single bit cannot tell the other modes apart.
            Bits.Set(50, (this.Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive));
            Bits.Set(51, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            Bits.Set(52, this.Ajuste.Config.AuxOutFlags2.GearController_EN);
            Bits.Set(53, this.Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // GearController_StGage_Shifter_Type fills positions 54 to 56. Value 3 (binary 011)
            // gives 54 false, 55 true and 56 true.
            BitArray std_AuxOutFlags2_GearController_StGage_Shifter_Type_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            Bits.Set(54, std_AuxOutFlags2_GearController_StGage_Shifter_Type_2_BitArray[2]);
            Bits.Set(55, std_AuxOutFlags2_GearController_StGage_Shifter_Type_2_BitArray[1]);
            Bits.Set(56, std_AuxOutFlags2_GearController_StGage_Shifter_Type_2_BitArray[0]);
            Bits.Set(57, this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            Bits.Set(58, this.Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            Bits.Set(59, this.Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            Bits.Set(60, this.Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            Bits.Set(61, this.Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            Bits.Set(62, this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            Bits.Set(63, this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);
            // BitMisc.FromReverseBitArray turns the positions into the bytes that go into the
            // buffer. Its packing, not the BitArray itself, decides the final bit and byte order,
            // so any renumbering above has to agree with that helper.
            byte[] std_AuxOutFlags2_BitsArray = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(std_AuxOutFlags2_BitsArray);
            return buffer;
        }

        /// <summary>
        /// Copies the sixteen Inj_Lambda_O2_Cil flags to positions 0 to 15, then the Left_Bank,
        /// Right_Bank and Exhaust flags to positions 16, 17 and 18. Positions 19 to 31 are never
        /// assigned and stay false. This is the only method here that packs with BitArray.CopyTo
        /// instead of BitMisc.FromReverseBitArray.
        /// </summary>
        private FTManager_Bll.Util.ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();
            // The 32-position array makes this group exactly four bytes long, even though only 19
            // positions carry flags.
            BitArray Bits = new BitArray(32, false);
            Bits.Set(0, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            Bits.Set(1, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            Bits.Set(2, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            Bits.Set(3, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            Bits.Set(4, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            Bits.Set(5, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            Bits.Set(6, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            Bits.Set(7, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            Bits.Set(8, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            Bits.Set(9, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            Bits.Set(10, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            Bits.Set(11, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            Bits.Set(12, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            Bits.Set(13, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            Bits.Set(14, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            Bits.Set(15, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            Bits.Set(16, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            Bits.Set(17, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            Bits.Set(18, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);
            // Bits.Count / 8 is 32 / 8 = 4 bytes. The length is exact only while the bit count is
            // a multiple of eight; otherwise CopyTo would need one more byte.
            byte[] std_InjLambdaSensorsFlags_BitsArray = new byte[Bits.Count / 8];
            // BitArray.CopyTo fills bytes low bit first: position 0 becomes the least significant
            // bit of byte 0, and position 8 the least significant bit of byte 1. So Cil1 set alone
            // gives bytes 01 00 00 00, and Exhaust alone (position 18) gives 00 00 04 00.
            Bits.CopyTo(std_InjLambdaSensorsFlags_BitsArray, 0);
            buffer.Add(std_InjLambdaSensorsFlags_BitsArray);
            return buffer;
        }

        /// <summary>
        /// Packs WstgtFlags into 32 positions: the enable flag, a three-position Mode, threshold
        /// and BoostPlus options, and two-position SystemPressure, ValveType and ValveSpeed groups.
        /// These are followed by a control-type bit, a six-position ControlReaction and ALS_En.
        /// Positions 16 to 19, 30 and 31 are never assigned, so they always go out as false.
        /// </summary>
        private FTManager_Bll.Util.ByteArray WstgtFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();
            BitArray Bits = new BitArray(32, false);
            Bits.Set(0, this.Ajuste.Config.WstgtFlags.Enabled);
            // Mode takes positions 1 to 3, high bit first. Value 6 (binary 110) sets 1 and 2 and
            // clears 3.
            BitArray std_WstgtFlags_Mode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.Mode) });
            Bits.Set(1, std_WstgtFlags_Mode_2_BitArray[2]);
            Bits.Set(2, std_WstgtFlags_Mode_2_BitArray[1]);
            Bits.Set(3, std_WstgtFlags_Mode_2_BitArray[0]);
            Bits.Set(4, this.Ajuste.Config.WstgtFlags.MinTPS_En);
            Bits.Set(5, this.Ajuste.Config.WstgtFlags.MinMAP_En);
            Bits.Set(6, this.Ajuste.Config.WstgtFlags.BoostPlus_En);
            Bits.Set(7, this.Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            Bits.Set(8, this.Ajuste.Config.WstgtFlags.InvertOutputs);
            Bits.Set(9, this.Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            // SystemPressure, ValveType and ValveSpeed take adjacent two-position groups at 10–11,
            // 12–13 and 14–15. Each keeps only the two low bits of its value.
            BitArray std_WstgtFlags_SystemPressure_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.SystemPressure) });
            Bits.Set(10, std_WstgtFlags_SystemPressure_2_BitArray[1]);
            Bits.Set(11, std_WstgtFlags_SystemPressure_2_BitArray[0]);
            BitArray std_WstgtFlags_ValveType_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveType) });
            Bits.Set(12, std_WstgtFlags_ValveType_2_BitArray[1]);
            Bits.Set(13, std_WstgtFlags_ValveType_2_BitArray[0]);
            BitArray std_WstgtFlags_ValveSpeed_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveSpeed) });
            Bits.Set(14, std_WstgtFlags_ValveSpeed_2_BitArray[1]);
            Bits.Set(15, std_WstgtFlags_ValveSpeed_2_BitArray[0]);
            // Position 20 is true only when ControlType is PID; every other control type writes
            // false.
            Bits.Set(20, (this.Ajuste.Config.WstgtFlags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID));
            Bits.Set(21, this.Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            Bits.Set(22, this.Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            // ControlReaction is the widest field here, spread over positions 23 to 28 with index
            // 5 first. Value 37 (binary 100101) sets 23, 26 and 28 and clears 24, 25 and 27.
            // Values of 64 or more lose every bit above index 5.
            BitArray std_WstgtFlags_ControlReaction_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ControlReaction) });
            Bits.Set(23, std_WstgtFlags_ControlReaction_2_BitArray[5]);
            Bits.Set(24, std_WstgtFlags_ControlReaction_2_BitArray[4]);
            Bits.Set(25, std_WstgtFlags_ControlReaction_2_BitArray[3]);
            Bits.Set(26, std_WstgtFlags_ControlReaction_2_BitArray[2]);
            Bits.Set(27, std_WstgtFlags_ControlReaction_2_BitArray[1]);
            Bits.Set(28, std_WstgtFlags_ControlReaction_2_BitArray[0]);
            // ALS_En sits at position 29, directly after the ControlReaction group.
            Bits.Set(29, this.Ajuste.Config.WstgtFlags.ALS_En);
            // The same packing helper as the 64-position groups is given a 32-position array here,
            // so the byte count comes from that smaller size.
            byte[] std_WstgtFlags_BitsArray = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(std_WstgtFlags_BitsArray);
            return buffer;
        }

        /// <summary>
        /// Uses the same position layout as WstgtFlags_GetBuffer but reads Wstgt2Flags. The two
        /// methods share no code, so keeping both groups in the same format means editing both.
        /// </summary>
        private FTManager_Bll.Util.ByteArray Wstgt2Flags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();
            BitArray Bits = new BitArray(32, false);
            Bits.Set(0, this.Ajuste.Config.Wstgt2Flags.Enabled);
            BitArray std_Wstgt2Flags_Mode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.Mode) });
            Bits.Set(1, std_Wstgt2Flags_Mode_2_BitArray[2]);
            Bits.Set(2, std_Wstgt2Flags_Mode_2_BitArray[1]);
            Bits.Set(3, std_Wstgt2Flags_Mode_2_BitArray[0]);
            Bits.Set(4, this.Ajuste.Config.Wstgt2Flags.MinTPS_En);
            Bits.Set(5, this.Ajuste.Config.Wstgt2Flags.MinMAP_En);
            Bits.Set(6, this.Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            Bits.Set(7, this.Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            Bits.Set(8, this.Ajuste.Config.Wstgt2Flags.InvertOutputs);
            Bits.Set(9, this.Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);
            BitArray std_Wstgt2Flags_SystemPressure_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.SystemPressure) });
            Bits.Set(10, std_Wstgt2Flags_SystemPressure_2_BitArray[1]);
            Bits.Set(11, std_Wstgt2Flags_SystemPressure_2_BitArray[0]);
            BitArray std_Wstgt2Flags_ValveType_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ValveType) });
            Bits.Set(12, std_Wstgt2Flags_ValveType_2_BitArray[1]);
            Bits.Set(13, std_Wstgt2Flags_ValveType_2_BitArray[0]);
            BitArray std_Wstgt2Flags_ValveSpeed_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            Bits.Set(14, std_Wstgt2Flags_ValveSpeed_2_BitArray[1]);
            Bits.Set(15, std_Wstgt2Flags_ValveSpeed_2_BitArray[0]);
            // The comparison uses the WstgtFlagsType.ControlTypeEnum.PID constant, so position 20
            // is true only when Wstgt2Flags.ControlType equals that value.
            Bits.Set(20, (this.Ajuste.Config.Wstgt2Flags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID));
            Bits.Set(21, this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            Bits.Set(22, this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);
            // Same six-position ControlReaction group as the first set. For example, value 12
            // (binary 001100) sets positions 25 and 26 only.
            BitArray std_Wstgt2Flags_ControlReaction_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ControlReaction) });
            Bits.Set(23, std_Wstgt2Flags_ControlReaction_2_BitArray[5]);
            Bits.Set(24, std_Wstgt2Flags_ControlReaction_2_BitArray[4]);
            Bits.Set(25, std_Wstgt2Flags_ControlReaction_2_BitArray[3]);
            Bits.Set(26, std_Wstgt2Flags_ControlReaction_2_BitArray[2]);
            Bits.Set(27, std_Wstgt2Flags_ControlReaction_2_BitArray[1]);
            Bits.Set(28, std_Wstgt2Flags_ControlReaction_2_BitArray[0]);
            Bits.Set(29, this.Ajuste.Config.Wstgt2Flags.ALS_En);
            byte[] std_Wstgt2Flags_BitsArray = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(std_Wstgt2Flags_BitsArray);
            return buffer;
        }

        /// <summary>
        /// Fills all 64 positions from AuxOutFlags3. Most positions are enable and invert booleans.
        /// The rest are a three-position GearController_SensorType and two-position groups for
        /// Wheelie_CutStages_Mode, DiffCtrl_BtnMode, DiffCtrl_HBridgeMode, TwoStep_CANSource,
        /// Adjust_Changer_Mode and PitLimit_SwitchMode.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AuxOutFlags3_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();
            BitArray Bits = new BitArray(64, false);
            Bits.Set(0, this.Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            Bits.Set(1, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            Bits.Set(2, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            Bits.Set(3, this.Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // GearController_SensorType takes positions 4 to 6. Value 4 (binary 100) sets 4 and
            // clears 5 and 6, and values of 8 or more keep only their low three bits.
            BitArray std_AuxOutFlags3_GearController_SensorType_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            Bits.Set(4, std_AuxOutFlags3_GearController_SensorType_2_BitArray[2]);
            Bits.Set(5, std_AuxOutFlags3_GearController_SensorType_2_BitArray[1]);
            Bits.Set(6, std_AuxOutFlags3_GearController_SensorType_2_BitArray[0]);
            Bits.Set(7, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            Bits.Set(8, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            Bits.Set(9, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            Bits.Set(10, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            Bits.Set(11, this.Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            Bits.Set(12, this.Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            Bits.Set(13, this.Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            Bits.Set(14, this.Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            // Wheelie_CutStages_Mode spans 15 and 16. Value 3 sets both positions, and value 0
            // clears both.
            BitArray std_AuxOutFlags3_Wheelie_CutStages_Mode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            Bits.Set(15, std_AuxOutFlags3_Wheelie_CutStages_Mode_2_BitArray[1]);
            Bits.Set(16, std_AuxOutFlags3_Wheelie_CutStages_Mode_2_BitArray[0]);
            Bits.Set(17, this.Ajuste.Config.AuxOutFlags3.FuelPump_En);
            Bits.Set(18, this.Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            Bits.Set(19, this.Ajuste.Config.AuxOutFlags3.AuxPump_En);
            Bits.Set(20, this.Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            Bits.Set(21, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            Bits.Set(22, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            Bits.Set(23, this.Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            Bits.Set(24, this.Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            Bits.Set(25, this.Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            BitArray std_AuxOutFlags3_DiffCtrl_BtnMode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            Bits.Set(26, std_AuxOutFlags3_DiffCtrl_BtnMode_2_BitArray[1]);
            Bits.Set(27, std_AuxOutFlags3_DiffCtrl_BtnMode_2_BitArray[0]);
            BitArray std_AuxOutFlags3_DiffCtrl_HBridgeMode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            Bits.Set(28, std_AuxOutFlags3_DiffCtrl_HBridgeMode_2_BitArray[1]);
            Bits.Set(29, std_AuxOutFlags3_DiffCtrl_HBridgeMode_2_BitArray[0]);
            Bits.Set(30, this.Ajuste.Config.AuxOutFlags3.LineLock_EN);
            // The LineLock flags run from position 30 to 34, across the 32-position mark. This
            // works only because the array was created with 64 positions.
            Bits.Set(31, this.Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            Bits.Set(32, this.Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            Bits.Set(33, this.Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            Bits.Set(34, this.Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            BitArray std_AuxOutFlags3_TwoStep_CANSource_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            Bits.Set(35, std_AuxOutFlags3_TwoStep_CANSource_2_BitArray[1]);
            Bits.Set(36, std_AuxOutFlags3_TwoStep_CANSource_2_BitArray[0]);
            Bits.Set(37, this.Ajuste.Config.AuxOutFlags3.AC_EN);
            Bits.Set(38, this.Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            Bits.Set(39, this.Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            Bits.Set(40, this.Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            Bits.Set(41, this.Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            Bits.Set(42, this.Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            Bits.Set(43, this.Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            Bits.Set(44, this.Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            Bits.Set(45, this.Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
            // Adjust_Changer_Mode takes positions 46 and 47. The six Adjust_Changer button-invert
            // flags, BtnA and Btn1 to Btn5, then take 48 to 53, and Adjust_Changer_En takes 54.
            BitArray std_AuxOutFlags3_Adjust_Changer_Mode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            Bits.Set(46, std_AuxOutFlags3_Adjust_Changer_Mode_2_BitArray[1]);
            Bits.Set(47, std_AuxOutFlags3_Adjust_Changer_Mode_2_BitArray[0]);
            Bits.Set(48, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            Bits.Set(49, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            Bits.Set(50, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            Bits.Set(51, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            Bits.Set(52, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            Bits.Set(53, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            Bits.Set(54, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            Bits.Set(55, this.Ajuste.Config.AuxOutFlags3.PitLimit_En);
            BitArray std_AuxOutFlags3_PitLimit_SwitchMode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            Bits.Set(56, std_AuxOutFlags3_PitLimit_SwitchMode_2_BitArray[1]);
            Bits.Set(57, std_AuxOutFlags3_PitLimit_SwitchMode_2_BitArray[0]);
            Bits.Set(58, this.Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            Bits.Set(59, this.Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            Bits.Set(60, this.Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            Bits.Set(61, this.Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            Bits.Set(62, this.Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            Bits.Set(63, this.Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);
            // Packs all 64 positions with the same helper, so this group's byte layout matches
            // AuxOutFlags2 and AuxOutFlags4.
            byte[] std_AuxOutFlags3_BitsArray = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(std_AuxOutFlags3_BitsArray);
            return buffer;
        }

        /// <summary>
        /// Fills all 64 positions from AuxOutFlags4. Some multi-bit values go through BitArray, as
        /// in the other methods. Others are read bit by bit with BitMisc.GetBit. Three settings are
        /// reduced to one comparison bit each: Burnout_Initialization_Mode, Nitro2_SinalSaida and
        /// Driveshaft_Resolution.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AuxOutFlags4_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();
            BitArray Bits = new BitArray(64, false);
            // Inj_Lambda_FastProt_Mode takes positions 0 and 1, high bit at 0. Value 1 (binary 01)
            // leaves position 0 false and sets position 1.
            BitArray std_AuxOutFlags4_Inj_Lambda_FastProt_Mode_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            Bits.Set(0, std_AuxOutFlags4_Inj_Lambda_FastProt_Mode_2_BitArray[1]);
            Bits.Set(1, std_AuxOutFlags4_Inj_Lambda_FastProt_Mode_2_BitArray[0]);
            Bits.Set(2, this.Ajuste.Config.AuxOutFlags4.GPS_En);
            Bits.Set(3, this.Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            Bits.Set(4, this.Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            Bits.Set(5, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            Bits.Set(6, this.Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            Bits.Set(7, this.Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            Bits.Set(8, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            Bits.Set(9, this.Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            Bits.Set(10, this.Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            Bits.Set(11, this.Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            Bits.Set(12, this.Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            Bits.Set(13, this.Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            Bits.Set(14, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            Bits.Set(15, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            Bits.Set(16, this.Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Position 17 is true only when Burnout_Initialization_Mode is ON.
            Bits.Set(17, (this.Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON));
            Bits.Set(18, this.Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            Bits.Set(19, this.Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            Bits.Set(20, this.Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            Bits.Set(21, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            Bits.Set(22, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            Bits.Set(23, this.Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // GetBit is called with index 1 for position 24 and index 0 for position 25, the same
            // high-bit-first order the BitArray-based groups use. Swapping the two indices would
            // reverse the bits in the output.
            Bits.Set(24, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            Bits.Set(25, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            Bits.Set(26, this.Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            Bits.Set(27, this.Ajuste.Config.AuxOutFlags4.MechFuel_En);
            // MechFuel_StartMode follows the same pattern at positions 28 and 29.
            Bits.Set(28, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            Bits.Set(29, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            Bits.Set(30, this.Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            Bits.Set(31, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            Bits.Set(32, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            Bits.Set(33, this.Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            Bits.Set(34, this.Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            Bits.Set(35, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            Bits.Set(36, this.Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD takes three positions, 37 to 39, read with GetBit indices 2, 1 and 0
            // in that order.
            Bits.Set(37, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            Bits.Set(38, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            Bits.Set(39, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            Bits.Set(40, this.Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // This comparison uses an enum from AuxOutFlagsType, not AuxOutFlags4Type. Position 41
            // is true only when Nitro2_SinalSaida equals Invertida.
            Bits.Set(41, (this.Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida));
            Bits.Set(42, this.Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            Bits.Set(43, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            Bits.Set(44, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            Bits.Set(45, this.Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            Bits.Set(46, this.Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            Bits.Set(47, this.Ajuste.Config.AuxOutFlags4.ComVar_En);
            Bits.Set(48, this.Ajuste.Config.AuxOutFlags4.VVTI_En);
            Bits.Set(49, this.Ajuste.Config.AuxOutFlags4.Blip_En);
            Bits.Set(50, this.Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            // Here GearChangeOut_DurationMode takes two positions, 51 and 52, through GetBit.
            // AuxOutFlags2_GetBuffer instead stores its own GearChangeOut_DurationMode as a single
            // KeepActive bit.
            Bits.Set(51, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            Bits.Set(52, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            // CamSensorDecoderEdge fills positions 53 and 54, high bit first.
            Bits.Set(53, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            Bits.Set(54, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // Position 55 is true only when Driveshaft_Resolution is High; every other resolution
            // writes false.
            Bits.Set(55, (this.Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High));
            Bits.Set(56, this.Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            Bits.Set(57, this.Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            Bits.Set(58, this.Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            Bits.Set(59, this.Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            // GearDetectionMode_New takes the last four positions, high bit first. Value 9 (binary
            // 1001) sets 60 and 63 and clears 61 and 62, and values above 15 keep only their low
            // four bits.
            BitArray std_AuxOutFlags4_GearDetectionMode_New_2_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            Bits.Set(60, std_AuxOutFlags4_GearDetectionMode_New_2_BitArray[3]);
            Bits.Set(61, std_AuxOutFlags4_GearDetectionMode_New_2_BitArray[2]);
            Bits.Set(62, std_AuxOutFlags4_GearDetectionMode_New_2_BitArray[1]);
            Bits.Set(63, std_AuxOutFlags4_GearDetectionMode_New_2_BitArray[0]);
            // Packs the positions with the same helper as AuxOutFlags2 and AuxOutFlags3, so the
            // three 64-position groups share one byte layout.
            byte[] std_AuxOutFlags4_BitsArray = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(std_AuxOutFlags4_BitsArray);
            return buffer;
        }
    }
}
