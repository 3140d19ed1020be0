/*
 * Packs six flag groups from Ajuste.Config into fixed-width bit blocks, returning each block in a
 * new ByteArray. Each method follows the same path. It starts from an all-false BitArray of 32 or
 * 64 entries and sets each index from a boolean flag, an enum equality test, or single bits of an
 * enum's numeric value. It then turns the array into bytes. Multi-bit enum fields are laid out
 * high bit first, so a field's lowest index holds its most significant bit. The methods only read
 * Ajuste.Config and keep no state of their own, so the order in which they are called does not
 * change their results.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Builds the 64-entry AuxOutFlags2 block. Every index from 0 to 63 is assigned below, so
        /// no bit relies on the constructor's false default, and the block has no spare index left
        /// for a new flag.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray output = new ByteArray();

            BitArray flags1 = new BitArray(64, false);
            flags1.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // Convert.ToInt16 turns the enum into its numeric value, and wrapping it in a
            // one-element int array gives a 32-bit BitArray where tmp[0] is the least significant
            // bit. Only the low three bits are copied. For example, a value of 5 (binary 101)
            // writes true, false, true to indices 1, 2 and 3, and any bit above the third is
            // dropped.
            BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            flags1.Set(1, tmp[2]);
            flags1.Set(2, tmp[1]);
            flags1.Set(3, tmp[0]);

            flags1.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            flags1.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Two-bit fields follow the same high-first rule. A value of 2 (binary 10) sets index
            // 6 and clears index 7, while a value of 4 or more loses its upper bits, so 4 would be
            // written as 00.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            flags1.Set(6, tmp[1]);
            flags1.Set(7, tmp[0]);

            // The four TimeBasedOutput source enables sit in consecutive indices 8 to 11, right
            // after the two activation-mode bits.
            flags1.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            flags1.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            flags1.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            flags1.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            // Same two-bit pattern. Index 12 gets bit 1 of MapOutputMode and index 13 gets bit 0.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            flags1.Set(12, tmp[1]);
            flags1.Set(13, tmp[0]);

            flags1.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            flags1.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            flags1.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            flags1.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            flags1.Set(18, tmp[1]);
            flags1.Set(19, tmp[0]);

            flags1.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            flags1.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            // Indices 22 to 29 hold two groups of four wheelie flags in matching order: enable,
            // invert, height, yaw rate. The retard stage comes first and the cut stage second.
            flags1.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            flags1.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            flags1.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            flags1.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            flags1.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            flags1.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            flags1.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            flags1.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);


            // Wheelie_Stages_Mode fills the last two indices of the first 32.
            // LambdaClosedLoopOnCutMode continues the block from index 32.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            flags1.Set(30, tmp[1]);
            flags1.Set(31, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            flags1.Set(32, tmp[1]);
            flags1.Set(33, tmp[0]);

            flags1.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            flags1.Set(35, tmp[1]);
            flags1.Set(36, tmp[0]);

            // The two injector bank fields use identical two-bit layouts at 37–38 and 39–40, each
            // high bit first.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            flags1.Set(37, tmp[1]);
            flags1.Set(38, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            flags1.Set(39, tmp[1]);
            flags1.Set(40, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            flags1.Set(41, tmp[1]);
            flags1.Set(42, tmp[0]);

            flags1.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            flags1.Set(44, tmp[1]);
            flags1.Set(45, tmp[0]);

            flags1.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);

            flags1.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            flags1.Set(48, tmp[1]);
            flags1.Set(49, tmp[0]);

            // This enum collapses to a single bit: true only for KeepActive, false for every other
            // duration mode. AuxOutFlags4 separately carries a two-bit GearChangeOut_DurationMode
            // at indices 51 and 52.
            flags1.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            flags1.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            flags1.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            flags1.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // Three-bit shifter type at indices 54 to 56, ordered like AuxLambdaType. A value of 3
            // (binary 011) writes false, true, true.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            flags1.Set(54, tmp[2]);
            flags1.Set(55, tmp[1]);
            flags1.Set(56, tmp[0]);

            flags1.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            flags1.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            flags1.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            flags1.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            flags1.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            flags1.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            flags1.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // BitMisc.FromReverseBitArray turns the 64 entries into the bytes appended to the
            // output. The bit-to-byte layout is decided there, so moving a flag to another index
            // above changes where it lands in those bytes.
            byte[] flag = BitMisc.FromReverseBitArray(flags1);

            output.Add(flag);

            return output;
        }

        /// <summary>
        /// Builds the 32-entry InjLambdaSensorsFlags block. Indices 0 to 15 are the per-cylinder
        /// flags Cil1 to Cil16, and 16 to 18 are the left bank, right bank and exhaust flags.
        /// Indices 19 to 31 are never set, so they always stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var output = new ByteArray();

            BitArray flags2 = new BitArray(32, false);
            flags2.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            flags2.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            flags2.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            flags2.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            flags2.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            flags2.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            flags2.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            flags2.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            flags2.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            flags2.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            flags2.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            flags2.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            flags2.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            flags2.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            flags2.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            flags2.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            flags2.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            flags2.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            flags2.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Count is 32, so the buffer is exactly 4 bytes. BitArray.CopyTo into a byte array
            // places index 0 in the lowest bit of byte 0 and index 8 in the lowest bit of byte 1.
            // So with only Cil1 and Cil9 set the bytes are 0x01, 0x01, 0x00, 0x00. This is the one
            // block in the class that does not go through BitMisc.FromReverseBitArray, so its bit
            // order follows CopyTo.
            byte[] flag = new byte[flags2.Count / 8];
            flags2.CopyTo(flag, 0);

            output.Add(flag);

            return output;
        }

        /// <summary>
        /// Builds the 32-entry WstgtFlags block. Indices 16 to 19, 30 and 31 are never assigned, so
        /// they always stay false whatever the configuration holds.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            var output = new ByteArray();

            BitArray flag = new BitArray(32, false);
            flag.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits at indices 1 to 3, high bit first. A value of 6 (binary 110)
            // writes true, true, false.
            BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            flag.Set(1, tmp[2]);
            flag.Set(2, tmp[1]);
            flag.Set(3, tmp[0]);

            flag.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            flag.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            flag.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            flag.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            flag.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            flag.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed are each two-bit fields placed back to back
            // at 10–11, 12–13 and 14–15. Each field keeps only the low two bits of its value.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            flag.Set(10, tmp[1]);
            flag.Set(11, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            flag.Set(12, tmp[1]);
            flag.Set(13, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            flag.Set(14, tmp[1]);
            flag.Set(15, tmp[0]);

            // ControlType collapses to one bit: true only when it equals PID, false for any other
            // value.
            flag.Set(20, Ajuste.Config.WstgtFlags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            flag.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            flag.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction is the widest field in the class: six bits spread over indices 23 to
            // 28, high bit first. For example, 37 (binary 100101) writes true, false, false, true,
            // false, true. A value of 64 or more loses its upper bits.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            flag.Set(23, tmp[5]);
            flag.Set(24, tmp[4]);
            flag.Set(25, tmp[3]);
            flag.Set(26, tmp[2]);
            flag.Set(27, tmp[1]);
            flag.Set(28, tmp[0]);

            flag.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            // Converted through BitMisc.FromReverseBitArray like AuxOutFlags2, so both blocks
            // share one bit-to-byte layout rule.
            byte[] flags = BitMisc.FromReverseBitArray(flag);
            output.Add(flags);

            return output;
        }

        /// <summary>
        /// Builds the Wstgt2Flags block with the same indices and widths as WstgtFlags. The code is
        /// separate, so a layout change made in one method does not carry over to the other.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            var output = new ByteArray();

            BitArray flag = new BitArray(32, false);
            flag.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            // Three-bit Mode at indices 1 to 3, high bit first, as in the first wastegate block.
            BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            flag.Set(1, tmp[2]);
            flag.Set(2, tmp[1]);
            flag.Set(3, tmp[0]);

            flag.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            flag.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            flag.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            flag.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            flag.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            flag.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            flag.Set(10, tmp[1]);
            flag.Set(11, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            flag.Set(12, tmp[1]);
            flag.Set(13, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            flag.Set(14, tmp[1]);
            flag.Set(15, tmp[0]);

            // The PID test compares against WstgtFlagsType.ControlTypeEnum, the same enum the
            // first wastegate block uses, and sets the bit only for PID.
            flag.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            flag.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            flag.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // Six-bit ControlReaction at 23 to 28, high bit first. Values above 63 are truncated
            // to their low six bits, just as in WstgtFlags.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            flag.Set(23, tmp[5]);
            flag.Set(24, tmp[4]);
            flag.Set(25, tmp[3]);
            flag.Set(26, tmp[2]);
            flag.Set(27, tmp[1]);
            flag.Set(28, tmp[0]);

            flag.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            // Indices 16 to 19, 30 and 31 were left untouched, so they reach the conversion as
            // false.
            byte[] flags = BitMisc.FromReverseBitArray(flag);
            output.Add(flags);

            return output;
        }

        /// <summary>
        /// Builds the 64-entry AuxOutFlags3 block. As in AuxOutFlags2, every index from 0 to 63 is
        /// assigned, mixing single flags with two- and three-bit enum fields.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray output = new ByteArray();

            BitArray flag = new BitArray(64, false);
            flag.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            flag.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            flag.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            flag.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // GearController_SensorType uses three bits at indices 4 to 6. A value of 1 writes
            // false, false, true.
            BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            flag.Set(4, tmp[2]);
            flag.Set(5, tmp[1]);
            flag.Set(6, tmp[0]);

            flag.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            flag.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            flag.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            flag.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            flag.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);

            flag.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);

            flag.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            flag.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Wheelie_CutStages_Mode spans indices 15 and 16, so its two bits fall on either side
            // of the boundary between the first and second groups of eight indices.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            flag.Set(15, tmp[1]);
            flag.Set(16, tmp[0]);

            // Pump and RPM-based output flags come in enable/invert pairs at 17–18, 19–20 and
            // 21–22.
            flag.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            flag.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            flag.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            flag.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            flag.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            flag.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);

            flag.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            flag.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);

            flag.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are back-to-back two-bit fields at 26–27
            // and 28–29, each high bit first.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            flag.Set(26, tmp[1]);
            flag.Set(27, tmp[0]);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            flag.Set(28, tmp[1]);
            flag.Set(29, tmp[0]);

            flag.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            flag.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            flag.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            flag.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            flag.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            flag.Set(35, tmp[1]);
            flag.Set(36, tmp[0]);

            flag.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            flag.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            flag.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            flag.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            flag.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            flag.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            flag.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            flag.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);

            flag.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Adjust_Changer_Mode takes two bits at 46–47. The button inversion flags for button A
            // and buttons 1 to 5 follow at 48 to 53, and the enable flag comes last at 54.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            flag.Set(46, tmp[1]);
            flag.Set(47, tmp[0]);

            flag.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            flag.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            flag.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            flag.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            flag.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            flag.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            flag.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            flag.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // PitLimit_SwitchMode at 56–57 uses the same two-bit high-first layout.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            flag.Set(56, tmp[1]);
            flag.Set(57, tmp[0]);

            flag.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            flag.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            flag.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            flag.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            flag.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            flag.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            byte[] flags = BitMisc.FromReverseBitArray(flag);

            output.Add(flags);

            return output;
        }

        /// <summary>
        /// Builds the 64-entry AuxOutFlags4 block. All indices 0 to 63 are assigned. Some multi-bit
        /// fields are read through a temporary BitArray, and others are read with BitMisc.GetBit.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray output = new ByteArray();

            BitArray flag = new BitArray(64, false);

            // Inj_Lambda_FastProt_Mode takes the first two indices, so bit 1 of its value lands at
            // index 0 and bit 0 at index 1.
            BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            flag.Set(0, tmp[1]);
            flag.Set(1, tmp[0]);

            flag.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            flag.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            flag.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            flag.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            flag.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            flag.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            flag.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            flag.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            flag.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            flag.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            flag.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            flag.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);

            flag.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            flag.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);

            flag.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Burnout_Initialization_Mode collapses to one bit: true only when it equals ON.
            flag.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);

            flag.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            flag.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            flag.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);

            flag.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            flag.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);

            flag.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);

            // Each BitMisc.GetBit pair passes the higher position to the lower index, which keeps
            // the high-first order used by the BitArray-based fields. GearDetection_Anl_Mode
            // therefore fills 24–25 the same way a two-bit enum would.
            flag.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            flag.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));

            flag.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            flag.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);

            // MechFuel_StartMode uses the same two-position GetBit pattern at indices 28 and 29.
            flag.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            flag.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));

            flag.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);

            flag.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            flag.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            flag.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            flag.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);

            flag.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            flag.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);

            // Nitro2_Mode_OLD gets three positions: 2 at index 37, 1 at 38 and 0 at 39.
            flag.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            flag.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            flag.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));

            flag.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // Nitro2_SinalSaida is compared against the Invertida value of the AuxOutFlagsType
            // enum. Any other value writes false.
            flag.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            flag.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);

            // Nitro2_SwitchMode takes two GetBit positions at 43–44, high position first.
            flag.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            flag.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            flag.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);

            flag.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            flag.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);

            flag.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            flag.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            flag.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);

            // This two-position GearChangeOut_DurationMode is separate from the single KeepActive
            // bit written into the AuxOutFlags2 block at index 50.
            flag.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            flag.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));

            flag.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            flag.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));

            // Driveshaft_Resolution collapses to one bit: true only when it equals High.
            flag.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);

            flag.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);

            flag.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);

            flag.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);

            flag.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // GearDetectionMode_New is a four-bit field filling the last indices 60 to 63, high
            // bit first. For example, 11 (binary 1011) writes true, false, true, true, and values
            // of 16 or more lose their upper bits.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            flag.Set(60, tmp[3]);
            flag.Set(61, tmp[2]);
            flag.Set(62, tmp[1]);
            flag.Set(63, tmp[0]);

            // Converted through BitMisc.FromReverseBitArray, like the other 64-entry blocks.
            byte[] flags = BitMisc.FromReverseBitArray(flag);

            output.Add(flags);

            return output;
        }
    }
}
