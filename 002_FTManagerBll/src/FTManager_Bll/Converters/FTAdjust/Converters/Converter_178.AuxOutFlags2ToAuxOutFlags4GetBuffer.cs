/*
 * Each method turns one group of flags from Ajuste.Config into a fixed-size bit buffer. It starts
 * from an all-false BitArray of 32 or 64 positions and writes each boolean flag to its own index.
 * A multi-bit setting is written across several adjacent indices, with its highest bit at the
 * lowest index. Most methods then turn the array into bytes with BitMisc.FromReverseBitArray,
 * while InjLambdaSensorsFlags_GetBuffer copies it with BitArray.CopyTo. Each byte result is added
 * to a new ByteArray, which is returned. The methods share no state beyond reading Ajuste.Config,
 * so they can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Assigns every index from 0 to 63 exactly once from Ajuste.Config.AuxOutFlags2, so no
        /// position is left at its initial false. Because Set overwrites, a new flag placed on an
        /// index that is already used would silently replace the earlier value.
        /// </summary>
        ByteArray AuxOutFlags2_GetBuffer()
        {
            var ret = new ByteArray();
            // The length fixes the layout at 64 positions, and BitArray.Set throws
            // ArgumentOutOfRangeException for any index of 64 or more.
            var w_Conversor = new BitArray(64, false);

            w_Conversor.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // A multi-bit setting goes through Convert.ToInt16 and is widened to int. The BitArray
            // built from that int has 32 bits with index 0 as the least significant. A value
            // outside the Int16 range makes Convert.ToInt16 throw OverflowException, and a
            // negative value has every bit set.
            var AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // The three low bits are written most significant first. For example, value 5 (binary
            // 101) sets positions 1 and 3 and clears 2. Bits above index 2 are dropped, so 9
            // writes the same pattern as 1.
            w_Conversor.Set(1, AuxLambdaType[2]);
            w_Conversor.Set(2, AuxLambdaType[1]);
            w_Conversor.Set(3, AuxLambdaType[0]);

            w_Conversor.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            w_Conversor.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            var TimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            // The two-bit pattern puts bit 1 at position 6 and bit 0 at position 7. Value 2 sets 6
            // and clears 7, and value 3 sets both.
            w_Conversor.Set(6, TimeBasedOutputActivationMode[1]);
            w_Conversor.Set(7, TimeBasedOutputActivationMode[0]);
            w_Conversor.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            w_Conversor.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            w_Conversor.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            w_Conversor.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            // MapOutputMode takes positions 12–13 in the same high-bit-first order, and any value
            // above 3 loses its upper bits.
            var MapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            w_Conversor.Set(12, MapOutputMode[1]);
            w_Conversor.Set(13, MapOutputMode[0]);
            w_Conversor.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            w_Conversor.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            w_Conversor.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            w_Conversor.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            // NitroSwitchMode fills positions 18–19, again with bit 1 first.
            var NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            w_Conversor.Set(18, NitroSwitchMode[1]);
            w_Conversor.Set(19, NitroSwitchMode[0]);
            w_Conversor.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            w_Conversor.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            // The retard stage (22–25) and the cut stage (26–29) use the same four-flag order:
            // enable, invert outputs, height enable, yaw rate enable.
            w_Conversor.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            w_Conversor.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            w_Conversor.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            w_Conversor.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            w_Conversor.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            w_Conversor.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            w_Conversor.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            w_Conversor.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            // Wheelie_Stages_Mode fills positions 30–31, the last two of the lower 32.
            // LambdaClosedLoopOnCutMode then starts the upper half at 32.
            var Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            w_Conversor.Set(30, Wheelie_Stages_Mode[1]);
            w_Conversor.Set(31, Wheelie_Stages_Mode[0]);
            var LambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            w_Conversor.Set(32, LambdaClosedLoopOnCutMode[1]);
            w_Conversor.Set(33, LambdaClosedLoopOnCutMode[0]);
            w_Conversor.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            var BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            w_Conversor.Set(35, BurnoutSwitchMode[1]);
            w_Conversor.Set(36, BurnoutSwitchMode[0]);

            // Bank A and bank B each take a two-bit field, at 37–38 and 39–40.
            var Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            w_Conversor.Set(37, Inj_BankA_FuelFlow_DecQtty[1]);
            w_Conversor.Set(38, Inj_BankA_FuelFlow_DecQtty[0]);

            var Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            w_Conversor.Set(39, Inj_BankB_FuelFlow_DecQtty[1]);
            w_Conversor.Set(40, Inj_BankB_FuelFlow_DecQtty[0]);

            // The gear-change output settings run from 41 to 51: mode, power reduction, reset
            // source, button and signal levels.
            var GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            w_Conversor.Set(41, GearChangeOut_Mode[1]);
            w_Conversor.Set(42, GearChangeOut_Mode[0]);
            w_Conversor.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            var GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            w_Conversor.Set(44, GearChangeOut_ResetSource[1]);
            w_Conversor.Set(45, GearChangeOut_ResetSource[0]);
            w_Conversor.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            w_Conversor.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            var GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            w_Conversor.Set(48, GearChangeOut_MultiOutMode[1]);
            w_Conversor.Set(49, GearChangeOut_MultiOutMode[0]);
            // Only one position is reserved here, so the value is true only when the mode equals
            // KeepActive. Every other mode value writes false and cannot be told apart.
            // AuxOutFlags4_GetBuffer writes its own GearChangeOut_DurationMode as two bits.
            w_Conversor.Set(50, (Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true: false));
            w_Conversor.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            w_Conversor.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            w_Conversor.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type is a three-bit field at 54–56, with bit 2 at 54. Values of 8 or
            // more lose their upper bits.
            var GearController_StGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            w_Conversor.Set(54, GearController_StGage_Shifter_Type[2]);
            w_Conversor.Set(55, GearController_StGage_Shifter_Type[1]);
            w_Conversor.Set(56, GearController_StGage_Shifter_Type[0]);
            w_Conversor.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            // The four TwoStep flags fill positions 58–61.
            w_Conversor.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            w_Conversor.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            w_Conversor.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            w_Conversor.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);

            // Positions 62 and 63 are the last valid indices for a 64-bit array.
            w_Conversor.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            w_Conversor.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // The filled array is handed to BitMisc.FromReverseBitArray. Its result is the only
            // Add on the freshly constructed ByteArray.
            var outputArray = BitMisc.FromReverseBitArray(w_Conversor);
            ret.Add(outputArray);

            return ret;
        }
        /// <summary>
        /// Writes 19 lambda-sensor flags to positions 0–18. Positions 19–31 are never set and stay
        /// false.
        /// </summary>
        ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var ret = new ByteArray();
            // Thirty-two positions give a four-byte result in the CopyTo step below.
            var w_Conversor = new BitArray(32, false);

            // Cylinder flags Cil1 to Cil16 go to index n−1 (0–15). The left bank, right bank and
            // exhaust flags follow at 16, 17 and 18.
            w_Conversor.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            w_Conversor.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            w_Conversor.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            w_Conversor.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            w_Conversor.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            w_Conversor.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            w_Conversor.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            w_Conversor.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            w_Conversor.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            w_Conversor.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            w_Conversor.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            w_Conversor.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            w_Conversor.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            w_Conversor.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            w_Conversor.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            w_Conversor.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            w_Conversor.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            w_Conversor.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            w_Conversor.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Count / 8 is 32 / 8 = 4 bytes. When BitArray.CopyTo copies into a byte array, index
            // 0 goes to the least significant bit of byte 0 and index 8 to byte 1. So
            // Inj_Lambda_O2_Exhaust (index 18) becomes value 4 in byte 2. If the length were not a
            // multiple of 8, the division would round down and CopyTo would throw
            // ArgumentException for a too-small array.
            var outputArray = new byte[w_Conversor.Count / 8];
            w_Conversor.CopyTo(outputArray, 0);

            ret.Add(outputArray);

            return ret;
        }
        /// <summary>
        /// Builds a 32-bit group from Ajuste.Config.WstgtFlags. Positions 16–19 and 30–31 are never
        /// set and stay false.
        /// </summary>
        ByteArray WstgtFlags_GetBuffer()
        {
            var ret = new ByteArray();
            var w_Conversor = new BitArray(32, false);

            w_Conversor.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode is a three-bit field at 1–3, with bit 2 at position 1. For example, value 4
            // sets only position 1.
            var Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            w_Conversor.Set(1, Mode[2]);
            w_Conversor.Set(2, Mode[1]);
            w_Conversor.Set(3, Mode[0]);

            w_Conversor.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            w_Conversor.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            w_Conversor.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            w_Conversor.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            w_Conversor.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            w_Conversor.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            // SystemPressure, ValveType and ValveSpeed each take two positions (10–11, 12–13,
            // 14–15), with bit 1 first.
            var SystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            w_Conversor.Set(10, SystemPressure[1]);
            w_Conversor.Set(11, SystemPressure[0]);
            var ValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            w_Conversor.Set(12, ValveType[1]);
            w_Conversor.Set(13, ValveType[0]);
            var ValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            w_Conversor.Set(14, ValveSpeed[1]);
            w_Conversor.Set(15, ValveSpeed[0]);

            // A single bit stores the control type: true only for PID, and false for any other
            // value.
            w_Conversor.Set(20, (Ajuste.Config.WstgtFlags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID));
            w_Conversor.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            w_Conversor.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction is six bits wide, from 23 to 28 with bit 5 at 23. Value 37 (binary
            // 100101) sets 23, 26 and 28. Values of 64 or more lose their upper bits.
            var ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            w_Conversor.Set(23, ControlReaction[5]);
            w_Conversor.Set(24, ControlReaction[4]);
            w_Conversor.Set(25, ControlReaction[3]);
            w_Conversor.Set(26, ControlReaction[2]);
            w_Conversor.Set(27, ControlReaction[1]);
            w_Conversor.Set(28, ControlReaction[0]);

            w_Conversor.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            // This uses the same conversion as the other FromReverseBitArray groups, and the
            // result is the only content added to ret.
            var outputArray = BitMisc.FromReverseBitArray(w_Conversor);
            ret.Add(outputArray);

            return ret;
        }
        /// <summary>
        /// Repeats the WstgtFlags_GetBuffer layout position for position, reading
        /// Ajuste.Config.Wstgt2Flags instead. The two methods are separate copies, so a layout
        /// change made in one does not reach the other.
        /// </summary>
        ByteArray Wstgt2Flags_GetBuffer()
        {
            var ret = new ByteArray();
            var w_Conversor = new BitArray(32, false);

            w_Conversor.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            var Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            w_Conversor.Set(1, Mode[2]);
            w_Conversor.Set(2, Mode[1]);
            w_Conversor.Set(3, Mode[0]);

            w_Conversor.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            w_Conversor.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            w_Conversor.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            w_Conversor.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            w_Conversor.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            w_Conversor.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);
            var SystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            w_Conversor.Set(10, SystemPressure[1]);
            w_Conversor.Set(11, SystemPressure[0]);
            var ValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            w_Conversor.Set(12, ValveType[1]);
            w_Conversor.Set(13, ValveType[0]);
            var ValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            w_Conversor.Set(14, ValveSpeed[1]);
            w_Conversor.Set(15, ValveSpeed[0]);

            // The comparison uses the WstgtFlagsType control-type enum, the same enum type checked
            // for the first group.
            w_Conversor.Set(20, (Ajuste.Config.Wstgt2Flags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID));
            w_Conversor.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            w_Conversor.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            var ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            w_Conversor.Set(23, ControlReaction[5]);
            w_Conversor.Set(24, ControlReaction[4]);
            w_Conversor.Set(25, ControlReaction[3]);
            w_Conversor.Set(26, ControlReaction[2]);
            w_Conversor.Set(27, ControlReaction[1]);
            w_Conversor.Set(28, ControlReaction[0]);

            w_Conversor.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            var outputArray = BitMisc.FromReverseBitArray(w_Conversor);
            ret.Add(outputArray);

            return ret;
        }

        /// <summary>
        /// Assigns all 64 positions once each from Ajuste.Config.AuxOutFlags3. As in
        /// AuxOutFlags2_GetBuffer, reusing an index would overwrite the earlier flag.
        /// </summary>
        ByteArray AuxOutFlags3_GetBuffer()
        {
            var ret = new ByteArray();
            var w_Conversor = new BitArray(64, false);

            w_Conversor.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            w_Conversor.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            w_Conversor.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            w_Conversor.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // The sensor type is a three-bit field at 4–6, with bit 2 first. Values of 8 or more
            // lose their upper bits.
            var GearController_SensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            w_Conversor.Set(4, GearController_SensorType[2]);
            w_Conversor.Set(5, GearController_SensorType[1]);
            w_Conversor.Set(6, GearController_SensorType[0]);

            // The starter button settings fill 7–11: enable, external switch, dash switch,
            // external switch inversion and output inversion.
            w_Conversor.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            w_Conversor.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            w_Conversor.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            w_Conversor.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            w_Conversor.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);

            w_Conversor.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            w_Conversor.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            w_Conversor.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // The cut stages mode takes 15–16, with bit 1 at position 15.
            var Wheelie_CutStages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            w_Conversor.Set(15, Wheelie_CutStages_Mode[1]);
            w_Conversor.Set(16, Wheelie_CutStages_Mode[0]);

            // Fuel pump, auxiliary pump and RPM-based output each write an enable and an invert
            // flag, in pairs from 17 to 22. The two Eletro enables follow at 23 and 24.
            w_Conversor.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            w_Conversor.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            w_Conversor.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            w_Conversor.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            w_Conversor.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            w_Conversor.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            w_Conversor.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            w_Conversor.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);

            w_Conversor.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // The differential button mode (26–27) and H-bridge mode (28–29) are separate two-bit
            // fields, each with bit 1 first.
            var DiffCtrl_BtnMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            w_Conversor.Set(26, DiffCtrl_BtnMode[1]);
            w_Conversor.Set(27, DiffCtrl_BtnMode[0]);

            var DiffCtrl_HBridgeMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            w_Conversor.Set(28, DiffCtrl_HBridgeMode[1]);
            w_Conversor.Set(29, DiffCtrl_HBridgeMode[0]);

            // The line lock flags run from 30 to 34, crossing from the lower 32 positions into the
            // upper 32.
            w_Conversor.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            w_Conversor.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            w_Conversor.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            w_Conversor.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            w_Conversor.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // TwoStep_CANSource is a two-bit field at 35–36.
            var TwoStep_CANSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            w_Conversor.Set(35, TwoStep_CANSource[1]);
            w_Conversor.Set(36, TwoStep_CANSource[0]);

            w_Conversor.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            w_Conversor.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            w_Conversor.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            w_Conversor.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            w_Conversor.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            w_Conversor.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            w_Conversor.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);

            w_Conversor.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            w_Conversor.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // The adjust changer mode takes 46–47. The six button inversions follow at 48–53, and
            // its enable flag comes last at 54.
            var Adjust_Changer_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            w_Conversor.Set(46, Adjust_Changer_Mode[1]);
            w_Conversor.Set(47, Adjust_Changer_Mode[0]);

            w_Conversor.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            w_Conversor.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            w_Conversor.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            w_Conversor.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            w_Conversor.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            w_Conversor.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            w_Conversor.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            w_Conversor.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // The pit limit switch mode sits at 56–57, between the pit limit enable at 55 and the
            // input inversion at 58.
            var PitLimit_SwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            w_Conversor.Set(56, PitLimit_SwitchMode[1]);
            w_Conversor.Set(57, PitLimit_SwitchMode[0]);

            w_Conversor.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            w_Conversor.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            w_Conversor.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            w_Conversor.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            w_Conversor.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            w_Conversor.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // As in the other 64-bit groups, the array is converted by BitMisc.FromReverseBitArray
            // and added once.
            var outputArray = BitMisc.FromReverseBitArray(w_Conversor);
            ret.Add(outputArray);

            return ret;
        }
        /// <summary>
        /// Assigns all 64 positions from Ajuste.Config.AuxOutFlags4. Multi-bit settings come in two
        /// ways: through a BitArray over Convert.ToInt16, or through BitMisc.GetBit with an
        /// explicit bit index. Both write the highest index first.
        /// </summary>
        ByteArray AuxOutFlags4_GetBuffer()
        {
            var ret = new ByteArray();
            var w_Conversor = new BitArray(64, false);

            // The fast protection mode is a two-bit field at 0–1, with bit 1 at position 0.
            var Inj_Lambda_FastProt_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            w_Conversor.Set(0, Inj_Lambda_FastProt_Mode[1]);
            w_Conversor.Set(1, Inj_Lambda_FastProt_Mode[0]);

            w_Conversor.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            w_Conversor.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            w_Conversor.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);

            w_Conversor.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            w_Conversor.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            w_Conversor.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            w_Conversor.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            w_Conversor.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            w_Conversor.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            w_Conversor.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            w_Conversor.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            w_Conversor.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            w_Conversor.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            w_Conversor.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            w_Conversor.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // A single bit stores the burnout initialization mode: true only for ON.
            w_Conversor.Set(17, (Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON));
            w_Conversor.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            w_Conversor.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            w_Conversor.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            w_Conversor.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            w_Conversor.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            w_Conversor.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // BitMisc.GetBit is called with index 1 and then 0, so the higher bit lands at 24 and
            // the lower at 25.
            w_Conversor.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            w_Conversor.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            w_Conversor.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            w_Conversor.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            // MechFuel_StartMode follows the same two-call pattern at 28–29.
            w_Conversor.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            w_Conversor.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            w_Conversor.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            w_Conversor.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            w_Conversor.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            w_Conversor.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            w_Conversor.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            w_Conversor.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);

            w_Conversor.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD takes three positions, 37–39, read with GetBit at indices 2, 1 and 0
            // in that order.
            w_Conversor.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            w_Conversor.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            w_Conversor.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            w_Conversor.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The output signal is compared with the AuxOutFlagsType enum and is true only for
            // Invertida.
            w_Conversor.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            w_Conversor.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            // Nitro2_SwitchMode is two bits at 43–44, with bit 1 first.
            w_Conversor.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            w_Conversor.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            w_Conversor.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);

            w_Conversor.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            w_Conversor.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            w_Conversor.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            w_Conversor.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            w_Conversor.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            // This group stores GearChangeOut_DurationMode as two bits (51–52), while AuxOutFlags2
            // keeps a one-bit KeepActive test for its own field.
            w_Conversor.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            w_Conversor.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            w_Conversor.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            w_Conversor.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // The resolution is true only for High. Any other value writes false.
            w_Conversor.Set(55, (Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High));
            w_Conversor.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            w_Conversor.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);

            w_Conversor.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            w_Conversor.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // GearDetectionMode_New is a four-bit field at 60–63, with bit 3 at 60. Value 6
            // (binary 0110) sets 61 and 62. Values of 16 or more lose their upper bits.
            var GearDetectionMode_New = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            w_Conversor.Set(60, GearDetectionMode_New[3]);
            w_Conversor.Set(61, GearDetectionMode_New[2]);
            w_Conversor.Set(62, GearDetectionMode_New[1]);
            w_Conversor.Set(63, GearDetectionMode_New[0]);

            // The result is converted by BitMisc.FromReverseBitArray and is the only content added
            // to ret.
            var outputArray = BitMisc.FromReverseBitArray(w_Conversor);
            ret.Add(outputArray);

            return ret;
        }
    }
}
