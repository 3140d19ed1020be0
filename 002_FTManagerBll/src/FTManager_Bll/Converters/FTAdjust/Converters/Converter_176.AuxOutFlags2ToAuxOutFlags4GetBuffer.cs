/*
 * Packs several groups of boolean and small-integer settings from Ajuste.Config into byte buffers,
 * one private method per group: the two 64-bit auxiliary output groups, the lambda sensor
 * selection, two wastegate groups sharing one layout, and a third 64-bit auxiliary group. Each
 * method fills a zeroed BitArray at fixed positions and wraps the bytes in a new ByteArray,
 * reading the configuration without changing it. Multi-bit values are written most significant bit
 * first, so the lowest index of a field holds its highest bit. All methods except
 * InjLambdaSensorsFlags_GetBuffer pass their bits through BitMisc.FromReverseBitArray before
 * adding them.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        /// <summary>
        /// Encodes AuxOutFlags2 into a 64-bit layout in which every index from 0 to 63 is assigned.
        /// Each position is fixed, so moving or inserting a field shifts every later bit and
        /// changes the bytes produced.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            var baRetorno = new ByteArray();
            // Starts all 64 bits cleared, so a field that is not set stays zero.
            var bit = new BitArray(64, false);

            bit.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // The value goes through Convert.ToInt16, is widened to int and loaded into a 32-bit
            // BitArray whose index 0 is the least significant bit. Only the low three bits are
            // read, so higher bits are dropped. For example, 5 (binary 101) gives bit 1 = 1, bit 2
            // = 0 and bit 3 = 1, while 9 (binary 1001) is written as 001. A value outside the
            // Int16 range makes Convert.ToInt16 throw an OverflowException.
            var auxLambdaTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // High bit first: source bit 2 goes to the lowest target index and source bit 0 to the
            // highest.
            bit.Set(1, auxLambdaTypeBits[2]);
            bit.Set(2, auxLambdaTypeBits[1]);
            bit.Set(3, auxLambdaTypeBits[0]);

            bit.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bit.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Two-bit field at indexes 6 and 7, in the same high-bit-first order. Value 2 (binary
            // 10) sets bit 6 and clears bit 7, and a value of 4 or more keeps only its low two
            // bits.
            var timeBasedOutputActivationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bit.Set(6, timeBasedOutputActivationModeBits[1]);
            bit.Set(7, timeBasedOutputActivationModeBits[0]);

            bit.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bit.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bit.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bit.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            var mapOutputModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bit.Set(12, mapOutputModeBits[1]);
            bit.Set(13, mapOutputModeBits[0]);

            bit.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bit.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            bit.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bit.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            var nitroSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bit.Set(18, nitroSwitchModeBits[1]);
            bit.Set(19, nitroSwitchModeBits[0]);

            bit.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bit.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            bit.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bit.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bit.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bit.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            bit.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bit.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bit.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bit.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // The wheelie stage mode takes the last two bits of the first 32-bit half. The
            // remaining two-bit fields up to bit 49 follow the same pattern, each holding only the
            // low two bits of its value.
            var wheelieStagesModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bit.Set(30, wheelieStagesModeBits[1]);
            bit.Set(31, wheelieStagesModeBits[0]);

            var lambdaClosedLoopOnCutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bit.Set(32, lambdaClosedLoopOnCutModeBits[1]);
            bit.Set(33, lambdaClosedLoopOnCutModeBits[0]);

            bit.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            var burnoutSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bit.Set(35, burnoutSwitchModeBits[1]);
            bit.Set(36, burnoutSwitchModeBits[0]);

            var injBankAFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bit.Set(37, injBankAFuelFlowDecQttyBits[1]);
            bit.Set(38, injBankAFuelFlowDecQttyBits[0]);

            var injBankBFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bit.Set(39, injBankBFuelFlowDecQttyBits[1]);
            bit.Set(40, injBankBFuelFlowDecQttyBits[0]);

            var gearChangeOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bit.Set(41, gearChangeOutModeBits[1]);
            bit.Set(42, gearChangeOutModeBits[0]);

            bit.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            var gearChangeOutResetSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bit.Set(44, gearChangeOutResetSourceBits[1]);
            bit.Set(45, gearChangeOutResetSourceBits[0]);

            bit.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bit.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            var gearChangeOutMultiOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bit.Set(48, gearChangeOutMultiOutModeBits[1]);
            bit.Set(49, gearChangeOutMultiOutModeBits[0]);

            // This one-bit position is set only when the duration mode equals KeepActive. Any
            // other member of the enum writes 0 here.
            bit.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            bit.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bit.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bit.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // Three-bit shifter type at indexes 54 to 56, high bit first. Value 6 (binary 110)
            // sets 54 and 55 and clears 56.
            var gearControllerStGageShifterTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bit.Set(54, gearControllerStGageShifterTypeBits[2]);
            bit.Set(55, gearControllerStGageShifterTypeBits[1]);
            bit.Set(56, gearControllerStGageShifterTypeBits[0]);

            bit.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bit.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bit.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bit.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bit.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bit.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bit.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // The finished bits are passed to BitMisc.FromReverseBitArray rather than copied with
            // BitArray.CopyTo. The bit-to-byte order in the buffer is therefore whatever that
            // helper produces.
            var lbBits = BitMisc.FromReverseBitArray(bit);
            // The returned ByteArray holds only these bytes, since a new instance is created on
            // each call.
            baRetorno.Add(lbBits);
            return baRetorno;
        }

        /// <summary>
        /// Encodes which lambda (O2) sensors are selected. Bits 0 to 15 are cylinders 1 to 16, and
        /// bits 16 to 18 are the left bank, right bank and exhaust sensors. Unlike the other
        /// methods, it copies the BitArray directly instead of going through
        /// BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var baRetorno = new ByteArray();
            // The array is 32 bits, but only indexes 0 to 18 are assigned, so bits 19 to 31 are
            // always zero in the output.
            var oBit = new BitArray(32, false);

            oBit.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            oBit.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            oBit.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            oBit.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            oBit.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            oBit.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            oBit.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            oBit.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            oBit.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            oBit.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            oBit.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            oBit.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            oBit.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            oBit.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            oBit.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            oBit.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            oBit.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            oBit.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            oBit.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // 32 bits divided by 8 gives a 4-byte destination, exactly large enough for CopyTo. A
            // BitArray length that is not a multiple of 8 would truncate this size and make CopyTo
            // throw for lack of room.
            var btRetorno = new byte[oBit.Count / 8];
            // BitArray.CopyTo into a byte array places index 0 in the least significant bit of the
            // first byte. Cylinder 1 is therefore bit 0 of byte 0, cylinder 9 is bit 0 of byte 1,
            // and the exhaust sensor (index 18) is bit 2 of byte 2.
            oBit.CopyTo(btRetorno, 0);

            baRetorno.Add(btRetorno);

            return baRetorno;
        }

        /// <summary>
        /// Encodes WstgtFlags into 32 bits. Bits 16 to 19 and 30 to 31 are never assigned and stay
        /// zero. Wstgt2Flags_GetBuffer writes the same positions from Wstgt2Flags, so a layout
        /// change made here has to be repeated there to keep both buffers aligned.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            var baRetorno = new ByteArray();
            // All bits start cleared, so the unassigned indexes 16 to 19 and 30 to 31 are always
            // written as 0.
            var bit = new BitArray(32, false);

            bit.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Three-bit mode at indexes 1 to 3, high bit first. Mode 3 (binary 011) gives bit 1 =
            // 0, bit 2 = 1 and bit 3 = 1.
            var ctrlMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bit.Set(1, ctrlMode[2]);
            bit.Set(2, ctrlMode[1]);
            bit.Set(3, ctrlMode[0]);

            bit.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bit.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bit.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);

            bit.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bit.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bit.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // Pressure, valve type and valve speed each take two bits, at 10–11, 12–13 and 14–15.
            // Only the low two bits of each value are kept.
            var bitSystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bit.Set(10, bitSystemPressure[1]);
            bit.Set(11, bitSystemPressure[0]);

            var bitValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bit.Set(12, bitValveType[1]);
            bit.Set(13, bitValveType[0]);

            var bitValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bit.Set(14, bitValveSpeed[1]);
            bit.Set(15, bitValveSpeed[0]);

            // One bit records the control type: 1 for PID, 0 for any other member.
            bit.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bit.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bit.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction is the widest field here, six bits at indexes 23 to 28, high bit
            // first. The range 0 to 63 fits. For example, 37 (binary 100101) sets 23, 26 and 28,
            // and 64 wraps to 0.
            var bitTSControl = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bit.Set(23, bitTSControl[5]);
            bit.Set(24, bitTSControl[4]);
            bit.Set(25, bitTSControl[3]);
            bit.Set(26, bitTSControl[2]);
            bit.Set(27, bitTSControl[1]);
            bit.Set(28, bitTSControl[0]);

            bit.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            // Same conversion as the other packed groups. The 32 bits go through
            // BitMisc.FromReverseBitArray, not BitArray.CopyTo.
            var lbBits = BitMisc.FromReverseBitArray(bit);
            baRetorno.Add(lbBits);
            return baRetorno;
        }

        /// <summary>
        /// Mirror of WstgtFlags_GetBuffer for the second wastegate, with identical bit positions
        /// and widths, reading Wstgt2Flags instead. Its PID check compares against
        /// WstgtFlagsType.ControlTypeEnum, the same enum the first wastegate uses.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            var baRetorno = new ByteArray();
            var bit = new BitArray(32, false);

            bit.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            // Three-bit mode, high bit first, exactly as in the first wastegate buffer.
            var ctrlMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            bit.Set(1, ctrlMode[2]);
            bit.Set(2, ctrlMode[1]);
            bit.Set(3, ctrlMode[0]);

            bit.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            bit.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            bit.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);

            bit.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            bit.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            bit.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            var bitSystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            bit.Set(10, bitSystemPressure[1]);
            bit.Set(11, bitSystemPressure[0]);

            var bitValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            bit.Set(12, bitValveType[1]);
            bit.Set(13, bitValveType[0]);

            var bitValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            bit.Set(14, bitValveSpeed[1]);
            bit.Set(15, bitValveSpeed[0]);

            // Set only when Wstgt2Flags.ControlType is PID, which keeps bit 20 meaning the same as
            // in the first wastegate buffer.
            bit.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bit.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            bit.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // Six-bit control reaction at indexes 23 to 28. Values above 63 lose their upper bits.
            var bitControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            bit.Set(23, bitControlReaction[5]);
            bit.Set(24, bitControlReaction[4]);
            bit.Set(25, bitControlReaction[3]);
            bit.Set(26, bitControlReaction[2]);
            bit.Set(27, bitControlReaction[1]);
            bit.Set(28, bitControlReaction[0]);

            bit.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            var lbBits = BitMisc.FromReverseBitArray(bit);
            baRetorno.Add(lbBits);
            return baRetorno;
        }

        /// <summary>
        /// Encodes AuxOutFlags3 into a 64-bit layout with every index from 0 to 63 assigned. Most
        /// positions are single enable or invert switches, with a few two- or three-bit mode fields
        /// written high bit first.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            var baRetorno = new ByteArray();
            // All 64 bits start cleared before each position is assigned.
            var bit = new BitArray(64, false);

            bit.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bit.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bit.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bit.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // Three-bit sensor type at indexes 4 to 6. Value 1 sets only bit 6, and value 4 sets
            // only bit 4.
            var bitGearControllerSensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bit.Set(4, bitGearControllerSensorType[2]);
            bit.Set(5, bitGearControllerSensorType[1]);
            bit.Set(6, bitGearControllerSensorType[0]);

            bit.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bit.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bit.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bit.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bit.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bit.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bit.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bit.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Two-bit cut-stage mode at 15–16. The remaining two-bit fields in this group (button
            // mode, H-bridge mode, CAN source, changer mode, pit-limit switch mode) use the same
            // high-first layout.
            var wheelieCutStagesModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bit.Set(15, wheelieCutStagesModeBits[1]);
            bit.Set(16, wheelieCutStagesModeBits[0]);

            bit.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bit.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);

            bit.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bit.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);

            bit.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bit.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);

            bit.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bit.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);

            bit.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            var bitDiffCtrl_BtnMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bit.Set(26, bitDiffCtrl_BtnMode[1]);
            bit.Set(27, bitDiffCtrl_BtnMode[0]);

            var bitDiffCtrl_HBridgeMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bit.Set(28, bitDiffCtrl_HBridgeMode[1]);
            bit.Set(29, bitDiffCtrl_HBridgeMode[0]);

            bit.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bit.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bit.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bit.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bit.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // The CAN source keeps only its low two bits, so values 0 to 3 are representable.
            // Value 3 sets both 35 and 36.
            var bitTwoStep_CANSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bit.Set(35, bitTwoStep_CANSource[1]);
            bit.Set(36, bitTwoStep_CANSource[0]);

            bit.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bit.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bit.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bit.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bit.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bit.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bit.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);

            bit.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bit.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Two-bit mode for the adjust changer, followed by one invert bit per button (A, then
            // 1 to 5) and the enable at 54.
            var bitAdjust_Changer_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bit.Set(46, bitAdjust_Changer_Mode[1]);
            bit.Set(47, bitAdjust_Changer_Mode[0]);

            bit.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bit.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bit.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bit.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bit.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bit.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bit.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            bit.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // Two-bit switch mode at 56–57, high bit first, between the pit-limit enable and its
            // input invert.
            var bitPitLimit_SwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bit.Set(56, bitPitLimit_SwitchMode[1]);
            bit.Set(57, bitPitLimit_SwitchMode[0]);

            bit.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            bit.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bit.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bit.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bit.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            bit.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // Same conversion through BitMisc.FromReverseBitArray as the other 64-bit groups.
            var lbBits = BitMisc.FromReverseBitArray(bit);
            baRetorno.Add(lbBits);
            return baRetorno;
        }

        /// <summary>
        /// Encodes AuxOutFlags4 into a 64-bit layout with every index assigned. Some multi-bit
        /// fields are read through BitMisc.GetBit instead of a temporary BitArray, but they are
        /// still written with the highest position requested first.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            var baRetorno = new ByteArray();
            // Indexes 0 to 63 are all assigned below, so no bit relies on this initial false.
            var bit = new BitArray(64, false);

            // The fast-protection mode occupies the first two bits, high bit first. Value 1 gives
            // bit 0 = 0 and bit 1 = 1.
            var injLambdaFastProtModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bit.Set(0, injLambdaFastProtModeBits[1]);
            bit.Set(1, injLambdaFastProtModeBits[0]);

            bit.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bit.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bit.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bit.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);

            bit.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bit.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bit.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bit.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);

            bit.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bit.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bit.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bit.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);

            bit.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bit.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);

            bit.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Set only when the burnout initialization mode is ON; every other member writes 0.
            bit.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bit.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bit.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bit.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);

            bit.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bit.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);

            bit.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);

            // BitMisc.GetBit is called with position 1 and then position 0, so the field is
            // written in the same high-first order as the BitArray-based fields.
            bit.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bit.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));

            bit.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bit.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            // The mechanical fuel start mode takes bits 28 and 29, read at positions 1 and 0.
            bit.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bit.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            bit.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bit.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bit.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bit.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bit.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bit.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            bit.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);

            // Three positions (2, 1, 0) are read from Nitro2_Mode_OLD for indexes 37 to 39,
            // matching the three-bit fields written with BitArray elsewhere.
            bit.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            bit.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            bit.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            bit.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The output-signal bit is 1 only for the Invertida member of
            // AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum, an enum from a different flags type than
            // AuxOutFlags4Type.
            bit.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bit.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            bit.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            bit.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            bit.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);

            bit.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bit.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            bit.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            bit.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            bit.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);

            // Two-bit duration mode at 51–52, read at positions 1 and 0. AuxOutFlags2 separately
            // stores a one-bit KeepActive test at its bit 50.
            bit.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            bit.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));

            bit.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            bit.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));

            // One bit for driveshaft resolution: 1 for High, 0 for any other member.
            bit.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            bit.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            bit.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            bit.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            bit.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // Four-bit gear detection mode in the final indexes 60 to 63, high bit first. Value 10
            // (binary 1010) sets 60 and 62, and values above 15 keep only their low four bits.
            var bitGearDetectionMode_New = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            bit.Set(60, bitGearDetectionMode_New[3]);
            bit.Set(61, bitGearDetectionMode_New[2]);
            bit.Set(62, bitGearDetectionMode_New[1]);
            bit.Set(63, bitGearDetectionMode_New[0]);

            // Converted through BitMisc.FromReverseBitArray and wrapped in a new ByteArray, as
            // with the other packed groups.
            var lbBits = BitMisc.FromReverseBitArray(bit);
            baRetorno.Add(lbBits);
            return baRetorno;
        }
    }
}
