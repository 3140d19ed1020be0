/*
 * Decodes packed flag buffers into the AuxOutFlags2, AuxOutFlags3, AuxOutFlags4,
 * InjLambdaSensorsFlags, WstgtFlags and TractionCtrlFlags groups of Ajuste.Config. Each SetData
 * method turns its buffer into a BitArray, rejects it with InvalidOperationException if it has
 * fewer bits than the method's minimum, and then copies fixed bit positions into properties.
 * Multi-bit fields are assembled by BitsToByte or BitMisc.BitsToInt from bits listed highest index
 * first, and most of them are turned into enums by Extensions.TryParseEnum, which also receives
 * the property's current value. Each method writes only to its own group, so the methods do not
 * depend on one another's call order.
 */
using AuxOutFlags2Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using AuxOutFlags3Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using AuxOutFlags4Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using WstgtFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using TractionCtrlFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_147 : IConverter
    {

        /// <summary>
        /// Seta os dados da associação conforme o buffer passado.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            // The buffer goes through BitMisc.ToReverseBitArray, so the indexes below refer to
            // that array's positions and not to plain BitArray positions over the raw bytes.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Sixty-four bits means at least eight bytes, which covers every index read below up
            // to 63. A shorter buffer throws before any property changes.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Single-bit flags are read as booleans straight from their positions, so moving or
            // inserting a field shifts every later index.
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // The three-bit gear sensor type is passed as bits 6, 5, 4, with the highest index
            // first, matching the argument order of BitsToByte in the other methods. The assembled
            // number is handed to TryParseEnum along with the current SensorType value.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(BitMisc.BitsToInt(new bool[] { bits[6], bits[5], bits[4] }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
            // This field in AuxOutFlags3 is typed with AuxOutFlags2Type.WheelieStagesModeEnum, the
            // same enum that AuxOutFlags2.Wheelie_Stages_Mode uses, and it is read from bits 16
            // and 15.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(BitMisc.BitsToInt(new bool[] { bits[16], bits[15] }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits[17];
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits[18];
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits[19];
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits[20];
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits[21];
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits[22];
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits[23];
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits[24];
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits[25];
            // The button mode and the H-bridge mode each take two adjacent bits, 27–26 and 29–28.
            // Each pair is given with the higher index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(BitMisc.BitsToInt(new bool[] { bits[27], bits[26] }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(BitMisc.BitsToInt(new bool[] { bits[29], bits[28] }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits[30];
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits[31];
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits[32];
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits[33];
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits[34];
            // TwoStep_CANSource is a two-bit field at positions 36 and 35, placed between the
            // line-lock flags and the AC flags.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Extensions.TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(BitMisc.BitsToInt(new bool[] { bits[36], bits[35] }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bits[37];
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits[38];
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits[39];
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits[40];
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits[41];
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits[42];
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits[43];
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits[44];
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits[45];
            // Adjust_Changer_Mode takes bits 47 and 46. The six button inversion flags and the
            // enable flag then follow at 48 through 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Extensions.TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(BitMisc.BitsToInt(new bool[] { bits[47], bits[46] }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits[48];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits[49];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits[50];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits[51];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits[52];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits[53];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits[54];
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits[55];
            // PitLimit_SwitchMode is a two-bit field at 57 and 56. It sits between PitLimit_En at
            // bit 55 and PitLimit_InvertInput at bit 58.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = Extensions.TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(BitMisc.BitsToInt(new bool[] { bits[57], bits[56] }), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits[58];
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits[59];
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits[60];
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits[61];
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits[62];
            // Bit 63 is the last position of the 64-bit layout, so this assignment is the reason
            // the minimum size is 64.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits[63];
        }

        /// <summary>
        /// Seta os dados da associação conforme o buffer passado.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // The same reversal and the same 64-bit minimum are used as for AuxOutFlags3, even
            // though only positions 0 to 9 are read here. The higher bits are ignored.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The two-bit fast protection mode is given as bits 1 and 0, with the higher index
            // first, and it occupies the start of this layout.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(BitMisc.BitsToInt(new bool[] { bits[1], bits[0] }), Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode);
            Ajuste.Config.AuxOutFlags4.GPS_En = bits[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bits[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bits[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bits[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bits[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bits[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bits[8];
            // Idle_Speed_En at bit 9 is the last field read from this buffer.
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bits[9];
        }

        /// <summary>
        /// Seta os dados da associação conforme o buffer passado.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other methods, this one builds the BitArray directly from the bytes.
            // Index 0 is therefore the least significant bit of the first byte, and index 8 is the
            // least significant bit of the second byte.
            BitArray bits = new BitArray(buffer.ToArray());
            // The minimum is 16 bits, which is two bytes, while the assignments below read indexes
            // up to 18. A BitArray indexer throws ArgumentOutOfRangeException for an index at or
            // past Count.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Indexes 0 through 15 map one-to-one to cylinders 1 through 16, in order.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bits[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bits[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bits[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bits[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bits[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bits[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bits[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bits[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bits[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bits[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bits[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bits[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bits[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bits[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bits[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bits[15];
            // Bits 16 to 18 hold the bank and exhaust sensor selections that follow the sixteen
            // per-cylinder bits.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        /// <summary>
        /// Seta os dados da associação conforme o buffer passado.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // This uses the reversed bit order with a 64-bit minimum, like AuxOutFlags3. Multi-bit
            // fields here are assembled with the local BitsToByte instead of BitMisc.BitsToInt.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            // BitsToByte makes its first argument the least significant bit. If bits 3, 2 and 1
            // are true, false and true, it returns 1 + 4 = 5, and that value goes to TryParseEnum
            // together with the current AuxLambdaType.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(BitsToByte(bits[3], bits[2], bits[1]), Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
            // Two-bit modes such as this one can only produce 0 to 3, because BitsToByte receives
            // exactly two booleans.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(BitsToByte(bits[7], bits[6]), Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(BitsToByte(bits[13], bits[12]), Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(BitsToByte(bits[19], bits[18]), Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(BitsToByte(bits[31], bits[30]), Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(BitsToByte(bits[33], bits[32]), Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(BitsToByte(bits[36], bits[35]), Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            // Both fuel-flow quantities keep the raw two-bit number, from 0 to 3, with no enum
            // parsing. Bits 37 and 39 are their most significant bits.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = BitsToByte(bits[38], bits[37]);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = BitsToByte(bits[40], bits[39]);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(BitsToByte(bits[42], bits[41]), Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits[43];
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(BitsToByte(bits[45], bits[44]), Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits[46];
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits[47];
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(BitsToByte(bits[49], bits[48]), Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // The duration mode is cast directly from one bit to 0 or 1 and is not passed through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bits[50] ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits[51];
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits[52];
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits[53];
            // The shifter type uses three bits, 56, 55 and 54. Bit 56 is the least significant, so
            // the result ranges from 0 to 7.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(BitsToByte(bits[56], bits[55], bits[54]), Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits[57];
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits[58];
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits[59];
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits[60];
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits[61];
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits[62];
            // Bit 63 closes the 64-bit layout that the size check requires.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits[63];
        }

        /// <summary>
        /// Seta os dados da associação conforme o buffer passado.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // A 32-bit minimum, four bytes, covers the highest index read here, which is 28. Bits
            // 16 to 19 and 29 to 31 are not read.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bits[0];
            // The three-bit control mode is assembled from bits 3, 2 and 1 in the same way as
            // AuxLambdaType. Bit 3 is the least significant.
            Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(BitsToByte(bits[3], bits[2], bits[1]), Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bits[4];
            Ajuste.Config.WstgtFlags.MinMAP_En = bits[5];
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits[6];
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits[7];
            Ajuste.Config.WstgtFlags.InvertOutputs = bits[8];
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits[9];
            Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum<WstgtFlagsType.SystemPressureEnum>(BitsToByte(bits[11], bits[10]), Ajuste.Config.WstgtFlags.SystemPressure);
            Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum<WstgtFlagsType.ValveTypeEnum>(BitsToByte(bits[13], bits[12]), Ajuste.Config.WstgtFlags.ValveType);
            Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(BitsToByte(bits[15], bits[14]), Ajuste.Config.WstgtFlags.ValveSpeed);
            // ControlType is cast directly from bit 20 to 0 or 1, without going through
            // TryParseEnum.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(bits[20] ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits[21];
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits[22];
            // ControlReaction is a raw six-bit number from 0 to 63. Bit 28 is its least
            // significant bit and bit 23 its most significant. For example, if only bits 23 and 28
            // are set, the value is 32 + 1 = 33.
            Ajuste.Config.WstgtFlags.ControlReaction = BitsToByte(bits[28], bits[27], bits[26], bits[25], bits[24], bits[23]);
        }

        /// <summary>
        /// Seta os dados da associação conforme o buffer passado.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            // The traction control layout requires 64 bits but reads only positions 0 to 27. The
            // three-bit and two-bit modes are built with BitMisc.BitsToInt, using the same
            // highest-index-first order.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // Activation_Mode reads bits 3, 2 and 1, and Initialization_Mode below reads bits 9
            // and 8. Both are passed to TryParseEnum along with their current values.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }), Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(BitMisc.BitsToInt(new bool[] { bits[9], bits[8] }), Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            // Selection_Mode reads bits 12, 11 and 10. The eight table input inversion flags
            // follow at 13 to 20.
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(BitMisc.BitsToInt(new bool[] { bits[12], bits[11], bits[10] }), Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            // Control_Mode takes bits 23, 22 and 21. The actuator selection flags follow at 24 to
            // 26, and the output inversion flag is at 27.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(BitMisc.BitsToInt(new bool[] { bits[23], bits[22], bits[21] }), Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }

        /// <summary>
        /// Converte a sequência de bits em um byte, sendo o primeiro bit o menos significativo.
        /// </summary>
        private static byte BitsToByte(params bool[] bits)
        {
            // A single destination byte limits the input to eight booleans. With more, CopyTo
            // would throw because the array is too small, and every caller here passes between two
            // and six.
            byte[] result = new byte[1];
            // The BitArray(bool[]) constructor keeps the argument order, and CopyTo into a byte
            // array puts element 0 in the lowest bit. The first argument therefore becomes bit
            // value 1, the second 2, the third 4, and so on.
            new BitArray(bits).CopyTo(result, 0);
            // Unused high bits stay zero, so a call with n arguments returns a value from 0 to 2^n
            // − 1. With no arguments it returns 0.
            return result[0];
        }
    }
}
