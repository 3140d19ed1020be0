/*
 * Serializes groups of boolean and small enumerated settings from Ajuste.Config into fixed-width
 * bit fields, and returns each group as the bytes of a new ByteArray. Each method starts from an
 * all-false BitArray of 32 or 64 bits and writes each boolean setting to its own position. Each
 * enum setting goes across consecutive positions, with its highest bit at the lowest position. The
 * finished array becomes bytes through BitMisc.FromReverseBitArray, except for the lambda sensor
 * group, which uses BitArray.CopyTo. The methods only read the configuration and share no state,
 * so they can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {

        /// <summary>
        /// Builds the 64-bit AuxOutFlags2 group. Every position from 0 to 63 is assigned, so none
        /// of the eight bytes is padding. Enum fields are written highest bit first: a three-bit
        /// field at positions 1 to 3 gets its bit 2 at position 1 and its bit 0 at position 3. Each
        /// index fixes where a setting lands in the output bytes, so renumbering any line moves
        /// that setting.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Starts all false. Indices 0 to 63 are valid here, and BitArray.Set throws
            // ArgumentOutOfRangeException for an index of 64 or more.
            BitArray auxoutFlags = new BitArray(64, false);

            auxoutFlags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // Convert.ToInt16 yields the enum's numeric value and throws OverflowException if that
            // value is outside the Int16 range. The int[] constructor then gives a 32-bit array
            // whose index 0 is the least significant bit. Only indices 0 to 2 are read, so any
            // higher bits of the value are silently dropped.
            BitArray AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // Worked example: a value of 5 (binary 101) gives AuxLambdaType[2]=true, [1]=false and
            // [0]=true, so positions 1, 2 and 3 become true, false, true.
            auxoutFlags.Set(1, AuxLambdaType[2]);
            auxoutFlags.Set(2, AuxLambdaType[1]);
            auxoutFlags.Set(3, AuxLambdaType[0]);
            auxoutFlags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            auxoutFlags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // Two-bit field: only bits 1 and 0 of the value are copied, to positions 6 and 7. A
            // value of 2 sets position 6 and clears 7, while a value of 4 would write zeros to
            // both.
            BitArray TimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            auxoutFlags.Set(6, TimeBasedOutputActivationMode[1]);
            auxoutFlags.Set(7, TimeBasedOutputActivationMode[0]);
            auxoutFlags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            auxoutFlags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            auxoutFlags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            auxoutFlags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            // Same two-bit pattern at positions 12 and 13; a value of 1 clears 12 and sets 13.
            BitArray MapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            auxoutFlags.Set(12, MapOutputMode[1]);
            auxoutFlags.Set(13, MapOutputMode[0]);
            auxoutFlags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            auxoutFlags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            auxoutFlags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            auxoutFlags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            BitArray NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            auxoutFlags.Set(18, NitroSwitchMode[1]);
            auxoutFlags.Set(19, NitroSwitchMode[0]);
            auxoutFlags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            auxoutFlags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            auxoutFlags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            auxoutFlags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            auxoutFlags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            auxoutFlags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            auxoutFlags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            auxoutFlags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            auxoutFlags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            auxoutFlags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            BitArray Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            auxoutFlags.Set(30, Wheelie_Stages_Mode[1]);
            auxoutFlags.Set(31, Wheelie_Stages_Mode[0]);
            BitArray LambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            auxoutFlags.Set(32, LambdaClosedLoopOnCutMode[1]);
            auxoutFlags.Set(33, LambdaClosedLoopOnCutMode[0]);
            auxoutFlags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            BitArray BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            auxoutFlags.Set(35, BurnoutSwitchMode[1]);
            auxoutFlags.Set(36, BurnoutSwitchMode[0]);
            // The bank A and bank B fuel flow settings each take two bits, at 37 to 38 and 39 to
            // 40, highest bit first.
            BitArray Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            auxoutFlags.Set(37, Inj_BankA_FuelFlow_DecQtty[1]);
            auxoutFlags.Set(38, Inj_BankA_FuelFlow_DecQtty[0]);
            BitArray Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            auxoutFlags.Set(39, Inj_BankB_FuelFlow_DecQtty[1]);
            auxoutFlags.Set(40, Inj_BankB_FuelFlow_DecQtty[0]);
            // GearChangeOut_Mode, GearChangeOut_ResetSource and GearChangeOut_MultiOutMode each
            // occupy two positions. Boolean flags sit between them.
            BitArray GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            auxoutFlags.Set(41, GearChangeOut_Mode[1]);
            auxoutFlags.Set(42, GearChangeOut_Mode[0]);
            auxoutFlags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            BitArray GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            auxoutFlags.Set(44, GearChangeOut_ResetSource[1]);
            auxoutFlags.Set(45, GearChangeOut_ResetSource[0]);
            auxoutFlags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            auxoutFlags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            BitArray GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            auxoutFlags.Set(48, GearChangeOut_MultiOutMode[1]);
            auxoutFlags.Set(49, GearChangeOut_MultiOutMode[0]);
            // This duration mode is stored as one bit, true only for KeepActive; every other value
            // writes false. AuxOutFlags4 has its own GearChangeOut_DurationMode, which it writes
            // as two bits.
            auxoutFlags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            auxoutFlags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            auxoutFlags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            auxoutFlags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // Three-bit field at positions 54 to 56, highest bit first; a value of 3 (binary 011)
            // writes false, true, true.
            BitArray GearController_StGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            auxoutFlags.Set(54, GearController_StGage_Shifter_Type[2]);
            auxoutFlags.Set(55, GearController_StGage_Shifter_Type[1]);
            auxoutFlags.Set(56, GearController_StGage_Shifter_Type[0]);
            auxoutFlags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            auxoutFlags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            auxoutFlags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            auxoutFlags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            auxoutFlags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            auxoutFlags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            auxoutFlags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // The bytes from BitMisc.FromReverseBitArray are the whole content of the returned
            // buffer. The bit-to-byte ordering is set by that helper, not by BitArray.CopyTo as in
            // InjLambdaSensorsFlags_GetBuffer, so the two paths should not be assumed to order
            // bits alike.
            byte[] data = BitMisc.FromReverseBitArray(auxoutFlags);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Builds the 32-bit lambda sensor group. Positions 0 to 15 hold one flag for each of
        /// sixteen cylinders. Positions 16, 17 and 18 hold the left-bank, right-bank and exhaust
        /// sensors. Positions 19 to 31 are never set and stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Only 19 positions are used, but the array is 32 bits wide so that the copy below
            // fills four whole bytes.
            BitArray Flags = new BitArray(32, false);

            Flags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            Flags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            Flags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            Flags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            Flags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            Flags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            Flags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            Flags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            Flags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            Flags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            Flags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            Flags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            Flags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            Flags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            Flags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            Flags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            Flags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            Flags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            Flags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Count is 32, so data has exactly 4 bytes, the size CopyTo needs to hold every bit.
            byte[] data = new byte[Flags.Count / 8];
            // BitArray.CopyTo packs index 0 into the least significant bit of data[0], index 8
            // into data[1], and so on. For example, with only Inj_Lambda_O2_Cil1 and
            // Inj_Lambda_O2_Exhaust true, the bytes are 0x01, 0x00, 0x04, 0x00.
            Flags.CopyTo(data, 0);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Builds the 32-bit WstgtFlags group. Position 0 holds Enabled, 1 to 3 the three-bit Mode,
        /// 4 to 9 single flags, and 10 to 15 three two-bit fields. Position 20 holds the control
        /// type, 23 to 28 the six-bit ControlReaction, and 29 ALS_En. Positions 16 to 19, 30 and 31
        /// are never set and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray Flags = new BitArray(32, false);
            
            Flags.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            // Mode uses indices 2 down to 0, so values 0 to 7 fit; for example, 6 (binary 110)
            // writes true, true, false to positions 1, 2 and 3.
            BitArray Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            Flags.Set(1, Mode[2]);
            Flags.Set(2, Mode[1]);
            Flags.Set(3, Mode[0]);
            Flags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            Flags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            Flags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            Flags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            Flags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            Flags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            // Three adjacent two-bit fields, each highest bit first: SystemPressure at 10 and 11,
            // ValveType at 12 and 13, ValveSpeed at 14 and 15.
            BitArray brgSystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            Flags.Set(10, brgSystemPressure[1]);
            Flags.Set(11, brgSystemPressure[0]);
            BitArray brgValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            Flags.Set(12, brgValveType[1]);
            Flags.Set(13, brgValveType[0]);
            BitArray brgValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            Flags.Set(14, brgValveSpeed[1]);
            Flags.Set(15, brgValveSpeed[0]);
            // Control type is reduced to one bit: true for PID, false for any other value.
            Flags.Set(20, Ajuste.Config.WstgtFlags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            Flags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            Flags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            // Six-bit field copied from index 5 down to 0 into positions 23 to 28, so values 0 to
            // 63 fit. A value of 10 (binary 001010) sets positions 25 and 27 and clears the rest.
            BitArray brg_ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            Flags.Set(23, brg_ControlReaction[5]);
            Flags.Set(24, brg_ControlReaction[4]);
            Flags.Set(25, brg_ControlReaction[3]);
            Flags.Set(26, brg_ControlReaction[2]);
            Flags.Set(27, brg_ControlReaction[1]);
            Flags.Set(28, brg_ControlReaction[0]);
            Flags.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            // Converted with BitMisc.FromReverseBitArray like the 64-bit groups, so this group's
            // byte order follows that helper rather than the CopyTo path of the lambda sensor
            // group.
            byte[] data = BitMisc.FromReverseBitArray(Flags);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Builds the Wstgt2Flags group with the same bit positions as WstgtFlags_GetBuffer,
        /// including the unset positions 16 to 19, 30 and 31. The two groups keep the same layout
        /// only while both methods are changed together.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray Flags = new BitArray(32, false);

            Flags.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);
            BitArray Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            Flags.Set(1, Mode[2]);
            Flags.Set(2, Mode[1]);
            Flags.Set(3, Mode[0]);
            Flags.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            Flags.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            Flags.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            Flags.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            Flags.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            Flags.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);
            BitArray brgSystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            Flags.Set(10, brgSystemPressure[1]);
            Flags.Set(11, brgSystemPressure[0]);
            BitArray brgValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            Flags.Set(12, brgValveType[1]);
            Flags.Set(13, brgValveType[0]);
            BitArray brgValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            Flags.Set(14, brgValveSpeed[1]);
            Flags.Set(15, brgValveSpeed[0]);
            // The comparison uses the ControlTypeEnum declared under WstgtFlagsType, so PID sets
            // position 20 here exactly as it does for the first group.
            Flags.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            Flags.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            Flags.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);
            BitArray brg_ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            Flags.Set(23, brg_ControlReaction[5]);
            Flags.Set(24, brg_ControlReaction[4]);
            Flags.Set(25, brg_ControlReaction[3]);
            Flags.Set(26, brg_ControlReaction[2]);
            Flags.Set(27, brg_ControlReaction[1]);
            Flags.Set(28, brg_ControlReaction[0]);
            Flags.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            byte[] data = BitMisc.FromReverseBitArray(Flags);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Builds the 64-bit AuxOutFlags3 group, in which every position from 0 to 63 is assigned.
        /// The enum fields take two bits each, except GearController_SensorType, which takes three
        /// at positions 4 to 6.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All 64 positions start false and are each overwritten once below.
            BitArray auxoutFlags = new BitArray(64, false);

            auxoutFlags.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            auxoutFlags.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            auxoutFlags.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            auxoutFlags.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // Highest bit first as elsewhere: a sensor type value of 4 (binary 100) sets position
            // 4 and clears 5 and 6.
            BitArray GearController_SensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            auxoutFlags.Set(4, GearController_SensorType[2]);
            auxoutFlags.Set(5, GearController_SensorType[1]);
            auxoutFlags.Set(6, GearController_SensorType[0]);
            auxoutFlags.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            auxoutFlags.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            auxoutFlags.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            auxoutFlags.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            auxoutFlags.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            auxoutFlags.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            auxoutFlags.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            auxoutFlags.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            BitArray Wheelie_CutStages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            auxoutFlags.Set(15, Wheelie_CutStages_Mode[1]);
            auxoutFlags.Set(16, Wheelie_CutStages_Mode[0]);
            auxoutFlags.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            auxoutFlags.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            auxoutFlags.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            auxoutFlags.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            auxoutFlags.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            auxoutFlags.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            auxoutFlags.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            auxoutFlags.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            auxoutFlags.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            // Two consecutive two-bit fields: the button mode at 26 and 27, and the H-bridge mode
            // at 28 and 29.
            BitArray DiffCtrl_BtnMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            auxoutFlags.Set(26, DiffCtrl_BtnMode[1]);
            auxoutFlags.Set(27, DiffCtrl_BtnMode[0]);
            BitArray DiffCtrl_HBridgeMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            auxoutFlags.Set(28, DiffCtrl_HBridgeMode[1]);
            auxoutFlags.Set(29, DiffCtrl_HBridgeMode[0]);
            auxoutFlags.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            auxoutFlags.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            auxoutFlags.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            auxoutFlags.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            auxoutFlags.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            BitArray TwoStep_CANSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            auxoutFlags.Set(35, TwoStep_CANSource[1]);
            auxoutFlags.Set(36, TwoStep_CANSource[0]);
            auxoutFlags.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            auxoutFlags.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            auxoutFlags.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            auxoutFlags.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            auxoutFlags.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            auxoutFlags.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            auxoutFlags.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            auxoutFlags.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            auxoutFlags.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
            BitArray Adjust_Changer_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            auxoutFlags.Set(46, Adjust_Changer_Mode[1]);
            auxoutFlags.Set(47, Adjust_Changer_Mode[0]);
            auxoutFlags.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            auxoutFlags.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            auxoutFlags.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            auxoutFlags.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            auxoutFlags.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            auxoutFlags.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            auxoutFlags.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            auxoutFlags.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // Two-bit switch mode at positions 56 and 57; a value of 1 clears 56 and sets 57.
            BitArray PitLimit_SwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            auxoutFlags.Set(56, PitLimit_SwitchMode[1]);
            auxoutFlags.Set(57, PitLimit_SwitchMode[0]);

            auxoutFlags.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            auxoutFlags.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            auxoutFlags.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            auxoutFlags.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            auxoutFlags.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            auxoutFlags.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);
            // The eight bytes for all 64 positions go through BitMisc.FromReverseBitArray into a
            // new buffer, as for AuxOutFlags2.
            byte[] data = BitMisc.FromReverseBitArray(auxoutFlags);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Builds the 64-bit AuxOutFlags4 group, with every position from 0 to 63 assigned. Several
        /// multi-bit settings here are read with BitMisc.GetBit instead of a BitArray over
        /// Convert.ToInt16. They are called with descending indices, so the higher index sits at
        /// the lower position.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray auxoutFlags = new BitArray(64, false);
            // This two-bit mode comes first, at positions 0 and 1, ahead of the single flags; a
            // value of 2 sets position 0 and clears position 1.
            BitArray Inj_Lambda_FastProt_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            auxoutFlags.Set(0, Inj_Lambda_FastProt_Mode[1] );
            auxoutFlags.Set(1, Inj_Lambda_FastProt_Mode[0]);
            auxoutFlags.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            auxoutFlags.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            auxoutFlags.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            auxoutFlags.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            auxoutFlags.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            auxoutFlags.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            auxoutFlags.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            auxoutFlags.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            auxoutFlags.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            auxoutFlags.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            auxoutFlags.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            auxoutFlags.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            auxoutFlags.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            auxoutFlags.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            auxoutFlags.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Stored as one bit that is true only for the ON value of Burnout_Initialization_Mode.
            auxoutFlags.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            auxoutFlags.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            auxoutFlags.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            auxoutFlags.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            auxoutFlags.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            auxoutFlags.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            auxoutFlags.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // GetBit is called with index 1 and then 0, so the two bits of GearDetection_Anl_Mode
            // land at positions 24 and 25 in the same highest-first order as the BitArray fields.
            auxoutFlags.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            auxoutFlags.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            auxoutFlags.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            auxoutFlags.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            // MechFuel_StartMode follows the same two-call pattern at positions 28 and 29.
            auxoutFlags.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            auxoutFlags.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            auxoutFlags.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            auxoutFlags.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            auxoutFlags.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            auxoutFlags.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            auxoutFlags.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            auxoutFlags.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            auxoutFlags.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
                       
            auxoutFlags.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2)); // <-- exceção ao padrão
            auxoutFlags.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1)); // <-- exceção ao padrão
            auxoutFlags.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0)); // <-- exceção ao padrão

            auxoutFlags.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // True only when the output signal setting equals Invertida. The enum it is compared
            // against is declared under AuxOutFlagsType, not AuxOutFlags4Type.
            auxoutFlags.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            auxoutFlags.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            auxoutFlags.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            auxoutFlags.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            auxoutFlags.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            auxoutFlags.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            auxoutFlags.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            auxoutFlags.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            auxoutFlags.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            auxoutFlags.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            // Unlike the one-bit setting of the same name in AuxOutFlags2, this duration mode
            // keeps two bits, at positions 51 and 52.
            auxoutFlags.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            auxoutFlags.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            // CamSensorDecoderEdge takes positions 53 and 54, index 1 first.
            auxoutFlags.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            auxoutFlags.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // Drive shaft resolution becomes one bit: true for High, false for every other value.
            auxoutFlags.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            auxoutFlags.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            auxoutFlags.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            auxoutFlags.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            auxoutFlags.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            // Four-bit field at positions 60 to 63, so values 0 to 15 fit; a value of 9 (binary
            // 1001) writes true, false, false, true. Higher bits of larger values are dropped, and
            // values outside the Int16 range make Convert.ToInt16 throw.
            BitArray GearDetectionMode_New = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            auxoutFlags.Set(60, GearDetectionMode_New[3]);
            auxoutFlags.Set(61, GearDetectionMode_New[2]);
            auxoutFlags.Set(62, GearDetectionMode_New[1]);
            auxoutFlags.Set(63, GearDetectionMode_New[0]);

            // The output of BitMisc.FromReverseBitArray for all 64 positions becomes the whole
            // content of the returned buffer.
            byte[] data = BitMisc.FromReverseBitArray(auxoutFlags);
            buffer.Add(data);

            return buffer;
        }
    }
}
