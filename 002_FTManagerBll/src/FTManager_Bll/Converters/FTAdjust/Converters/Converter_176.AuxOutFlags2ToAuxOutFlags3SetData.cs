/*
 * Unpacks flag words from ByteArray buffers into five Ajuste.Config sections: AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3. Each method writes to exactly
 * one section. Each method turns the buffer into a BitArray and checks its length, throwing
 * InvalidOperationException before any property is written when there are too few bits. It then
 * copies single bits into boolean properties and decodes runs of adjacent bits into enum or
 * integer properties. A multi-bit run is always listed highest index first, so the highest-indexed
 * bit of the run becomes the least significant bit of the decoded number. The methods share no
 * state except the Ajuste.Config object they write into.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        // 8 byte (176) AuxOutFlags2
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // The positions bits[0] to bits[63] below are those produced by
            // BitMisc.ToReverseBitArray. InjLambdaSensorsFlags_SetData uses the plain BitArray
            // constructor instead, so moving a field between the two decoders means rechecking its
            // index.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This length guard runs before any assignment, so a short buffer leaves AuxOutFlags2
            // unchanged. Bits beyond index 63 pass the check and are simply never read.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            byte[] AuxLambdaType = new byte[1];
            // The bool array lists the highest index first because BitArray.CopyTo puts element 0
            // into the least significant bit of the target byte. The value is therefore bits[3]*1
            // + bits[2]*2 + bits[1]*4. Example: bits[1]=true, bits[2]=false, bits[3]=true gives 1
            // + 4 = 5, and the range is 0 to 7.
            BitArray AuxLambdaTypeBits = new BitArray(new[] { bits[3], bits[2], bits[1] });
            AuxLambdaTypeBits.CopyTo(AuxLambdaType, 0);
            // The decoded byte is widened to int and passed to TryParseEnum, with the property's
            // current value as the second argument. The same build, CopyTo and TryParseEnum
            // sequence repeats for every enum field in this method.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)AuxLambdaType[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
            byte[] TimeBasedOutputActivationMode = new byte[1];
            // Two-bit runs follow the same rule: bits[7] is worth 1 and bits[6] is worth 2. So
            // bits[6]=true with bits[7]=false decodes to 2, and every two-bit run yields a number
            // from 0 to 3.
            BitArray TimeBasedOutputActivationModeBits = new BitArray(new[] { bits[7], bits[6] });
            TimeBasedOutputActivationModeBits.CopyTo(TimeBasedOutputActivationMode, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)TimeBasedOutputActivationMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
            byte[] MapOutputMode = new byte[1];
            BitArray MapOutputModeBits = new BitArray(new[] { bits[13], bits[12] });
            MapOutputModeBits.CopyTo(MapOutputMode, 0);
            // MapOutputMode comes from bits 12 and 13, with bits[13] as the low bit. The two bits
            // that follow it are single-bit enables.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)MapOutputMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
            byte[] NitroSwitchMode = new byte[1];
            BitArray NitroSwitchModeBits = new BitArray(new[] { bits[19], bits[18] });
            NitroSwitchModeBits.CopyTo(NitroSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)NitroSwitchMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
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
            byte[] Wheelie_Stages_Mode = new byte[1];
            BitArray Wheelie_Stages_ModeBits = new BitArray(new[] { bits[31], bits[30] });
            Wheelie_Stages_ModeBits.CopyTo(Wheelie_Stages_Mode, 0);
            // Wheelie_Stages_Mode comes from bits 30 and 31. AuxOutFlags3_SetData decodes
            // Wheelie_CutStages_Mode into this same WheelieStagesModeEnum type.
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)Wheelie_Stages_Mode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            byte[] LambdaClosedLoopOnCutMode = new byte[1];
            BitArray LambdaClosedLoopOnCutModeBits = new BitArray(new[] { bits[33], bits[32] });
            LambdaClosedLoopOnCutModeBits.CopyTo(LambdaClosedLoopOnCutMode, 0);
            // LambdaClosedLoopOnCutMode comes from bits 32 and 33, the first two bits of the
            // second four-byte half of the buffer, still with the higher index as the low bit.
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)LambdaClosedLoopOnCutMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];
            byte[] BurnoutSwitchMode = new byte[1];
            BitArray BurnoutSwitchModeBits = new BitArray(new[] { bits[36], bits[35] });
            BurnoutSwitchModeBits.CopyTo(BurnoutSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)BurnoutSwitchMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            byte[] Inj_BankA_FuelFlow_DecQtty = new byte[1];
            BitArray Inj_BankA_FuelFlow_DecQttyBits = new BitArray(new[] { bits[38], bits[37] });
            Inj_BankA_FuelFlow_DecQttyBits.CopyTo(Inj_BankA_FuelFlow_DecQtty, 0);
            // Unlike its neighbours, this value skips TryParseEnum and is stored as the raw byte,
            // so the property receives 0 to 3 directly. Example: bits[37] and bits[38] both true
            // gives 2 + 1 = 3.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = Inj_BankA_FuelFlow_DecQtty[0];
            byte[] Inj_BankB_FuelFlow_DecQtty = new byte[1];
            BitArray Inj_BankB_FuelFlow_DecQttyBits = new BitArray(new[] { bits[40], bits[39] });
            Inj_BankB_FuelFlow_DecQttyBits.CopyTo(Inj_BankB_FuelFlow_DecQtty, 0);
            // Bank B uses the same raw 0 to 3 decoding, from bits 39 and 40, with bits[40] as the
            // low bit.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = Inj_BankB_FuelFlow_DecQtty[0];
            byte[] GearChangeOut_Mode = new byte[1];
            BitArray GearChangeOut_ModeBits = new BitArray(new[] { bits[42], bits[41] });
            GearChangeOut_ModeBits.CopyTo(GearChangeOut_Mode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)GearChangeOut_Mode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits[43];
            byte[] GearChangeOut_ResetSource = new byte[1];
            BitArray GearChangeOut_ResetSourceBits = new BitArray(new[] { bits[45], bits[44] });
            GearChangeOut_ResetSourceBits.CopyTo(GearChangeOut_ResetSource, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)GearChangeOut_ResetSource[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits[46];
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits[47];
            byte[] GearChangeOut_MultiOutMode = new byte[1];
            BitArray GearChangeOut_MultiOutModeBits = new BitArray(new[] { bits[49], bits[48] });
            GearChangeOut_MultiOutModeBits.CopyTo(GearChangeOut_MultiOutMode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)GearChangeOut_MultiOutMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // This one bit chooses between two members directly: set gives KeepActive and clear
            // gives Pulse. No TryParseEnum is involved, so every bit value maps to a member.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = bits[50] ? FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits[51];
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits[52];
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits[53];
            byte[] GearController_StGage_StageLimit = new byte[1];
            // This three-bit run covers bits 54 to 56, valued bits[56]*1 + bits[55]*2 +
            // bits[54]*4, for a range of 0 to 7. The result is stored in
            // GearController_StGage_Shifter_Type through StGageShifterTypeEnum.
            BitArray GearController_StGage_StageLimitBits = new BitArray(new[] { bits[56], bits[55], bits[54] });
            GearController_StGage_StageLimitBits.CopyTo(GearController_StGage_StageLimit, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)GearController_StGage_StageLimit[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits[57];
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits[58];
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits[59];
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits[60];
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits[61];
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits[62];
            // AuxOutFlags2 ends with TransbreakPulse_InvertInput. The matching
            // TransbreakPulse_InvertOutput is read from bit 0 of AuxOutFlags3 in
            // AuxOutFlags3_SetData.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits[63];
        }

        // (177) InjLambdaSensorsFlags
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The buffer goes straight into the BitArray(byte[]) constructor, which numbers bits
            // least significant first within each byte. So bits[0] is mask 0x01 of byte 0, bits[8]
            // is mask 0x01 of byte 1, and bits[16] is mask 0x01 of byte 2.
            BitArray bits = new BitArray(buffer.ToArray());
            // Twenty-four bits means at least three bytes. A two-byte buffer yields 16 bits and
            // throws, while any bytes after the third are accepted and ignored.
            if (bits.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Example: bytes {0x05, 0x00, 0x04} set bits[0] and bits[2] in the first byte and
            // bits[18] in the third. That makes Cil1, Cil3 and Exhaust true and every other flag
            // false.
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
            // The sixteen cylinder flags fill the first two bytes, one bit each. The left-bank,
            // right-bank and exhaust flags occupy the three lowest bits of the third byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        // 4 byte (178) WstgtFlags
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // This uses the same ToReverseBitArray ordering as AuxOutFlags2_SetData.
            // Wstgt2Flags_SetData reads the identical layout into Wstgt2Flags, so an index changed
            // here must be changed there too to keep the two sections matching.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 32 bits throws before WstgtFlags is touched. Anything past index 31 is
            // ignored.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bits[0];
            byte[] Mode = new byte[1];
            // Mode is bits 1 to 3, valued bits[3]*1 + bits[2]*2 + bits[1]*4. Example: only bits[2]
            // set gives 2.
            BitArray ModeBits = new BitArray(new[] { bits[3], bits[2], bits[1] });
            ModeBits.CopyTo(Mode, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)Mode[0]).TryParseEnum<FlagsType.WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bits[4];
            Ajuste.Config.WstgtFlags.MinMAP_En = bits[5];
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits[6];
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits[7];
            Ajuste.Config.WstgtFlags.InvertOutputs = bits[8];
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits[9];
            byte[] SystemPressure = new byte[1];
            BitArray SystemPressureBits = new BitArray(new[] { bits[11], bits[10] });
            SystemPressureBits.CopyTo(SystemPressure, 0);
            // SystemPressure, ValveType and ValveSpeed each take two consecutive bits, from 10 to
            // 15, each decoding to 0 to 3 with the higher index as the low bit.
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)SystemPressure[0]).TryParseEnum<FlagsType.WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);
            byte[] ValveType = new byte[1];
            BitArray ValveTypeBits = new BitArray(new[] { bits[13], bits[12] });
            ValveTypeBits.CopyTo(ValveType, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)ValveType[0]).TryParseEnum<FlagsType.WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);
            byte[] ValveSpeed = new byte[1];
            BitArray ValveSpeedBits = new BitArray(new[] { bits[15], bits[14] });
            ValveSpeedBits.CopyTo(ValveSpeed, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)ValveSpeed[0]).TryParseEnum<FlagsType.WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);
            // Bit 20 alone selects the control type: set gives PID and clear gives Aproximacao, so
            // no enum parsing is needed.
            Ajuste.Config.WstgtFlags.ControlType = bits[20] ? FlagsType.WstgtFlagsType.ControlTypeEnum.PID : FlagsType.WstgtFlagsType.ControlTypeEnum.Aproximacao;
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits[21];
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits[22];
            byte[] ControlReaction = new byte[1];
            // This six-bit run spans bits 23 to 28, with bits[28] worth 1 up to bits[23] worth 32,
            // giving 0 to 63. All six bits fit in the single target byte. Example: bits[23] and
            // bits[28] set gives 32 + 1 = 33.
            BitArray ControlReactionBits = new BitArray(new[] { bits[28], bits[27], bits[26], bits[25], bits[24], bits[23] });
            ControlReactionBits.CopyTo(ControlReaction, 0);
            // ControlReaction is stored as the plain number without passing through TryParseEnum,
            // so every value from 0 to 63 is kept as decoded.
            Ajuste.Config.WstgtFlags.ControlReaction = ControlReaction[0];
            Ajuste.Config.WstgtFlags.ALS_En = bits[29];
        }

        // 4 byte (179) Wstgt2Flags
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            // This decoding is the same as WstgtFlags_SetData bit for bit, but it writes to
            // Wstgt2Flags. Its enums also come from WstgtFlagsType, so both wastegate sections
            // share one set of enum types.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 32 bits throws before any Wstgt2Flags property changes. Extra bits beyond
            // index 31 are ignored.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = bits[0];
            byte[] Mode = new byte[1];
            BitArray ModeBits = new BitArray(new[] { bits[3], bits[2], bits[1] });
            ModeBits.CopyTo(Mode, 0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int)Mode[0]).TryParseEnum<FlagsType.WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.Wstgt2Flags.Mode);
            Ajuste.Config.Wstgt2Flags.MinTPS_En = bits[4];
            Ajuste.Config.Wstgt2Flags.MinMAP_En = bits[5];
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bits[6];
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bits[7];
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bits[8];
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bits[9];
            byte[] SystemPressure = new byte[1];
            BitArray SystemPressureBits = new BitArray(new[] { bits[11], bits[10] });
            SystemPressureBits.CopyTo(SystemPressure, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)SystemPressure[0]).TryParseEnum<FlagsType.WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.Wstgt2Flags.SystemPressure);
            byte[] ValveType = new byte[1];
            BitArray ValveTypeBits = new BitArray(new[] { bits[13], bits[12] });
            ValveTypeBits.CopyTo(ValveType, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)ValveType[0]).TryParseEnum<FlagsType.WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.Wstgt2Flags.ValveType);
            byte[] ValveSpeed = new byte[1];
            BitArray ValveSpeedBits = new BitArray(new[] { bits[15], bits[14] });
            ValveSpeedBits.CopyTo(ValveSpeed, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)ValveSpeed[0]).TryParseEnum<FlagsType.WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.Wstgt2Flags.ValveSpeed);
            Ajuste.Config.Wstgt2Flags.ControlType = bits[20] ? FlagsType.WstgtFlagsType.ControlTypeEnum.PID : FlagsType.WstgtFlagsType.ControlTypeEnum.Aproximacao;
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bits[21];
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bits[22];
            byte[] ControlReaction = new byte[1];
            // This uses the same six-bit derivation as the first wastegate: bits[28] is the low
            // bit and bits[23] is worth 32, for a range of 0 to 63.
            BitArray ControlReactionBits = new BitArray(new[] { bits[28], bits[27], bits[26], bits[25], bits[24], bits[23] });
            ControlReactionBits.CopyTo(ControlReaction, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = ControlReaction[0];
            Ajuste.Config.Wstgt2Flags.ALS_En = bits[29];
        }

        // 8 byte (181) AuxOutFlags3
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            // This again uses ToReverseBitArray ordering. Unlike the other methods, the multi-bit
            // runs here go through BitMisc.BitsToInt instead of BitArray.CopyTo, though the bits
            // are still listed highest index first.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 64 bits throws before any AuxOutFlags3 property is assigned. Bits beyond
            // index 63 are not read.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // The sensor type runs over bits 4 to 6 and is passed to BitsToInt as bits[6],
            // bits[5], bits[4]. That is the same ordering the three-bit runs of AuxOutFlags2 use
            // with CopyTo.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[] { bits[6], bits[5], bits[4] }).TryParseEnum<FlagsType.AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
            // This is typed as AuxOutFlags2Type.WheelieStagesModeEnum, the enum
            // AuxOutFlags2.Wheelie_Stages_Mode uses, so the cut-stage mode and the stage mode
            // share one set of values.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new[] { bits[16], bits[15] }).TryParseEnum<FlagsType.AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits[17];
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits[18];
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits[19];
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits[20];
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits[21];
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits[22];
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits[23];
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits[24];
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits[25];
            // The differential button mode uses bits 26 and 27, and the H-bridge mode on the next
            // line uses bits 28 and 29. Both are two-bit runs with the higher index listed first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[] { bits[27], bits[26] }).TryParseEnum<FlagsType.AuxOutFlags3Type.DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[] { bits[29], bits[28] }).TryParseEnum<FlagsType.AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits[30];
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits[31];
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits[32];
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits[33];
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits[34];
            // TwoStep_CANSource is the two-bit run at bits 35 and 36, parsed through
            // TwoStep_CANSourceEnum with the current value as the second argument.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new[] { bits[36], bits[35] }).TryParseEnum<FlagsType.AuxOutFlags3Type.TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bits[37];
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits[38];
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits[39];
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits[40];
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits[41];
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits[42];
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits[43];
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits[44];
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits[45];
            // Adjust_Changer_Mode uses bits 46 and 47. The six button-inversion flags follow in
            // bits 48 to 53, and the enable flag comes after them in bit 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[] { bits[47], bits[46] }).TryParseEnum<FlagsType.AuxOutFlags3Type.AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits[48];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits[49];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits[50];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits[51];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits[52];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits[53];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits[54];
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits[55];
            // The pit limiter switch mode is the two-bit run at bits 56 and 57. It sits between
            // the pit limiter enable at bit 55 and its input inversion at bit 58.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[] { bits[57], bits[56] }).TryParseEnum<FlagsType.AuxOutFlags3Type.PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits[58];
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits[59];
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits[60];
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits[61];
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits[62];
            // Bit 63 is the last index the length guard covers. Eletro1_InvertOutput lives here,
            // while Eletro1_EN was read from bit 23.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits[63];
        }
    }
}
