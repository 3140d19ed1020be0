/*
 * Packs six groups of settings from Ajuste.Config into byte buffers, one private method per group,
 * for the partial Converter_171 class. Each method fills a BitArray of 32 or 64 positions. A
 * boolean takes one position, and an enum or numeric mode takes several neighbouring positions
 * written from its highest bit to its lowest. Five of the methods pass the finished array to
 * BitMisc.FromReverseBitArray and add the result to a new ByteArray. The lambda-sensor method
 * instead copies the bits straight into a four-byte array. Each method assigns nothing outside its
 * own locals, so the methods can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {
        #region [ Propriedades ]

        #endregion

        #region [ Métodos Privados ]

        /// <summary>
        /// Packs the AuxOutFlags2 settings into 64 positions and returns the bytes built from them.
        /// Every position from 0 to 63 is assigned, so adding a field means moving existing ones or
        /// widening the array.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            var retornar = new ByteArray();
            // The size must stay at 64. BitArray.Set throws ArgumentOutOfRangeException for any
            // index past the array's length, and the length decides how many bits reach
            // FromReverseBitArray.
            var flags = new BitArray(64);

            flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // Convert.ToInt16 turns the enum into its numeric value and throws OverflowException
            // outside the short range. The int[] constructor then lays that value out with index 0
            // as its least significant bit. Only the low three bits are copied, highest first, so
            // a value of 5 (binary 101) sets positions 1, 2 and 3 to true, false, true. Higher
            // bits are dropped without error, so a value of 9 is written as 1.
            var auxLambdaTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            flags.Set(1, auxLambdaTypeBits[2]);
            flags.Set(2, auxLambdaTypeBits[1]);
            flags.Set(3, auxLambdaTypeBits[0]);
            flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Two-bit fields keep the same highest-first order. A mode of 2 (binary 10) gives
            // position 6 true and position 7 false, and a value of 4 or more keeps only its low
            // two bits.
            var timeBasedOutputActivationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            flags.Set(6, timeBasedOutputActivationModeBits[1]);
            flags.Set(7, timeBasedOutputActivationModeBits[0]);

            flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            var mapOutputModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            flags.Set(12, mapOutputModeBits[1]);
            flags.Set(13, mapOutputModeBits[0]);

            flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            var nitroSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            flags.Set(18, nitroSwitchModeBits[1]);
            flags.Set(19, nitroSwitchModeBits[0]);

            flags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            flags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            flags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            flags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            flags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            flags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            flags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            flags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            flags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Wheelie_Stages_Mode closes the first 32 positions at 30 and 31. The two-bit fields
            // after it run through position 49 in the same order.
            var wheelieStagesModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            flags.Set(30, wheelieStagesModeBits[1]);
            flags.Set(31, wheelieStagesModeBits[0]);

            var lambdaClosedLoopOnCutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            flags.Set(32, lambdaClosedLoopOnCutModeBits[1]);
            flags.Set(33, lambdaClosedLoopOnCutModeBits[0]);

            flags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            var burnoutSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            flags.Set(35, burnoutSwitchModeBits[1]);
            flags.Set(36, burnoutSwitchModeBits[0]);

            var injBankAFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            flags.Set(37, injBankAFuelFlowDecQttyBits[1]);
            flags.Set(38, injBankAFuelFlowDecQttyBits[0]);

            var injBankBFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            flags.Set(39, injBankBFuelFlowDecQttyBits[1]);
            flags.Set(40, injBankBFuelFlowDecQttyBits[0]);

            var gearChangeOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            flags.Set(41, gearChangeOutModeBits[1]);
            flags.Set(42, gearChangeOutModeBits[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            var gearChangeOutResetSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            flags.Set(44, gearChangeOutResetSourceBits[1]);
            flags.Set(45, gearChangeOutResetSourceBits[0]);

            flags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            flags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            var gearChangeOutMultiOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            flags.Set(48, gearChangeOutMultiOutModeBits[1]);
            flags.Set(49, gearChangeOutMultiOutModeBits[0]);

            // Only the KeepActive member sets this position. Every other duration mode writes
            // false, so this single bit does not separate the remaining modes from each other.
            flags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            flags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            flags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            flags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type takes three positions, 54 to 56. For example, a value of 3 (binary
            // 011) writes false, true, true.
            var gearControllerStGageShifterTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            flags.Set(54, gearControllerStGageShifterTypeBits[2]);
            flags.Set(55, gearControllerStGageShifterTypeBits[1]);
            flags.Set(56, gearControllerStGageShifterTypeBits[0]);

            flags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            flags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            flags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            flags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // The array is handed to FromReverseBitArray, which decides the byte layout. Its
            // output is the only content of the returned buffer.
            retornar.Add(BitMisc.FromReverseBitArray(flags));
            return retornar;
        }

        /// <summary>
        /// Packs the sixteen Inj_Lambda_O2_Cil flags at positions 0 to 15 and the Left_Bank,
        /// Right_Bank and Exhaust flags at 16 to 18. Positions 19 to 31 are never set and stay
        /// false in every buffer.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var retornar = new ByteArray();
            var flags = new BitArray(32);

            flags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            flags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            flags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            flags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            flags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            flags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            flags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            flags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            flags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            flags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            flags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            flags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            flags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            flags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            flags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            flags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            flags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            flags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            flags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // This method skips FromReverseBitArray. BitArray.CopyTo puts position 0 in the least
            // significant bit of the first byte, so with Cil1 and Exhaust set the bytes are 0x01,
            // 0x00, 0x04, 0x00, because position 18 is bit 2 of byte 2. Count / 8 gives four bytes
            // for 32 positions. A size that is not a multiple of 8 would leave the array one byte
            // short, and CopyTo would throw.
            var _6Buffer = new byte[flags.Count / 8];
            flags.CopyTo(_6Buffer, 0);
            retornar.Add(_6Buffer);
            return retornar;
        }

        /// <summary>
        /// Packs the first wastegate group into 32 positions. Positions 16 to 19, 30 and 31 are
        /// never set and stay false in every buffer.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            var retornar = new ByteArray();
            var flags = new BitArray(32);

            flags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three positions, highest bit first, so only values 0 to 7 come through
            // intact.
            var modeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            flags.Set(1, modeBits[2]);
            flags.Set(2, modeBits[1]);
            flags.Set(3, modeBits[0]);

            flags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            flags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            flags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            flags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            flags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            flags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed each keep their low two bits, in
            // consecutive pairs from position 10 to 15, highest bit first.
            var systemPressureBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            flags.Set(10, systemPressureBits[1]);
            flags.Set(11, systemPressureBits[0]);

            var valveTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            flags.Set(12, valveTypeBits[1]);
            flags.Set(13, valveTypeBits[0]);

            var valveSpeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            flags.Set(14, valveSpeedBits[1]);
            flags.Set(15, valveSpeedBits[0]);

            // Position 20 is true only when ControlType is PID. Any other control type writes
            // false.
            flags.Set(20, Ajuste.Config.WstgtFlags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            flags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            flags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction is the widest field in this group, six positions from 23 to 28,
            // highest bit first. A value of 13 (binary 001101) writes false, false, true, true,
            // false, true. Values of 64 and above lose their upper bits.
            var controlReactionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            flags.Set(23, controlReactionBits[5]);
            flags.Set(24, controlReactionBits[4]);
            flags.Set(25, controlReactionBits[3]);
            flags.Set(26, controlReactionBits[2]);
            flags.Set(27, controlReactionBits[1]);
            flags.Set(28, controlReactionBits[0]);

            flags.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            // The bytes come from all 32 positions, including the unused ones, which are passed as
            // false.
            retornar.Add(BitMisc.FromReverseBitArray(flags));
            return retornar;
        }

        /// <summary>
        /// Uses the same positions as WstgtFlags_GetBuffer, but reads Wstgt2Flags. The two groups
        /// produce matching layouts only while every index in both methods stays the same.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            var retornar = new ByteArray();
            var flags = new BitArray(32);

            flags.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            var modeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            flags.Set(1, modeBits[2]);
            flags.Set(2, modeBits[1]);
            flags.Set(3, modeBits[0]);

            flags.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            flags.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            flags.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            flags.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            flags.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            flags.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            var systemPressureBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            flags.Set(10, systemPressureBits[1]);
            flags.Set(11, systemPressureBits[0]);

            var valveTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            flags.Set(12, valveTypeBits[1]);
            flags.Set(13, valveTypeBits[0]);

            var valveSpeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            flags.Set(14, valveSpeedBits[1]);
            flags.Set(15, valveSpeedBits[0]);

            // Wstgt2Flags.ControlType is compared with the enum declared under WstgtFlagsType, the
            // same one the first group uses. Only PID sets position 20.
            flags.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            flags.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            flags.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            var controlReactionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            flags.Set(23, controlReactionBits[5]);
            flags.Set(24, controlReactionBits[4]);
            flags.Set(25, controlReactionBits[3]);
            flags.Set(26, controlReactionBits[2]);
            flags.Set(27, controlReactionBits[1]);
            flags.Set(28, controlReactionBits[0]);

            flags.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            retornar.Add(BitMisc.FromReverseBitArray(flags));
            return retornar;
        }

        /// <summary>
        /// Packs the AuxOutFlags3 settings into 64 positions, every one assigned. It uses the same
        /// one-position booleans and highest-first mode fields as AuxOutFlags2_GetBuffer.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            var retornar = new ByteArray();
            var flags = new BitArray(64);

            flags.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            flags.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            flags.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            flags.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // The sensor type takes three positions, 4 to 6. A value of 6 (binary 110) writes
            // true, true, false, and a value of 8 or more keeps only its low three bits.
            var gearControllerSensorTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            flags.Set(4, gearControllerSensorTypeBits[2]);
            flags.Set(5, gearControllerSensorTypeBits[1]);
            flags.Set(6, gearControllerSensorTypeBits[0]);

            flags.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            flags.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            flags.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            flags.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            flags.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            flags.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            flags.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            flags.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // This and the later two-bit modes in this method (button mode, H-bridge mode, CAN
            // source, changer mode and switch mode) each keep only their low two bits.
            var wheelieCutStagesModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            flags.Set(15, wheelieCutStagesModeBits[1]);
            flags.Set(16, wheelieCutStagesModeBits[0]);

            flags.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            flags.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            flags.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            flags.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            flags.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            flags.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            flags.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            flags.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            var diffCtrlBtnModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            flags.Set(26, diffCtrlBtnModeBits[1]);
            flags.Set(27, diffCtrlBtnModeBits[0]);

            var diffCtrlHBridgeModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            flags.Set(28, diffCtrlHBridgeModeBits[1]);
            flags.Set(29, diffCtrlHBridgeModeBits[0]);

            flags.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            flags.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            flags.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            flags.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            flags.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            var twoStepCANSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            flags.Set(35, twoStepCANSourceBits[1]);
            flags.Set(36, twoStepCANSourceBits[0]);

            flags.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            flags.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            flags.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            flags.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            flags.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            flags.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            flags.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            flags.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // The changer mode at 46 and 47 comes before its six button inversions and its enable
            // flag, which fill positions 48 to 54.
            var adjustChangerModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            flags.Set(46, adjustChangerModeBits[1]);
            flags.Set(47, adjustChangerModeBits[0]);

            flags.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            flags.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            flags.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            flags.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            flags.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            flags.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            flags.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            flags.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            var pitLimitSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            flags.Set(56, pitLimitSwitchModeBits[1]);
            flags.Set(57, pitLimitSwitchModeBits[0]);

            flags.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            flags.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            flags.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            flags.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // As in AuxOutFlags2_GetBuffer, the whole 64-position array goes through
            // FromReverseBitArray, and its output is the returned buffer.
            retornar.Add(BitMisc.FromReverseBitArray(flags));
            return retornar;
        }

        /// <summary>
        /// Packs the AuxOutFlags4 settings into 64 positions, every one assigned. It writes
        /// multi-bit values in three ways: BitArray-based fields as in the other methods,
        /// BitMisc.GetBit calls with descending indices, and single positions set from an enum
        /// comparison.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            var retornar = new ByteArray();
            var flags = new BitArray(64);

            // The fast protection mode opens the buffer at positions 0 and 1, highest bit first,
            // keeping only the low two bits.
            var injLambdaFastProtModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            flags.Set(0, injLambdaFastProtModeBits[1]);
            flags.Set(1, injLambdaFastProtModeBits[0]);

            flags.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            flags.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            flags.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            flags.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            flags.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            flags.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            flags.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            flags.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);

            flags.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            flags.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            flags.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            flags.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);

            flags.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            flags.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            flags.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Position 17 is true only for the ON initialization mode. Any other value writes
            // false.
            flags.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            flags.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            flags.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);

            flags.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            flags.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            flags.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);

            flags.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // GetBit is called with index 1 before index 0, which keeps the highest-first order
            // the BitArray-based fields use. Only those two indices of GearDetection_Anl_Mode are
            // read.
            flags.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            flags.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            flags.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            flags.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            flags.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            flags.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            flags.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            flags.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            flags.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            flags.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            flags.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            flags.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            flags.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);

            // Nitro2_Mode_OLD takes three positions, 37 to 39, read with indices 2, 1 and 0 in
            // that order.
            flags.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            flags.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            flags.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            flags.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The comparison uses the Invertida member of the AuxOutFlagsType enum, not an
            // AuxOutFlags4Type enum. Only that member sets position 41.
            flags.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            flags.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            flags.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            flags.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            flags.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);

            flags.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            flags.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            flags.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);

            flags.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            flags.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            // This GearChangeOut_DurationMode belongs to AuxOutFlags4 and is written as two bits.
            // The AuxOutFlags2 property of the same name becomes a single position, 50, in that
            // group's buffer.
            flags.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            flags.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            flags.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            flags.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));

            // Position 55 is true only for the High driveshaft resolution. Every other resolution
            // writes false.
            flags.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            flags.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            flags.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            flags.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            flags.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // This is the only four-bit field in the group, filling the last positions, 60 to 63.
            // A value of 10 (binary 1010) writes true, false, true, false, and values of 16 and
            // above keep only their low four bits.
            var gearDetectionModeNewBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            flags.Set(60, gearDetectionModeNewBits[3]);
            flags.Set(61, gearDetectionModeNewBits[2]);
            flags.Set(62, gearDetectionModeNewBits[1]);
            flags.Set(63, gearDetectionModeNewBits[0]);

            // The full 64-position array goes through FromReverseBitArray, and its output is the
            // only content of the returned buffer.
            retornar.Add(BitMisc.FromReverseBitArray(flags));
            return retornar;
        }

        #endregion
    }
}
