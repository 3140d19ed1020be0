/*
 * Decodes packed flag buffers into the AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags and
 * AuxOutFlags3 sections of Ajuste.Config. Each method turns its ByteArray into a BitArray, rejects
 * it with an InvalidOperationException if it holds too few bits, and then assigns properties by
 * fixed bit index. Single flags take one index. Multi-bit fields gather several adjacent indices
 * in descending order and pack them into one number, so the lowest index becomes the most
 * significant bit. The only state the methods touch is the Ajuste.Config object they overwrite,
 * and no method depends on another having run first.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from a 64-bit layout. Indices 0 to 63 are consumed in
        /// sequence with no gaps, so moving or widening one field shifts every field after it.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Indices used below refer to the order produced by BitMisc.ToReverseBitArray, not the
            // raw BitArray(byte[]) order that InjLambdaSensorsFlags_SetData uses, so the two
            // layouts cannot be compared index for index.
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any property is written, so a short buffer leaves AuxOutFlags2
            // unchanged. The limit of 64 covers the highest index read, 63.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];
            // BitArray built from bools puts element 0 in the least significant bit when copied
            // into the byte. Listing 3, 2, 1 therefore makes index 1 worth 4, index 2 worth 2 and
            // index 3 worth 1. For example, bit1 = true, bit2 = false and bit3 = true gives 4 + 0
            // + 1 = 5.
            byte[] auxLambdaType = new byte[1];
            new BitArray(new bool[] 
            {
                bitArray.Get(3),
                bitArray.Get(2),
                bitArray.Get(1),
            }).CopyTo(auxLambdaType, 0);
            // The packed byte is handed to TryParseEnum along with the property's current value as
            // the second argument, instead of being cast directly.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Util.Extensions.TryParseEnum<AuxLambdaTypeEnum>(auxLambdaType[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];
            // Two-bit fields follow the same rule, with the lower index as the high bit. Here bit6
            // = true and bit7 = false yields 2, and both set yields 3.
            byte[] timeBasedOutputActivationMode = new byte[1];
            new BitArray(new bool[] 
            {
                bitArray.Get(7),
                bitArray.Get(6),
            }).CopyTo(timeBasedOutputActivationMode, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Util.Extensions.TryParseEnum<TimeBasedOutputActivationModeEnum>(timeBasedOutputActivationMode[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];
            byte[] mapOutputMode = new byte[1];
            new BitArray(new bool[] 
            {
                bitArray.Get(13),
                bitArray.Get(12),
            }).CopyTo(mapOutputMode, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Util.Extensions.TryParseEnum<MapOutputModeEnum>(mapOutputMode[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];
            byte[] nitroSwitchMode = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(19),
                bitArray.Get(18),
            }).CopyTo(nitroSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Util.Extensions.TryParseEnum<NitroSwitchModeEnum>(nitroSwitchMode[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitArray[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitArray[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitArray[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitArray[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitArray[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitArray[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitArray[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitArray[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitArray[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitArray[29];
            byte[] wheelieStagesMode = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(31),
                bitArray.Get(30),
            }).CopyTo(wheelieStagesMode, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Util.Extensions.TryParseEnum<WheelieStagesModeEnum>(wheelieStagesMode[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            byte[] lambdaClosedLoopOnCutMode = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(33),
                bitArray.Get(32),
            }).CopyTo(lambdaClosedLoopOnCutMode, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Util.Extensions.TryParseEnum<LambdaClosedLoopCutModeEnum>(lambdaClosedLoopOnCutMode[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];
            byte[] burnoutSwitchMode = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(36),
                bitArray.Get(35),
            }).CopyTo(burnoutSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Util.Extensions.TryParseEnum<BurnoutSwitchModeEnum>(burnoutSwitchMode[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            // This field is not mapped to an enum. The two bits from indices 37 and 38 are stored
            // as a plain number from 0 to 3, and so is the matching bank B field at 39 and 40.
            byte[] injBankA_FuelFlow_DecQtty = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(38),
                bitArray.Get(37),
            }).CopyTo(injBankA_FuelFlow_DecQtty, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = injBankA_FuelFlow_DecQtty[0];
            byte[] injBankB_FuelFlow_DecQtty = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(40),
                bitArray.Get(39),
            }).CopyTo(injBankB_FuelFlow_DecQtty, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = injBankB_FuelFlow_DecQtty[0];
            byte[] gearChangeOutMode = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(42),
                bitArray.Get(41),
            }).CopyTo(gearChangeOutMode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Util.Extensions.TryParseEnum<GearChangeOutModeEnum>(gearChangeOutMode[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);
            byte[] gearChangeOutResetSource = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(45),
                bitArray.Get(44),
            }).CopyTo(gearChangeOutResetSource, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Util.Extensions.TryParseEnum<GearChangeResetSourceEnum>(gearChangeOutResetSource[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);
            byte[] gearChangeOutMultiOutMode = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(49),
                bitArray.Get(48),
            }).CopyTo(gearChangeOutMultiOutMode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Util.Extensions.TryParseEnum<GearChangeMultiOutModeEnum>(gearChangeOutMultiOutMode[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // This field skips TryParseEnum and casts 0 or 1 straight to
            // GearChangeOutDurationModeEnum, based on index 50 alone.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum)(bitArray.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitArray.Get(53);
            // This is a three-bit field where index 54 is the high bit, so the packed value ranges
            // from 0 to 7. For example, 54 = false, 55 = true and 56 = true gives 2 + 1 = 3.
            byte[] gearController_StGage_Shifter_Type = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(56),
                bitArray.Get(55),
                bitArray.Get(54),
            }).CopyTo(gearController_StGage_Shifter_Type, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Util.Extensions.TryParseEnum<StGageShifterTypeEnum>(gearController_StGage_Shifter_Type[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitArray.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitArray.Get(62);
            // Index 63 is the last bit covered by the 64-bit length check.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitArray.Get(63);
        }

        /// <summary>
        /// Fills Ajuste.Config.InjLambdaSensorsFlags with one boolean per index from 0 to 18, in
        /// plain BitArray order. This is the only method in the class that does not go through
        /// BitMisc.ToReverseBitArray.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The BitArray(byte[]) constructor maps bit 0 of the first byte to index 0 and bit 7
            // to index 7, then continues with the next byte. A first byte of 0x05 sets indices 0
            // and 2, which enables cylinders 1 and 3.
            BitArray bitArray = new BitArray(buffer.ToArray());

            // The constructor yields eight bits per byte, so this demands at least three bytes.
            // Only indices 0 to 18 are read afterwards, and indices 19 to 23 of the third byte are
            // ignored.
            if (bitArray.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitArray[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitArray[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitArray[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitArray[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitArray[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitArray[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitArray[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitArray[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitArray[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitArray[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitArray[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitArray[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitArray[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitArray[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitArray[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitArray[15];
            // The bank and exhaust flags come from the three lowest bits of the third byte, at
            // indices 16, 17 and 18.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray[18];
        }

        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from a 32-bit layout. Unlike the other two reversed
        /// layouts it has gaps: indices 16 to 19 and 29 to 31 are never read.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // As in the other methods, the length check precedes every write, so a buffer under 32
            // bits leaves WstgtFlags untouched.
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);
            // This three-bit mode uses index 1 as the high bit, so indices 1, 2 and 3 set to
            // false, true and true give the value 3 before the enum conversion.
            byte[] wastegateCtrlMode = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(3),
                bitArray.Get(2),
                bitArray.Get(1),
            }).CopyTo(wastegateCtrlMode, 0);
            Ajuste.Config.WstgtFlags.Mode = Util.Extensions.TryParseEnum<WastegateCtrlModeEnum>(wastegateCtrlMode[0], Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bitArray.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bitArray.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitArray.Get(9);
            // The system pressure, valve type and valve speed fields each take two consecutive
            // bits, at 10 and 11, 12 and 13, and 14 and 15, with the lower index as the high bit.
            byte[] systempressure = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(11),
                bitArray.Get(10),
            }).CopyTo(systempressure, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = Util.Extensions.TryParseEnum<SystemPressureEnum>(systempressure[0], Ajuste.Config.WstgtFlags.SystemPressure);
            byte[] valvetype = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(13),
                bitArray.Get(12),
            }).CopyTo(valvetype, 0);
            Ajuste.Config.WstgtFlags.ValveType = Util.Extensions.TryParseEnum<ValveTypeEnum>(valvetype[0], Ajuste.Config.WstgtFlags.ValveType);
            byte[] valveSpeed = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(15),
                bitArray.Get(14),
            }).CopyTo(valveSpeed, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = Util.Extensions.TryParseEnum<ValveSpeedEnum>(valveSpeed[0], Ajuste.Config.WstgtFlags.ValveSpeed);
            // The control type is read from index 20 and cast directly to 0 or 1 without
            // TryParseEnum. The indices in between are skipped.
            Ajuste.Config.WstgtFlags.ControlType = (ControlTypeEnum)(bitArray.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);
            // This six-bit field is packed from index 28 down to index 23, so index 23 is worth 32
            // and index 28 is worth 1. For example, 23 = true, 28 = true and the rest false gives
            // 32 + 1 = 33.
            byte[] controlreaction = new byte[1];
            new BitArray(new bool[]
            {
                bitArray.Get(28),
                bitArray.Get(27),
                bitArray.Get(26),
                bitArray.Get(25),
                bitArray.Get(24),
                bitArray.Get(23),
            }).CopyTo(controlreaction, 0);
            // The reaction value is stored as a raw number from 0 to 63 with no enum mapping.
            Ajuste.Config.WstgtFlags.ControlReaction = controlreaction[0];
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from a 64-bit layout that uses every index from 0 to
        /// 63. Multi-bit fields here go through BitMisc.BitsToInt instead of BitArray.CopyTo, but
        /// they list the bits in the same descending index order used by the other methods.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any property is assigned, so a short buffer leaves
            // AuxOutFlags3 as it was.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitArray[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitArray[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitArray[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitArray[3];
            // Three bits are taken with index 4 listed last and index 6 first, matching the
            // three-bit fields in AuxOutFlags2_SetData. The result goes through TryParseEnum
            // together with the current sensor type.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Util.Extensions.TryParseEnum<GearControllerSensorTypeEnum>(BitMisc.BitsToInt(new bool[] 
            {
                bitArray.Get(6),
                bitArray.Get(5),
                bitArray.Get(4),
            }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bitArray[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bitArray[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bitArray[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bitArray[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bitArray[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bitArray[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bitArray[14];
            // This reuses WheelieStagesModeEnum, the type AuxOutFlags2_SetData uses for
            // Wheelie_Stages_Mode, so both properties share the same set of codes.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Util.Extensions.TryParseEnum<WheelieStagesModeEnum>(BitMisc.BitsToInt(new bool[]
            {
                bitArray.Get(16),
                bitArray.Get(15),
            }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bitArray.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bitArray.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bitArray.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bitArray.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bitArray.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bitArray.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bitArray.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bitArray.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bitArray.Get(25);
            // The button mode and H-bridge mode are separate two-bit fields at indices 26 and 27
            // and at 28 and 29, converted to different enum types.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Util.Extensions.TryParseEnum<DiffCtrlButtonModeEnum>(BitMisc.BitsToInt(new bool[]
            {
                bitArray.Get(27),
                bitArray.Get(26),
            }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Util.Extensions.TryParseEnum<DiffCtrlHBridgeModeEnum>(BitMisc.BitsToInt(new bool[]
            {
                bitArray.Get(29),
                bitArray.Get(28),
            }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            // The line-lock flags run across indices 30 to 34, crossing the 32-bit mark.
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bitArray.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bitArray.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bitArray.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bitArray.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bitArray.Get(34);
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Util.Extensions.TryParseEnum<TwoStep_CANSourceEnum>(BitMisc.BitsToInt(new bool[]
            {
                bitArray.Get(36),
                bitArray.Get(35),
            }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bitArray.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bitArray.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bitArray.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bitArray.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bitArray.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bitArray.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bitArray.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bitArray.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bitArray.Get(45);
            // The adjust changer mode takes indices 46 and 47. The flags that follow, from 48 to
            // 54, are single-bit inversion and enable settings for its buttons.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Util.Extensions.TryParseEnum<AdjustChangerModeEnum>(BitMisc.BitsToInt(new bool[]
            {
                bitArray.Get(47),
                bitArray.Get(46),
            }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bitArray.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bitArray.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bitArray.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bitArray.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bitArray.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bitArray.Get(55);
            // The pit limit switch mode packs indices 56 and 57 with 56 as the high bit, then goes
            // through TryParseEnum with the current mode.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = Util.Extensions.TryParseEnum<PitLimitSwitchModeEnum>(BitMisc.BitsToInt(new bool[]
            {
                bitArray.Get(57),
                bitArray.Get(56),
            }), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bitArray.Get(62);
            // Index 63 is the final bit of the required 64.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bitArray.Get(63);
        }
    }
}
