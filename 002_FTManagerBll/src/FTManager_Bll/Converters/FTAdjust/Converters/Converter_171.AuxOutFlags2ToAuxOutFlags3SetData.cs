/*
 * Decodes packed flag buffers into the Ajuste configuration. Five private methods each turn a
 * ByteArray into a BitArray and throw if it holds fewer bits than their layout reads. They then
 * copy single bits into boolean properties and small bit groups into enum or byte properties of
 * AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3. Every method
 * except InjLambdaSensorsFlags_SetData reads through BitMisc.ToReverseBitArray; that one uses the
 * framework BitArray constructor directly. Multi-bit fields are rebuilt by listing their bits from
 * the highest index to the lowest, so the lowest index carries the largest weight. Each method
 * writes a different sub-object, so their relative call order does not affect the result.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// Fills AuxOutFlags2 from a 64-bit layout in index order: single flags are read directly,
        /// and grouped fields are packed into a one-byte buffer before conversion. Every index from
        /// 0 to 63 is read exactly once, so inserting a field means shifting all later indexes.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any assignment, so a too-short buffer throws
            // InvalidOperationException and leaves AuxOutFlags2 exactly as it was, not half
            // updated.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];

            var ba00 = new byte[1];
            // The BitArray takes bit 3 as index 0, and CopyTo puts index 0 into the lowest bit of
            // the byte, so the value is bit3 + 2·bit2 + 4·bit1, ranging 0 to 7. For example, bits
            // 1..3 = true, false, true give 4 + 0 + 1 = 5.
            var ba00Bits = new BitArray(new[] {bitArray.Get(3), bitArray.Get(2), bitArray.Get(1)});
            ba00Bits.CopyTo(ba00, 0);
            // The packed byte is widened to int and converted through TryParseEnum, which also
            // receives the property's current value; the returned value replaces the property.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int) ba00[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];

            var ba01 = new byte[1];
            // Two-bit group: bit 7 has weight 1 and bit 6 has weight 2, giving 0 to 3. For
            // example, bit 6 set and bit 7 clear yields 2.
            var ba01Bits = new BitArray(new[] {bitArray.Get(7), bitArray.Get(6)});
            ba01Bits.CopyTo(ba01, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int) ba01[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];

            var ba02 = new byte[1];
            var ba02Bits = new BitArray(new[] {bitArray.Get(13), bitArray.Get(12)});
            ba02Bits.CopyTo(ba02, 0);
            // Same two-bit pattern as the groups above; reversing the order of the Get calls would
            // swap the two weights and change the decoded mode.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int) ba02[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];

            var ba03 = new byte[1];
            var ba03Bits = new BitArray(new[] {bitArray.Get(19), bitArray.Get(18)});
            ba03Bits.CopyTo(ba03, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int) ba03[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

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

            var ba04 = new byte[1];
            var ba04Bits = new BitArray(new[] {bitArray.Get(31), bitArray.Get(30)});
            ba04Bits.CopyTo(ba04, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int) ba04[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            
            var ba05 = new byte[1];
            // This group and the following two-bit groups cross into the second half of the 64-bit
            // layout; the pattern is unchanged, with the lower index as the weight-2 bit.
            var ba05Bits = new BitArray(new[] {bitArray.Get(33), bitArray.Get(32)});
            ba05Bits.CopyTo(ba05, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)ba05[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];

            var ba06 = new byte[1];
            var ba06Bits = new BitArray(new[] { bitArray.Get(36), bitArray.Get(35) });
            ba06Bits.CopyTo(ba06, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)ba06[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            var ba07 = new byte[1];
            var ba07Bits = new BitArray(new[] { bitArray.Get(38), bitArray.Get(37) });
            ba07Bits.CopyTo(ba07, 0);
            // The two-bit value 0 to 3 is stored as a plain byte rather than passed through
            // TryParseEnum, so any of the four values reaches the property as is.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = ba07[0];

            var ba08 = new byte[1];
            var ba08Bits = new BitArray(new[] { bitArray.Get(40), bitArray.Get(39) });
            ba08Bits.CopyTo(ba08, 0);
            // Same raw 0 to 3 byte as bank A, taken from bits 39 and 40 with bit 39 as the
            // weight-2 bit.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = ba08[0];

            var ba09 = new byte[1];
            var ba09Bits = new BitArray(new[] { bitArray.Get(42), bitArray.Get(41) });
            ba09Bits.CopyTo(ba09, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)ba09[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            // From here the code reads with Get instead of the indexer; both return the same bit,
            // so the mix has no effect on the result.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);

            var ba10 = new byte[1];
            var ba10Bits = new BitArray(new[] { bitArray.Get(45), bitArray.Get(44) });
            ba10Bits.CopyTo(ba10, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)ba10[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);

            var ba11 = new byte[1];
            var ba11Bits = new BitArray(new[] { bitArray.Get(49), bitArray.Get(48) });
            ba11Bits.CopyTo(ba11, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)ba11[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A single bit is cast straight to the enum without TryParseEnum: a clear bit gives
            // the member with value 0 and a set bit the member with value 1.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum)(bitArray.Get(50) ? 1 : 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = bitArray.Get(52);

            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitArray.Get(53);

            var ba12 = new byte[1];
            // Three-bit group like AuxLambdaType: bit 56 has weight 1, bit 55 weight 2 and bit 54
            // weight 4, so the value ranges 0 to 7.
            var ba12Bits = new BitArray(new[] { bitArray.Get(56), bitArray.Get(55), bitArray.Get(54) });
            ba12Bits.CopyTo(ba12, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)ba12[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitArray.Get(57);

            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitArray.Get(58);

            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitArray.Get(59);

            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitArray.Get(60);

            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitArray.Get(61);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitArray.Get(62);

            // Bit 63 is the highest index the 64-bit length check guarantees, so this final read
            // cannot go out of range.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitArray.Get(63);
        }

        /// <summary>
        /// Fills InjLambdaSensorsFlags with 19 booleans in straight index order. Cylinders 1 to 16
        /// come from bits 0 to 15, followed by the left bank, right bank and exhaust flags from
        /// bits 16 to 18.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The framework BitArray(byte[]) constructor maps index 0 to the least significant bit
            // of the first byte and index 8 to the least significant bit of the second byte. Count
            // is eight times the byte length, so the 19-bit check needs at least three bytes.
            var bitArray = new BitArray(buffer.ToArray());

            if (bitArray.Count < 19)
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

            // Bits 16 to 18 are the three lowest bits of the third byte; with a three-byte buffer,
            // the remaining five bits of that byte are not read.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray[16];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray[18];
        }

        /// <summary>
        /// Fills WstgtFlags from a 32-bit layout. It mirrors Wstgt2Flags_SetData index for index,
        /// differing only in the target object, so a layout change has to be made in both methods
        /// to keep them in step.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest index read below is 29, which the 32-bit minimum covers; the check runs
            // before any property is written.
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);

            var wCM = new byte[1];
            // Three-bit mode: bit 3 has weight 1, bit 2 weight 2 and bit 1 weight 4, giving 0 to 7
            // before TryParseEnum converts it.
            var wCMBits = new BitArray(new[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            wCMBits.CopyTo(wCM, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int) wCM[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = bitArray.Get(4);

            Ajuste.Config.WstgtFlags.MinMAP_En = bitArray.Get(5);

            Ajuste.Config.WstgtFlags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitArray.Get(9);

            var wSP = new byte[1];
            // Two-bit group with bit 11 as weight 1 and bit 10 as weight 2; ValveType and
            // ValveSpeed below follow the same pattern on bits 12–13 and 14–15.
            var wSPBits = new BitArray(new[] { bitArray.Get(11), bitArray.Get(10) });
            wSPBits.CopyTo(wSP, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int) wSP[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

            var wVT = new byte[1];
            var wVTBits = new BitArray(new[] { bitArray.Get(13), bitArray.Get(12) });
            wVTBits.CopyTo(wVT, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)wVT[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

            var wVS = new byte[1];
            var wVSBits = new BitArray(new[] { bitArray.Get(15), bitArray.Get(14) });
            wVSBits.CopyTo(wVS, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)wVS[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);

            // ControlType is a single bit at index 20, cast directly to ControlTypeEnum: 0 when
            // clear and 1 when set.
            Ajuste.Config.WstgtFlags.ControlType = (ControlTypeEnum)(bitArray.Get(20) ? 1 : 0);

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

            var wCR = new byte[1];
            // Six-bit group: bit 28 has weight 1, rising to bit 23 with weight 32, so the value
            // ranges 0 to 63 and fits in one byte. For example, only bits 23 and 28 set give 32 +
            // 1 = 33.
            var wCRBits = new BitArray(new[] { bitArray.Get(28), bitArray.Get(27), bitArray.Get(26), bitArray.Get(25), bitArray.Get(24), bitArray.Get(23) });
            wCRBits.CopyTo(wCR, 0);
            // ControlReaction is stored as the raw 0 to 63 number, without enum conversion.
            Ajuste.Config.WstgtFlags.ControlReaction = wCR[0];

            Ajuste.Config.WstgtFlags.ALS_En = bitArray.Get(29);
        }

        /// <summary>
        /// Same 32-bit layout and decoding as WstgtFlags_SetData, writing to Wstgt2Flags; the
        /// length check again runs before any property changes.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = bitArray.Get(0);

            var wCM = new byte[1];
            var wCMBits = new BitArray(new[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            wCMBits.CopyTo(wCM, 0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int) wCM[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);

            Ajuste.Config.Wstgt2Flags.MinTPS_En = bitArray.Get(4);

            Ajuste.Config.Wstgt2Flags.MinMAP_En = bitArray.Get(5);

            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bitArray.Get(9);

            var wSP = new byte[1];
            var wSPBits = new BitArray(new[] { bitArray.Get(11), bitArray.Get(10) });
            wSPBits.CopyTo(wSP, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int) wSP[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);

            var wVT = new byte[1];
            var wVTBits = new BitArray(new[] { bitArray.Get(13), bitArray.Get(12) });
            wVTBits.CopyTo(wVT, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)wVT[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);

            var wVS = new byte[1];
            var wVSBits = new BitArray(new[] { bitArray.Get(15), bitArray.Get(14) });
            wVSBits.CopyTo(wVS, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)wVS[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);

            Ajuste.Config.Wstgt2Flags.ControlType = (ControlTypeEnum)(bitArray.Get(20) ? 1 : 0);

            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

            var wCR = new byte[1];
            // The six-bit ControlReaction group is decoded in the same way, with bit 23 as the
            // weight-32 bit and bit 28 as the weight-1 bit.
            var wCRBits = new BitArray(new[] {bitArray.Get(28), bitArray.Get(27), bitArray.Get(26), bitArray.Get(25), bitArray.Get(24), bitArray.Get(23)});
            wCRBits.CopyTo(wCR, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = wCR[0];

            Ajuste.Config.Wstgt2Flags.ALS_En = bitArray.Get(29);
        }

        /// <summary>
        /// Fills AuxOutFlags3 from a 64-bit layout. Instead of packing grouped bits into a BitArray
        /// and copying them to a byte, it passes them to BitMisc.BitsToInt, listed from the highest
        /// index to the lowest as in the other methods.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // As in the other methods, a buffer shorter than 64 bits throws before any
            // AuxOutFlags3 property is changed.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitArray[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitArray[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitArray[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitArray[3];
            // A three-bit field at indexes 4 to 6, passed highest index first; its integer result
            // goes through TryParseEnum together with the property's current value.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(
                bitArray.Get(6),
                bitArray.Get(5),
                bitArray.Get(4)).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bitArray[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bitArray[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bitArray[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bitArray[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bitArray[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bitArray[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bitArray[14];
            // Two-bit fields here and below pass their bits to BitsToInt in the same descending
            // order: 16 then 15, 27 then 26, and so on.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(
                bitArray.Get(16),
                bitArray.Get(15)).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bitArray.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bitArray.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bitArray.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bitArray.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bitArray.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bitArray.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bitArray.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bitArray.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bitArray.Get(25);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(
                bitArray.Get(27),
                bitArray.Get(26)).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(
                bitArray.Get(29),
                bitArray.Get(28)).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            // Bits 30 to 34 are read as five consecutive booleans, starting with the enable flag
            // and followed by the burnout, two-step, three-step and pressure-control flags.
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bitArray.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bitArray.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bitArray.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bitArray.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bitArray.Get(34);
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(
                bitArray.Get(36),
                bitArray.Get(35)).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bitArray.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bitArray.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bitArray.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bitArray.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bitArray.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bitArray.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bitArray.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bitArray.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bitArray.Get(45);
            // A two-bit field at indexes 46 and 47, followed by six button-inversion flags at 48
            // to 53 and the enable flag at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(
                bitArray.Get(47),
                bitArray.Get(46)).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bitArray.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bitArray.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bitArray.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bitArray.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bitArray.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bitArray.Get(55);
            // A two-bit field at indexes 56 and 57, passed as 57 then 56 like the other groups.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(
                bitArray.Get(57),
                bitArray.Get(56)).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bitArray.Get(58);

            // Bits 59 to 63 are the last five single flags; bit 63 is the highest index the length
            // check guarantees.
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bitArray.Get(62);
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bitArray.Get(63);
        }
    }
}
