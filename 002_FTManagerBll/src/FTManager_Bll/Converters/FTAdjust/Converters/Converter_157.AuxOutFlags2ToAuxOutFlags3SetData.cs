/*
 * Decodes packed flag buffers into four sections of Ajuste.Config: AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags and AuxOutFlags3. Each private method turns its ByteArray into
 * a BitArray and throws if there are too few bits, before writing any property. It then walks
 * fixed bit positions, copying single bits into boolean properties and combining runs of two,
 * three or six bits into small integers. Most of those integers become enum values through
 * TryParseEnum, while a few are stored as raw numbers or cast directly. The methods share no state
 * other than Ajuste.Config and do not depend on each other's call order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157 : IConverter
    {
        /// <summary>
        /// Reads the bits produced by BitMisc.ToReverseBitArray, and every position from 0 to 63
        /// feeds exactly one field. Each multi-bit field lists its source bits from highest index
        /// to lowest, because BitArray.CopyTo writes element 0 into the least significant bit of
        /// the target byte. Within a field, the lower bit position is therefore the more
        /// significant bit.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any assignment, so a buffer with fewer than 64 bits
            // throws and leaves every AuxOutFlags2 property unchanged. Bits beyond position 63 are
            // ignored.
            if (bits.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // BYTE1
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            // Bits 1 to 3 form a three-bit value, with bit 1 as the most significant. For example,
            // bits 1, 2 and 3 equal to 0, 1 and 1 give bool[]{true, true, false}, which CopyTo
            // turns into 1 + 2 = 3. The fresh zeroed byte keeps the result in the range 0 to 7.
            byte[] bytes = new byte[1];
            System.Collections.BitArray bitArray = new System.Collections.BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            bitArray.CopyTo(bytes, 0);
            // TryParseEnum receives the decoded integer and the property's current value, and its
            // result is assigned back to the same property.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
            bytes = new byte[1];
            // Two-bit field from bits 6 and 7, with bit 6 as the high bit. Its range is 0 to 3:
            // bit 6 alone gives 2, and bit 7 alone gives 1.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(7), bits.Get(6) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            // BYTE2
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
            bytes = new byte[1];
            // MapOutputMode uses bits 12 and 13, with bit 12 as the high bit. This places it
            // between the single-bit flags at positions 11 and 14.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(13), bits.Get(12) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            // BYTE3
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
            bytes = new byte[1];
            // NitroSwitchMode is a two-bit value from bits 18 and 19, with bit 18 as the more
            // significant bit.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(19), bits.Get(18) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];

            // BYTE4
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];
            bytes = new byte[1];
            // Wheelie_Stages_Mode uses the top two bits of this group, 30 and 31, with bit 30 as
            // the high bit.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(31), bits.Get(30) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            // BYTE5
            bytes = new byte[1];
            // LambdaClosedLoopOnCutMode is a two-bit value from bits 32 and 33, with bit 32 as the
            // high bit.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(33), bits.Get(32) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];
            bytes = new byte[1];
            // BurnoutSwitchMode is decoded from bits 35 and 36 into the range 0 to 3 before the
            // enum conversion.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(36), bits.Get(35) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            bytes = new byte[1];
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(38), bits.Get(37) });
            bitArray.CopyTo(bytes, 0);
            // Stored as the raw byte with no enum conversion, so the value is always 0 to 3. For
            // example, bit 37 set alone yields 2, and both bits 37 and 38 set yield 3.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = bytes[0];

            // BYTE6
            bytes = new byte[1];
            // Bank B's quantity comes from bits 39 and 40, with bit 39 as the high bit. Like bank
            // A, it is stored raw in the range 0 to 3.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(40), bits.Get(39) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = bytes[0];
            bytes = new byte[1];
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(42), bits.Get(41) });
            bitArray.CopyTo(bytes, 0);
            // GearChangeOut_Mode is a two-bit value from bits 41 and 42.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);
            bytes = new byte[1];
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(45), bits.Get(44) });
            bitArray.CopyTo(bytes, 0);
            // GearChangeOut_ResetSource is decoded from bits 44 and 45, with bit 44 as the more
            // significant bit.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

            // BYTE7
            bytes = new byte[1];
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(49), bits.Get(48) });
            bitArray.CopyTo(bytes, 0);
            // GearChangeOut_MultiOutMode is a two-bit value from bits 48 and 49.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // Cast directly instead of going through TryParseEnum, so the stored value is enum
            // value 1 when bit 50 is set and 0 otherwise. No other number can reach this property.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bits.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);
            bytes = new byte[1];
            // Three-bit shifter type from bits 54 to 56, with bit 54 as the most significant bit.
            // Bit 56 alone gives 1, bit 54 alone gives 4, and all three together give 7.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(56), bits.Get(55),bits.Get(54) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)bytes[0]).TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);

            // BYTE8
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            // Bits 58 to 63 are the last single-bit flags. Position 63 is the highest position the
            // length check guarantees.
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }

        /// <summary>
        /// Uses the plain BitArray constructor, not BitMisc.ToReverseBitArray. Bit i is therefore
        /// bit i % 8 of byte i / 8, counted from the least significant bit. For example, cylinder
        /// 9's flag is bit 0 of the second byte, and the left-bank flag is bit 0 of the third byte.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = new System.Collections.BitArray(buffer.ToArray());
            // The 24-bit minimum covers three bytes: one flag per cylinder 1..16, then the bank
            // and exhaust flags in bits 16..18.
            if (bits.Count < 24)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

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
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            // Positions 19 to 23 pass the length check but are not read.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        /// <summary>
        /// Requires at least 32 bits from BitMisc.ToReverseBitArray and decodes multi-bit fields
        /// with the same highest-index-first CopyTo pattern as AuxOutFlags2_SetData. Positions 16
        /// to 19 and 29 to 31 are not read, and the check throws before any WstgtFlags property
        /// changes.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);
            byte[] bytes = new byte[1];
            // Mode is a three-bit value from bits 1 to 3, with bit 1 as the high bit. Bits 1 and 3
            // set give 4 + 1 = 5.
            System.Collections.BitArray bitArray = new System.Collections.BitArray(new bool[] {bits.Get(3), bits.Get(2), bits.Get(1) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)bytes[0]).TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);
            bytes = new byte[1];
            // SystemPressure, ValveType and ValveSpeed each take a consecutive pair of bits
            // (10–11, 12–13 and 14–15). In each pair the lower position is the high bit, so every
            // value is 0 to 3 before TryParseEnum.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(11), bits.Get(10) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)bytes[0]).TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);
            bytes = new byte[1];
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(13), bits.Get(12) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)bytes[0]).TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);
            bytes = new byte[1];
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(15), bits.Get(14) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)bytes[0]).TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);
            // Cast directly from bit 20, so ControlType can only be enum value 0 or 1.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);
            bytes = new byte[1];
            // Six-bit number from bits 23 to 28, with bit 23 as the most significant bit, stored
            // raw in the range 0 to 63. For example, bits 23 and 28 set give 32 + 1 = 33, and bit
            // 27 alone gives 2.
            bitArray = new System.Collections.BitArray(new bool[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24),bits.Get(23) });
            bitArray.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = bytes[0];
        }

        /// <summary>
        /// Uses the same 64-bit source as AuxOutFlags2_SetData, and every position from 0 to 63
        /// feeds one field. Multi-bit fields are built by BitMisc.BitsToInt, which is given the
        /// source bits in the same highest-index-first order that the CopyTo decoders use.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check precedes all writes, so a buffer shorter than 64 bits throws and leaves
            // AuxOutFlags3 untouched.
            if (bits.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // The sensor type is a three-bit field from bits 4 to 6, listed as 6, 5, 4.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new bool[] {bits[6], bits[5], bits[4] }).TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
            // Parsed with AuxOutFlags2Type.WheelieStagesModeEnum, the same enum that
            // AuxOutFlags2_SetData uses for Wheelie_Stages_Mode. The two bits come from positions
            // 15 and 16.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new bool[] { bits[16], bits[15]}).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);
            // DiffCtrl_BtnMode uses bits 26 and 27, and DiffCtrl_HBridgeMode on the next line uses
            // bits 28 and 29. Both list the higher position first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new bool[] { bits.Get(27), bits.Get(26) }).TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new bool[] { bits.Get(29), bits.Get(28) }).TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34); 
            // TwoStep_CANSource comes from bits 35 and 36, sitting between the line-lock flags and
            // the AC flags.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new bool[] { bits.Get(36), bits.Get(35) }).TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);
            // Adjust_Changer_Mode takes bits 46 and 47. The button-inversion flags for buttons A
            // and 1 to 5 follow in bits 48 to 53.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(47), bits.Get(46) }).TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);
            // PitLimit_SwitchMode is a two-bit value from bits 56 and 57.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new bool[] { bits.Get(57), bits.Get(56) }).TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
            // Bit 63 is the last position guaranteed by the length check and completes the 64-bit
            // layout.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
        }

    }
}
