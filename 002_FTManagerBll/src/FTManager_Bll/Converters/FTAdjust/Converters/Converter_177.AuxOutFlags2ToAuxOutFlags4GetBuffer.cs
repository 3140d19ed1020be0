/*
 * Packs groups of settings from Ajuste.Config into binary buffers, one private method per flag
 * group, each returning a new ByteArray. Every method fills a fixed-size BitArray of 32 or 64
 * positions. A boolean takes one position. An enum or numeric field takes a run of positions,
 * written with its highest selected bit at the lowest index. Most methods then turn the bits into
 * bytes with BitMisc.FromReverseBitArray, while InjLambdaSensorsFlags_GetBuffer uses
 * BitArray.CopyTo. Each call builds its own BitArray and ByteArray, so no method needs another to
 * have run first.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {

        /// <summary>
        /// Builds the AuxOutFlags2 buffer from a 64-position BitArray. Each position from 0 to 63
        /// is assigned exactly once below, so moving a field means shifting its neighbours too.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            var bits = new BitArray(64);
            bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // Convert.ToInt16 gives the enum's numeric value, which widens to int for the int[]
            // constructor, whose element 0 is the least significant bit. For example,
            // AuxLambdaType = 5 (binary 101) gives tmp[2]=1, tmp[1]=0, tmp[0]=1, so positions 1, 2
            // and 3 become 1, 0, 1. Only the three low bits are read, so higher bits of the value
            // are dropped.
            var tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bits.Set(1, tmp[2]);
            bits.Set(2, tmp[1]);
            bits.Set(3, tmp[0]);

            bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Two-bit field, high bit first: a value of 2 puts 1 at position 6 and 0 at position
            // 7, and a value of 3 sets both.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bits.Set(6, tmp[1]);
            bits.Set(7, tmp[0]);

            bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            // Same two-bit, high-first layout as the field above, at positions 12 and 13. tmp is
            // reused for each field because every field gets a fresh BitArray.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bits.Set(12, tmp[1]);
            bits.Set(13, tmp[0]);

            bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bits.Set(18, tmp[1]);
            bits.Set(19, tmp[0]);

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

            // Wheelie_Stages_Mode occupies positions 30 and 31, the last two of the first 32
            // positions.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bits.Set(30, tmp[1]);
            bits.Set(31, tmp[0]);

            // From here the fields use positions 32 and above, which is why this group needs 64
            // positions rather than 32.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bits.Set(32, tmp[1]);
            bits.Set(33, tmp[0]);
            bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bits.Set(35, tmp[1]);
            bits.Set(36, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bits.Set(37, tmp[1]);
            bits.Set(38, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bits.Set(39, tmp[1]);
            bits.Set(40, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bits.Set(41, tmp[1]);
            bits.Set(42, tmp[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bits.Set(44, tmp[1]);
            bits.Set(45, tmp[0]);

            bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bits.Set(48, tmp[1]);
            bits.Set(49, tmp[0]);
            // Only KeepActive sets position 50. Every other member of the duration enum writes 0,
            // so the enum's remaining values cannot be told apart in this buffer.
            bits.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // Three-bit shifter type at positions 54 to 56, high bit first. For example, a value
            // of 3 (binary 011) writes 0, 1, 1.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bits.Set(54, tmp[2]);
            bits.Set(55, tmp[1]);
            bits.Set(56, tmp[0]);
            bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // The positions are handed to BitMisc.FromReverseBitArray rather than BitArray.CopyTo,
            // so the final byte and bit order is set by that helper. Moving a field between the
            // two conversion paths would move it in the output.
            var real = BitMisc.FromReverseBitArray(bits);

            // ret ends up holding the single converted entry for this flag group.
            ret.Add(real);

            return ret;
        }

        /// <summary>
        /// Builds a 32-position buffer for the lambda sensor selection. Cylinders 1 to 16 take
        /// positions 0 to 15, followed by left bank, right bank and exhaust at 16 to 18. Positions
        /// 19 to 31 are never set and stay false from construction.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            var bits = new BitArray(32);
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

            // bits.Count / 8 is 32 / 8 = 4 bytes. CopyTo fills each byte least significant bit
            // first, so position 0 is bit 0 of real[0] and position 8 is bit 0 of real[1]. With
            // only Cil1 and Exhaust true, the result is {0x01, 0x00, 0x04, 0x00}. This order
            // differs from the FromReverseBitArray path used by the other methods here.
            byte[] real = new byte[bits.Count / 8];
            bits.CopyTo(real, 0);

            ret.Add(real);

            return ret;
        }

        /// <summary>
        /// Builds the 32-position wastegate buffer. Positions 16 to 19, 30 and 31 are never
        /// assigned and keep the false value from construction.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            var bits = new BitArray(32);

            bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Three-bit Mode at positions 1 to 3, high bit first. A value of 4 (binary 100) writes
            // 1, 0, 0.
            var tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bits.Set(1, tmp[2]);
            bits.Set(2, tmp[1]);
            bits.Set(3, tmp[0]);

            bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed each take two positions, high bit first,
            // filling 10 through 15 back to back.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bits.Set(10, tmp[1]);
            bits.Set(11, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bits.Set(12, tmp[1]);
            bits.Set(13, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bits.Set(14, tmp[1]);
            bits.Set(15, tmp[0]);

            // The jump from 15 to 20 leaves positions 16 to 19 as zero. ControlType is reduced to
            // one bit: 1 only for PID and 0 for any other value.
            bits.Set(20, Ajuste.Config.WstgtFlags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // Six-bit ControlReaction at positions 23 to 28, high bit first. For example, 37
            // (binary 100101) writes 1, 0, 0, 1, 0, 1. A value above 63 loses its upper bits
            // because only tmp[0] to tmp[5] are read.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bits.Set(23, tmp[5]);
            bits.Set(24, tmp[4]);
            bits.Set(25, tmp[3]);
            bits.Set(26, tmp[2]);
            bits.Set(27, tmp[1]);
            bits.Set(28, tmp[0]);

            // ALS_En at position 29 is the last one set, so positions 30 and 31 stay zero.
            bits.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            // Converted through the same helper as the other flag groups, so the unused positions
            // become zero bits in the output.
            var real = BitMisc.FromReverseBitArray(bits);

            ret.Add(real);

            return ret;
        }

        /// <summary>
        /// Uses the same positions as WstgtFlags_GetBuffer but reads Wstgt2Flags. Any change to one
        /// layout shows up as a difference between the two buffers.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            var bits = new BitArray(32);

            bits.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            var tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            bits.Set(1, tmp[2]);
            bits.Set(2, tmp[1]);
            bits.Set(3, tmp[0]);

            bits.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            bits.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            bits.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            bits.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            bits.Set(10, tmp[1]);
            bits.Set(11, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            bits.Set(12, tmp[1]);
            bits.Set(13, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            bits.Set(14, tmp[1]);
            bits.Set(15, tmp[0]);

            // Positions 16 to 19 are skipped here as well. The PID test compares against the enum
            // declared under WstgtFlagsType, the same one used for the first wastegate.
            bits.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // Six-bit ControlReaction, high bit first at positions 23 to 28, read from the second
            // wastegate's settings.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            bits.Set(23, tmp[5]);
            bits.Set(24, tmp[4]);
            bits.Set(25, tmp[3]);
            bits.Set(26, tmp[2]);
            bits.Set(27, tmp[1]);
            bits.Set(28, tmp[0]);

            bits.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            var real = BitMisc.FromReverseBitArray(bits);

            ret.Add(real);

            return ret;
        }

        /// <summary>
        /// Builds the 64-position AuxOutFlags3 buffer. Every position from 0 to 63 is assigned
        /// once, so there are no spare positions to insert a field without shifting others.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            var bits = new BitArray(64);

            bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // Three-bit sensor type at positions 4 to 6, high bit first. A value of 2 (binary 010)
            // writes 0, 1, 0.
            var tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bits.Set(4, tmp[2]);
            bits.Set(5, tmp[1]);
            bits.Set(6, tmp[0]);

            bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Two-bit cut-stage mode at positions 15 and 16, high bit first. It straddles the
            // boundary between the second and third groups of eight positions.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bits.Set(15, tmp[1]);
            bits.Set(16, tmp[0]);

            bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode each take two positions, at 26 to 27 and
            // 28 to 29.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bits.Set(26, tmp[1]);
            bits.Set(27, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bits.Set(28, tmp[1]);
            bits.Set(29, tmp[0]);

            bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // Two-bit CAN source at positions 35 and 36. A value of 1 writes 0 then 1.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bits.Set(35, tmp[1]);
            bits.Set(36, tmp[0]);

            bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Two-bit Adjust_Changer_Mode at positions 46 and 47. It is followed by the six button
            // inversion flags and the enable flag at 48 to 54.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bits.Set(46, tmp[1]);
            bits.Set(47, tmp[0]);

            bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            bits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // Two-bit PitLimit_SwitchMode at positions 56 and 57, high bit first.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bits.Set(56, tmp[1]);
            bits.Set(57, tmp[0]);

            bits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // Same conversion as the other 64-position groups. ret receives the single converted
            // block.
            var real = BitMisc.FromReverseBitArray(bits);

            ret.Add(real);

            return ret;
        }

        /// <summary>
        /// Builds the 64-position AuxOutFlags4 buffer. Multi-bit fields are extracted two ways
        /// here, by BitArray over Convert.ToInt16 and by BitMisc.GetBit, but each writes its
        /// highest index first.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            var bits = new BitArray(64);

            // Two-bit fast-protection mode at positions 0 and 1. A value of 3 sets both, and 1
            // sets only position 1.
            var tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bits.Set(0, tmp[1]);
            bits.Set(1, tmp[0]);

            bits.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bits.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bits.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bits.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bits.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bits.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bits.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bits.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bits.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bits.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bits.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bits.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bits.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Only the ON member of Burnout_Initialization_ModeEnum sets position 17. Any other
            // value writes 0.
            bits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);

            // GetBit is called with index 1 for position 24 and index 0 for position 25. This is
            // the same high-to-low index order used by the BitArray-based fields.
            bits.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bits.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));

            bits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);

            // MechFuel_StartMode uses the same two-call pattern at positions 28 and 29.
            bits.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bits.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));

            bits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bits.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bits.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bits.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            bits.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);

            // Nitro2_Mode_OLD is written as three bits, indexes 2, 1 and 0 at positions 37, 38 and
            // 39.
            bits.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            bits.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            bits.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));

            bits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The output signal is reduced to one bit: 1 only for Invertida, compared against the
            // enum declared under AuxOutFlagsType.
            bits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);

            // Two-bit Nitro2_SwitchMode at positions 43 and 44, high index first.
            bits.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            bits.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));

            bits.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            bits.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bits.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            bits.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            bits.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            bits.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);

            // This group's GearChangeOut_DurationMode takes two positions, 51 and 52. By contrast,
            // AuxOutFlags2_GetBuffer stores its own GearChangeOut_DurationMode as a single
            // KeepActive bit at position 50.
            bits.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            bits.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));

            // CamSensorDecoderEdge takes positions 53 and 54, with index 1 written first.
            bits.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            bits.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));

            // Driveshaft resolution is one bit: 1 for High and 0 for every other value.
            bits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            bits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            bits.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            bits.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            bits.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // Four-bit GearDetectionMode_New fills the last positions, 60 to 63, high bit first.
            // For example, 6 (binary 0110) writes 0, 1, 1, 0. Values above 15 lose their upper
            // bits.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            bits.Set(60, tmp[3]);
            bits.Set(61, tmp[2]);
            bits.Set(62, tmp[1]);
            bits.Set(63, tmp[0]);

            // Converted with the same helper as the other 64-position groups and returned as the
            // only entry in ret.
            var real = BitMisc.FromReverseBitArray(bits);

            ret.Add(real);

            return ret;
        }
    }
}
