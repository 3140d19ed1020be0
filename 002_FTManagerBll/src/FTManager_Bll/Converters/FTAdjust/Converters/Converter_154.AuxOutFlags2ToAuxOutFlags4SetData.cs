/*
 * Decodes packed flag buffers into the settings held by Ajuste.Config. Each SetData method turns a
 * ByteArray into a BitArray and checks a minimum bit count. It then writes single bits to boolean
 * properties and short runs of bits to enum or numeric properties. Four methods build their bit
 * array with BitMisc.ToReverseBitArray, while InjLambdaSensorsFlags_SetData uses the
 * BitArray(byte[]) constructor, so its indices follow .NET's least-significant-bit-first order
 * within each byte. Each method writes only its own property group (AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags, AuxOutFlags3 or AuxOutFlags4), and no method reads another
 * group.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_154 : IConverter
    {

        /// <summary>
        /// Unpacks a 64-bit AuxOutFlags2 block. Boolean flags come from single bit positions.
        /// Multi-bit fields are rebuilt by listing their bits from the highest index down, which
        /// makes the lowest index of each run the most significant bit of the value.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // The indices used below are positions in the array returned by
            // BitMisc.ToReverseBitArray, not positions in the raw bytes.
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any property is written, so a buffer with fewer than 64 bits
            // throws and leaves AuxOutFlags2 exactly as it was.
            if (ba.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = ba[0];
            var Arr = new byte[1];
            // Builds a 3-bit value from bits 1 to 3, with bit 1 as the most significant. CopyTo
            // puts tmpArr[0] (bit 3) in the lowest bit of Arr[0]. Example: bit 1 true, bit 2
            // false, bit 3 true gives 4 + 1 = 5, and the result always falls in 0 to 7.
            var tmpArr = new BitArray(new[] { ba.Get(3), ba.Get(2), ba.Get(1) });
            tmpArr.CopyTo(Arr, 0);
            // The decoded integer goes to TryParseEnum together with the property's current value,
            // and the result replaces the property.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)Arr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = ba[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = ba[5];

            var timeBasedOutputActivationModeValue = new byte[1];
            // Two-bit field with bit 6 as the high bit and bit 7 as the low bit, so the value is 0
            // to 3. Example: only bit 6 set gives 2.
            var timeBasedOutputActivationModeBits = new BitArray(new[] { ba.Get(7), ba.Get(6) });
            timeBasedOutputActivationModeBits.CopyTo(timeBasedOutputActivationModeValue, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)timeBasedOutputActivationModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = ba[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = ba[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = ba[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = ba[11];

            var mapOutputModeValue = new byte[1];
            // Same two-bit pattern on bits 12 and 13. Bit 12 is the high bit.
            var mapOutputModeBits = new BitArray(new[] { ba.Get(13), ba.Get(12) });
            mapOutputModeBits.CopyTo(mapOutputModeValue, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)mapOutputModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = ba[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = ba[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = ba[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = ba[17];

            var nitroSwitchModeValue = new byte[1];
            // Two-bit nitro switch mode from bits 18 (high) and 19 (low).
            var nitroSwitchModeBits = new BitArray(new[] { ba.Get(19), ba.Get(18) });
            nitroSwitchModeBits.CopyTo(nitroSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitroSwitchModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = ba[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = ba[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = ba[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = ba[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = ba[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = ba[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = ba[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = ba[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = ba[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = ba[29];
            var wheelieStagesModeValue = new byte[1];
            // Bit 30 is the high bit and bit 31 the low bit. This is the last field taken from the
            // first 32 positions.
            var wheelieStagesModeBits = new BitArray(new[] { ba.Get(31), ba.Get(30) });
            wheelieStagesModeBits.CopyTo(wheelieStagesModeValue, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)wheelieStagesModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            var lambdaClosedLoopOnCutModeValue = new byte[1];
            // Two-bit field from bits 32 (high) and 33 (low). Unlike the fields around it, it has
            // a blank line only after it.
            var lambdaClosedLoopOnCutModeBits = new BitArray(new[] { ba.Get(33), ba.Get(32) });
            lambdaClosedLoopOnCutModeBits.CopyTo(lambdaClosedLoopOnCutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lambdaClosedLoopOnCutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = ba[34];

            var burnoutSwitchModeValue = new byte[1];
            var burnoutSwitchModeBits = new BitArray(new[] { ba.Get(36), ba.Get(35) });
            burnoutSwitchModeBits.CopyTo(burnoutSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnoutSwitchModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            var injBankAFuelFlowDecQttyValue = new byte[1];
            // Decoded with the same two-bit pattern, but the 0 to 3 result is stored as a plain
            // number without TryParseEnum.
            var injBankAFuelFlowDecQttyBits = new BitArray(new[] { ba.Get(38), ba.Get(37) });
            injBankAFuelFlowDecQttyBits.CopyTo(injBankAFuelFlowDecQttyValue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = injBankAFuelFlowDecQttyValue[0];
            var injBankBFuelFlowDecQttyValue = new byte[1];
            // Bank B uses the next pair, bits 39 (high) and 40 (low), and is also stored as a raw
            // 0 to 3 value.
            var injBankBFuelFlowDecQttyBits = new BitArray(new[] { ba.Get(40), ba.Get(39) });
            injBankBFuelFlowDecQttyBits.CopyTo(injBankBFuelFlowDecQttyValue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = injBankBFuelFlowDecQttyValue[0];

            var gearChangeOutModeValue = new byte[1];
            var gearChangeOutModeBits = new BitArray(new[] { ba.Get(42), ba.Get(41) });
            gearChangeOutModeBits.CopyTo(gearChangeOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangeOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // From here on the method reads bits with Get instead of the indexer. On a BitArray
            // both return the same bit.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = ba.Get(43);
            var gearChangeOutResetSourceValue = new byte[1];
            var gearChangeOutResetSourceBits = new BitArray(new[] { ba.Get(45), ba.Get(44) });
            gearChangeOutResetSourceBits.CopyTo(gearChangeOutResetSourceValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangeOutResetSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = ba.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = ba.Get(47);
            var gearChangeOutMultiOutModeValue = new byte[1];
            var gearChangeOutMultiOutModeBits = new BitArray(new[] { ba.Get(49), ba.Get(48) });
            gearChangeOutMultiOutModeBits.CopyTo(gearChangeOutMultiOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)gearChangeOutMultiOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // A single bit picks between two enum values: set means KeepActive, clear means Pulse.
            // No TryParseEnum call is involved.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = ba.Get(50)
                ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive
                : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = ba.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = ba.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = ba.Get(53);
            var gearControllerStGageShifterTypeValue = new byte[1];
            // Three-bit shifter type from bits 54 to 56, with bit 54 as the high bit. Example:
            // bits 54 and 56 set gives 4 + 1 = 5.
            var gearControllerStGageShifterTypeBits = new BitArray(new[] { ba.Get(56), ba.Get(55), ba.Get(54) });
            gearControllerStGageShifterTypeBits.CopyTo(gearControllerStGageShifterTypeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)gearControllerStGageShifterTypeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = ba.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = ba.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = ba.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = ba.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = ba.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = ba.Get(62);
            // Bit 63 is the last position allowed by the 64-bit length check.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = ba.Get(63);
        }

        /// <summary>
        /// Maps single bits to per-cylinder and per-bank lambda sensor flags, with no multi-bit
        /// fields. The buffer bytes are taken in their natural order.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The BitArray(byte[]) constructor puts the least significant bit of byte 0 at index 0
            // and that of byte 1 at index 8. Example: a first byte of 0x05 sets Cil1 and Cil3.
            var ba = new BitArray(buffer.ToArray());
            // Each byte contributes 8 bits, so fewer than three bytes throws before any flag is
            // written.
            if (ba.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = ba[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = ba[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = ba[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = ba[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = ba[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = ba[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = ba[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = ba[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = ba[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = ba[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = ba[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = ba[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = ba[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = ba[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = ba[14];
            // Bits 0 to 15 map one-to-one onto cylinders 1 to 16, so cylinder n reads index n - 1.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = ba[15];
            // Bits 16 to 18 hold the left bank, right bank and exhaust sensor flags, in that
            // order.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = ba[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = ba[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = ba[18];
        }

        /// <summary>
        /// Unpacks the 32-bit waste-gate flag block. It mixes booleans, two-bit enums, one bit
        /// chosen between two enum values and a 6-bit number.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 32 bits throws before any WstgtFlags property changes.
            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = ba.Get(0);
            var Arr = new byte[1];
            // Three-bit mode from bits 1 (high) to 3 (low), range 0 to 7, decoded the same way as
            // the AuxLambdaType field.
            var tmpArr = new BitArray(new[] { ba.Get(3), ba.Get(2), ba.Get(1) });
            tmpArr.CopyTo(Arr, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)Arr[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = ba.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = ba.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = ba.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = ba.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = ba.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = ba.Get(9);

            var systemPressureValue = new byte[1];
            // Bits 10 and 11 form the system pressure value, with bit 10 as the high bit.
            var systemPressureBits = new BitArray(new[] { ba.Get(11), ba.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressureValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

            var valveTypeValue = new byte[1];
            // Bits 12 (high) and 13 (low) select the valve type.
            var valveTypeBits = new BitArray(new[] { ba.Get(13), ba.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)valveTypeValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

            var valveSpeedValue = new byte[1];
            // Bits 14 (high) and 15 (low) select the valve speed.
            var valveSpeedBits = new BitArray(new[] { ba.Get(15), ba.Get(14) });
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeedValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            // Bit 20 alone chooses the control type: set means PID, clear means Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = ba.Get(20) ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = ba.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = ba.Get(22);

            var controlReactionValue = new byte[1];
            // Six-bit value from bits 23 to 28, with bit 23 as the most significant and bit 28 as
            // the least. Example: bits 23 and 28 set gives 32 + 1 = 33. The result is always 0 to
            // 63, so it fits the single byte used by CopyTo.
            var controlReactionBits = new BitArray(new[] { ba.Get(28), ba.Get(27), ba.Get(26), ba.Get(25), ba.Get(24), ba.Get(23) });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            // Stored as the raw 0 to 63 number, with no enum parsing.
            Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0];
        }

        /// <summary>
        /// Unpacks the 64-bit AuxOutFlags3 block. Its multi-bit fields go through BitMisc.BitsToInt
        /// instead of the BitArray.CopyTo pattern.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 64 bits throws before any AuxOutFlags3 property is written.
            if (ba.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = ba[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = ba[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = ba[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = ba[3];

            // The bits are passed high index first (6, 5, 4), the same order the CopyTo blocks
            // use. As there, the current property value goes to TryParseEnum with the integer.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[] { ba.Get(6), ba.Get(5), ba.Get(4) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = ba[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = ba[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = ba[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = ba[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = ba[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = ba[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = ba[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = ba[14];

            // Two-bit cut-stage mode from bits 15 and 16, listed 16 then 15.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new[] { ba.Get(16), ba.Get(15) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = ba.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = ba.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = ba.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = ba.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = ba.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = ba.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = ba.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = ba.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = ba.Get(25);

            // Button mode and H-bridge mode come from the adjacent pairs 26–27 and 28–29, each
            // listed highest index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[] { ba.Get(27), ba.Get(26) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[] { ba.Get(29), ba.Get(28) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            Ajuste.Config.AuxOutFlags3.LineLock_EN = ba.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = ba.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = ba.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = ba.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = ba.Get(34);

            // The two-step CAN source comes from bits 35 and 36, listed 36 then 35.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new[] { ba.Get(36), ba.Get(35) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = ba.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = ba.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = ba.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = ba.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = ba.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = ba.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = ba.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = ba.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = ba.Get(45);

            // Adjust changer mode from bits 46 and 47. The six button-invert flags and the enable
            // flag take the next seven positions, 48 to 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[] { ba.Get(47), ba.Get(46) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = ba.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = ba.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = ba.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = ba.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = ba.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = ba.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = ba.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = ba.Get(55);

            // Pit limit switch mode from bits 56 and 57, listed 57 then 56.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[] { ba.Get(57), ba.Get(56) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = ba.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = ba.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = ba.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = ba.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = ba.Get(62);
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = ba.Get(63);
        }

        /// <summary>
        /// Unpacks the AuxOutFlags4 block. Its enum fields use the generic TryParseEnum&lt;T&gt;()
        /// overload, which gets no current value.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 64 bits throws before any AuxOutFlags4 property changes.
            if (ba.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit field from bits 0 and 1, listed 1 then 0 as in the other BitsToInt calls,
            // then converted with the enum type named in the type argument.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new[] { ba.Get(1), ba.Get(0) }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            Ajuste.Config.AuxOutFlags4.GPS_En = ba[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = ba[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = ba[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = ba[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = ba[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = ba[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = ba[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = ba[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = ba[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = ba[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = ba[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = ba[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = ba[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = ba[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = ba[16];
            // Bit 17 alone picks the burnout initialization mode: set means ON, clear means OFF.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = ba[17] ? AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON : AuxOutFlags4Type.Burnout_Initialization_ModeEnum.OFF;
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = ba[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = ba[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = ba[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = ba[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = ba[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = ba[23];
            // Analog gear detection mode comes from bits 24 and 25, passed as 25 then 24.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new[] { ba.Get(25), ba.Get(24) }).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = ba[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = ba[27];
            // Mechanical fuel start mode comes from bits 28 and 29, passed as 29 then 28, and is
            // parsed into MechFuel_StartModeEnum.
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new[] { ba.Get(29), ba.Get(28) }).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = ba[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = ba[31];
            // Bit 32 is the highest position this method reads.
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = ba[32];
        }
    }
}
