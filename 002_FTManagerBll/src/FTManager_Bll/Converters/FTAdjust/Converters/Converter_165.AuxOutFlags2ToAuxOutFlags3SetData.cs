/*
 * Unpacks packed flag words from byte buffers into the boolean, enum and small-integer properties
 * of Ajuste.Config, with one private decoder per flags group. Each decoder turns the ByteArray
 * into a bit sequence and checks that it is long enough. Only then does it assign properties bit
 * by bit, so a short buffer throws before anything is written. Most multi-bit fields are rebuilt
 * by listing their bits highest index first into a new BitArray and copying it into one byte,
 * which makes the lowest index the most significant bit of the value. Each decoder writes only its
 * own subsection of Ajuste.Config.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        /// <summary>
        /// Decodes a 64-entry flag word into AuxOutFlags2. The bits come from
        /// BitMisc.ToReverseBitArray rather than straight from the bytes, so every index below
        /// refers to that converted sequence and not to BitArray's native least-significant-first
        /// layout per byte.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var lsb = global::FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Indices up to 63 are read below. Fewer than 64 entries throws
            // InvalidOperationException before any property is touched, leaving AuxOutFlags2 as it
            // was.
            if (lsb.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = lsb[0];

            // Three-bit field in entries 1 to 3, with entry 1 as the most significant bit.
            // BitArray(bool[]) puts the first element at bit 0, and CopyTo packs that into the low
            // bits of one byte. Example: entries 1,2,3 = true,false,true gives {true,false,true},
            // i.e. 1 + 4 = 5; entries 1,2,3 = false,false,true gives 1.
            var ba = new global::System.Collections.BitArray(new[] { lsb.Get(3), lsb.Get(2), lsb.Get(1) });
            var valor = new byte[1];
            ba.CopyTo(valor, 0);
            // The decoded number (0 to 7) goes through the TryParseEnum extension, with the
            // property's current value handed in as the second argument.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)valor[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = lsb[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = lsb[5];

            // Two-bit field with entry 6 high and entry 7 low, so the value is 0 to 3. For
            // example, entry 6 set and entry 7 clear gives 2. The same reversed-pair pattern
            // repeats for every two-bit field below.
            var ba0 = new global::System.Collections.BitArray(new[] { lsb.Get(7), lsb.Get(6) });
            var valor0 = new byte[1];
            ba0.CopyTo(valor0, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)valor0[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = lsb[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = lsb[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = lsb[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = lsb[11];

            var ba1 = new global::System.Collections.BitArray(new[] { lsb.Get(13), lsb.Get(12) });
            var valor1 = new byte[1];
            ba1.CopyTo(valor1, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)valor1[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = lsb[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = lsb[15];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = lsb[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = lsb[17];

            var ba2 = new global::System.Collections.BitArray(new[] { lsb.Get(19), lsb.Get(18) });
            var valor2 = new byte[1];
            ba2.CopyTo(valor2, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)valor2[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = lsb[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = lsb[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = lsb[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = lsb[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = lsb[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = lsb[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = lsb[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = lsb[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = lsb[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = lsb[29];

            var ba3 = new global::System.Collections.BitArray(new[] { lsb.Get(31), lsb.Get(30) });
            var valor3 = new byte[1];
            ba3.CopyTo(valor3, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)valor3[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            var ba4 = new global::System.Collections.BitArray(new[] { lsb.Get(33), lsb.Get(32) });
            var valor4 = new byte[1];
            ba4.CopyTo(valor4, 0);
            // Entries 32 and 33 form this pair. From here on, the indices run into the second half
            // of the 64-entry sequence that the length check guarantees.
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)valor4[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = lsb[34];

            var ba6 = new global::System.Collections.BitArray(new[] { lsb.Get(36), lsb.Get(35) });
            var valor6 = new byte[1];
            ba6.CopyTo(valor6, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)valor6[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            var ba7 = new global::System.Collections.BitArray(new[] { lsb.Get(38), lsb.Get(37) });
            var valor7 = new byte[1];
            ba7.CopyTo(valor7, 0);
            // Unlike the enum fields, this two-bit value is assigned as the raw byte 0 to 3 with
            // no enum conversion.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = valor7[0];

            var ba8 = new global::System.Collections.BitArray(new[] { lsb.Get(40), lsb.Get(39) });
            var valor8 = new byte[1];
            ba8.CopyTo(valor8, 0);
            // Same raw 0 to 3 layout as Bank A, taken from entries 39 (high) and 40 (low).
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = valor8[0];

            var ba9 = new global::System.Collections.BitArray(new[] { lsb.Get(42), lsb.Get(41) });
            var valor9 = new byte[1];
            ba9.CopyTo(valor9, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)valor9[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = lsb.Get(43);

            var ba10 = new System.Collections.BitArray(new[] { lsb.Get(45), lsb.Get(44) });
            var valor10 = new byte[1];
            ba10.CopyTo(valor10, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)valor10[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = lsb.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = lsb.Get(47);

            var ba11 = new global::System.Collections.BitArray(new[] { lsb.Get(49), lsb.Get(48) });
            var valor11 = new byte[1];
            ba11.CopyTo(valor11, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)valor11[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // Single-bit mode cast straight to the enum as 0 or 1, instead of going through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum)(lsb.Get(50) ? 1 : 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = lsb.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = lsb.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = lsb.Get(53);

            // Three-bit shifter type from entries 54 to 56, with entry 54 most significant, giving
            // 0 to 7. For example, entries 54,55,56 = false,true,true gives 2 + 1 = 3.
            var ba13 = new global::System.Collections.BitArray(new[] { lsb.Get(56), lsb.Get(55), lsb.Get(54) });
            var valor13 = new byte[1];
            ba13.CopyTo(valor13, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)valor13[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = lsb.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = lsb.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = lsb.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = lsb.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = lsb.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = lsb.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = lsb.Get(63);
        }

        /// <summary>
        /// Decodes the per-cylinder and bank lambda sensor selections. This decoder builds its
        /// BitArray directly from the bytes with no reversal, so entry n is bit n % 8 of byte n /
        /// 8, counting from the least significant bit.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            var ba = new global::System.Collections.BitArray(buffer.ToArray());
            // BitArray(byte[]) holds eight entries per byte, so this check demands at least three
            // bytes. Fewer throws before any sensor flag is written.
            if (ba.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Example: bytes {0x05, 0x00, 0x01} set entries 0, 2 and 16, so Cil1, Cil3 and
            // Left_Bank become true and every other flag assigned here becomes false.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = ba[ 0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = ba[ 1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = ba[ 2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = ba[ 3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = ba[ 4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = ba[ 5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = ba[ 6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = ba[ 7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = ba[ 8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = ba[ 9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = ba[ 10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = ba[ 11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = ba[ 12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = ba[ 13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = ba[ 14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = ba[ 15];
            // Entries 16 to 18 sit in the third byte, after the sixteen cylinder flags held in the
            // first two bytes.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = ba[ 16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = ba[ 17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = ba[ 18];
        }

        /// <summary>
        /// Decodes the wastegate control flag word into WstgtFlags, using the same converted bit
        /// order as the AuxOutFlags decoders.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var lsb = global::FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only 32 entries are required here because the highest index read is 29.
            if (lsb.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = lsb.Get(0);

            // Three-bit control mode with entry 1 most significant, value 0 to 7. For example,
            // entries 1,2,3 = false,true,false gives 2.
            var ba1 = new global::System.Collections.BitArray(new[] { lsb.Get(3), lsb.Get(2), lsb.Get(1) });
            var valor1 = new byte[1];
            ba1.CopyTo(valor1, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)valor1[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = lsb.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = lsb.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = lsb.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = lsb.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = lsb.Get(8);

            Ajuste.Config.WstgtFlags.ProgressiveOut_En = lsb.Get(9);

            var ba4 = new global::System.Collections.BitArray(new[] { lsb.Get(11), lsb.Get(10) });
            var valor4 = new byte[1];
            ba4.CopyTo(valor4, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)valor4[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);

            var ba5 = new global::System.Collections.BitArray(new[] { lsb.Get(13), lsb.Get(12) });
            var valor5 = new byte[1];
            ba5.CopyTo(valor5, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)valor5[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);

            var ba6 = new global::System.Collections.BitArray(new[] { lsb.Get(15), lsb.Get(14) });
            var valor6 = new byte[1];
            ba6.CopyTo(valor6, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valor6[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);

            // Single-bit control type cast directly to the enum as 0 or 1.
            Ajuste.Config.WstgtFlags.ControlType = (global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(lsb.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = lsb.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = lsb.Get(22);

            // Six-bit reaction value from entries 23 to 28, with entry 23 as the most significant
            // bit, so the result runs 0 to 63. Example: only entry 23 set puts true in the last
            // position, bit 5, giving 32; entries 27 and 28 set give 2 + 1 = 3. One byte is enough
            // for CopyTo because six bits fit in it.
            var ba9 = new global::System.Collections.BitArray(new[] { lsb.Get(28), lsb.Get(27), lsb.Get(26), lsb.Get(25), lsb.Get(24), lsb.Get(23) });
            var valor9 = new byte[1];
            ba9.CopyTo(valor9, 0);
            // Stored as the raw number with no enum conversion.
            Ajuste.Config.WstgtFlags.ControlReaction = valor9[0];

            Ajuste.Config.WstgtFlags.ALS_En = lsb.Get(29);
        }

        /// <summary>
        /// Applies the WstgtFlags bit layout unchanged to Wstgt2Flags and reuses the WstgtFlagsType
        /// enums, so the two wastegate sets decode alike. A layout change made in one of the two
        /// methods is not picked up by the other.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var lsb = global::FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Same 32-entry minimum as WstgtFlags. A short buffer throws and leaves Wstgt2Flags
            // untouched.
            if (lsb.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = lsb.Get(0);

            var ba1 = new global::System.Collections.BitArray(new[] { lsb.Get(3), lsb.Get(2), lsb.Get(1) });
            var valor1 = new byte[1];
            ba1.CopyTo(valor1, 0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int)valor1[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.Wstgt2Flags.Mode);

            Ajuste.Config.Wstgt2Flags.MinTPS_En = lsb.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = lsb.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = lsb.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = lsb.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = lsb.Get(8);

            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = lsb.Get(9);

            var ba4 = new global::System.Collections.BitArray(new[] { lsb.Get(11), lsb.Get(10) });
            var valor4 = new byte[1];
            ba4.CopyTo(valor4, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)valor4[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.Wstgt2Flags.SystemPressure);

            var ba5 = new global::System.Collections.BitArray(new[] { lsb.Get(13), lsb.Get(12) });
            var valor5 = new byte[1];
            ba5.CopyTo(valor5, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)valor5[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.Wstgt2Flags.ValveType);

            var ba6 = new global::System.Collections.BitArray(new[] { lsb.Get(15), lsb.Get(14) });
            var valor6 = new byte[1];
            ba6.CopyTo(valor6, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)valor6[0]).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.Wstgt2Flags.ValveSpeed);

            Ajuste.Config.Wstgt2Flags.ControlType = (global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(lsb.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = lsb.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = lsb.Get(22);

            // Six-bit reaction with entry 23 most significant, range 0 to 63, stored as a raw
            // number exactly as in WstgtFlags.
            var ba9 = new global::System.Collections.BitArray(new[] { lsb.Get(28), lsb.Get(27), lsb.Get(26), lsb.Get(25), lsb.Get(24), lsb.Get(23) });
            var valor9 = new byte[1];
            ba9.CopyTo(valor9, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = valor9[0];

            Ajuste.Config.Wstgt2Flags.ALS_En = lsb.Get(29);
        }

        /// <summary>
        /// Decodes the third auxiliary-output flag word into AuxOutFlags3. Multi-bit fields here go
        /// through BitMisc.BitsToInt instead of a BitArray-to-byte copy, though their bits are
        /// still listed highest index first, as in the decoders above.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var lsb = global::FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // All 64 entries are read, up to Eletro1_InvertOutput at 63, so fewer throws before
            // any assignment.
            if (lsb.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = lsb[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = lsb[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = lsb[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = lsb[3];
            // Three-bit sensor type from entries 4 to 6, converted by BitsToInt and then by
            // TryParseEnum, with the property's current value as the second argument.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { lsb.Get(6), lsb.Get(5), lsb.Get(4) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = lsb[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = lsb[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = lsb[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = lsb[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = lsb[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = lsb[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = lsb[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = lsb[14];
            // Reuses AuxOutFlags2Type.WheelieStagesModeEnum, the enum AuxOutFlags2_SetData uses
            // for Wheelie_Stages_Mode, so both wheelie mode fields draw on one set of values.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { lsb.Get(16), lsb.Get(15) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = lsb[17];
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = lsb[18];
            Ajuste.Config.AuxOutFlags3.AuxPump_En = lsb[19];
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = lsb[20];
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = lsb[21];
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = lsb[22];
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = lsb[23];
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = lsb[24];
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = lsb[25];
            // Two consecutive two-bit modes, from entries 26 and 27 and then from entries 28 and
            // 29, each listed highest index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { lsb.Get(27), lsb.Get(26) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { lsb.Get(29), lsb.Get(28) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = lsb[30];
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = lsb[31];
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = lsb[32];
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = lsb[33];
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = lsb[34];
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { lsb.Get(36), lsb.Get(35) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = lsb[37];
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = lsb[38];
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = lsb[39];
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = lsb[40];
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = lsb[41];
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = lsb[42];
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = lsb[43];
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = lsb[44];
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = lsb[45];
            // Two-bit changer mode from entries 46 and 47. The six button-inversion flags and the
            // enable flag that follow occupy entries 48 to 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { lsb.Get(47), lsb.Get(46) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = lsb[48];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = lsb[49];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = lsb[50];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = lsb[51];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = lsb[52];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = lsb[53];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = lsb[54];
            Ajuste.Config.AuxOutFlags3.PitLimit_En = lsb[55];
            // Two-bit pit-limit switch mode from entries 56 and 57, listed highest index first
            // like the other multi-bit fields in this method.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { lsb.Get(57), lsb.Get(56) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = lsb[58];
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = lsb[59];
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = lsb[60];
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = lsb[61];
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = lsb[62];
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = lsb[63];
        }
    }
}
