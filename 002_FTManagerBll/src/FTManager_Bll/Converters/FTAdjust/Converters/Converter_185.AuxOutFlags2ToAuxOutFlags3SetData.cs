/*
 * Decodes packed configuration flag blocks from a ByteArray into the boolean, enum and small
 * numeric properties of the AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and
 * AuxOutFlags3 sections of Ajuste.Config. Each method turns the buffer into an indexed bit
 * sequence and refuses it if it holds fewer bits than the block needs. It then assigns one
 * property per single bit or per group of adjacent bits, walking the indices in ascending order.
 * Grouped bits are always listed highest index first before being turned into a number, and enum
 * properties pass that number to TryParseEnum together with the property's current value. The
 * methods share nothing but the Ajuste.Config object they write to, and each section is written by
 * its own method, so none of them needs another to have run first.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        #region 0xB661
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from a 64-bit block in which every index from 0 to 63
        /// is read, so the layout has no spare bits: widening any field shifts every field after
        /// it.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // BitMisc.ToReverseBitArray decides which bit of which byte each index refers to, so
            // every index below is a position in its result rather than in the raw bytes;
            // InjLambdaSensorsFlags_SetData uses the BitArray constructor instead, and its
            // numbering should not be assumed to match.
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The limit counts bits, not bytes; failing here, before any assignment, avoids
            // stopping partway through with some AuxOutFlags2 properties already overwritten.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];

            var tempArray0 = new byte[1];
            // A 3-bit field at indices 1 to 3. The new BitArray is filled highest index first, and
            // CopyTo packs element 0 into the byte's least significant bit, so index 3 weighs 1,
            // index 2 weighs 2 and index 1 weighs 4. Example: indices 1, 2, 3 = true, false, true
            // gives 4 + 1 = 5. Every temporary BitArray in this file lists its bits in this same
            // order.
            var tempBitArray0 = new BitArray(new[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            tempBitArray0.CopyTo(tempArray0, 0);
            // The byte is cast to int and handed to TryParseEnum, and the second argument is the
            // property's existing value rather than a fixed constant.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)tempArray0[0]).TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];

            var tempArray1 = new byte[1];
            // A two-bit group: index 7 weighs 1 and index 6 weighs 2, giving 0 to 3. For example,
            // index 6 set and index 7 clear gives 2.
            var tempBitArray1 = new BitArray(new[] { bitArray.Get(7), bitArray.Get(6) });
            tempBitArray1.CopyTo(tempArray1, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)tempArray1[0]).TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];

            var tempArray2 = new byte[1];
            var tempBitArray2 = new BitArray(new[] { bitArray.Get(13), bitArray.Get(12) });
            tempBitArray2.CopyTo(tempArray2, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)tempArray2[0]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];

            var tempArray3 = new byte[1];
            var tempBitArray3 = new BitArray(new[] { bitArray.Get(19), bitArray.Get(18) });
            tempBitArray3.CopyTo(tempArray3, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)tempArray3[0]).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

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

            var tempArray4 = new byte[1];
            var tempBitArray4 = new BitArray(new[] { bitArray.Get(31), bitArray.Get(30) });
            tempBitArray4.CopyTo(tempArray4, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)tempArray4[0]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            var tempArray5 = new byte[1];
            var tempBitArray5 = new BitArray(new[] { bitArray.Get(33), bitArray.Get(32) });
            tempBitArray5.CopyTo(tempArray5, 0);
            // This field straddles the halfway point, taking indices 32 and 33, with 32 as the
            // high bit.
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)tempArray5[0]).TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];

            var tempArray6 = new byte[1];
            var tempBitArray6 = new BitArray(new[] { bitArray.Get(36), bitArray.Get(35) });
            tempBitArray6.CopyTo(tempArray6, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)tempArray6[0]).TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            var tempArray7 = new byte[1];
            var tempBitArray7 = new BitArray(new[] { bitArray.Get(38), bitArray.Get(37) });
            tempBitArray7.CopyTo(tempArray7, 0);
            // Unlike the neighbouring groups, this one is stored as the raw number 0 to 3 with no
            // enum parsing. Index 37 is the high bit and index 38 the low bit; bank B below
            // decodes indices 39 and 40 the same way.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = tempArray7[0];

            var tempArray8 = new byte[1];
            var tempBitArray8 = new BitArray(new[] { bitArray.Get(40), bitArray.Get(39) });
            tempBitArray8.CopyTo(tempArray8, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = tempArray8[0];

            var tempArray9 = new byte[1];
            var tempBitArray9 = new BitArray(new[] { bitArray.Get(42), bitArray.Get(41) });
            tempBitArray9.CopyTo(tempArray9, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)tempArray9[0]).TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);

            var tempArray10 = new byte[1];
            var tempBitArray10 = new BitArray(new[] { bitArray.Get(45), bitArray.Get(44) });
            tempBitArray10.CopyTo(tempArray10, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)tempArray10[0]).TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);

            var tempArray11 = new byte[1];
            var tempBitArray11 = new BitArray(new[] { bitArray.Get(49), bitArray.Get(48) });
            tempBitArray11.CopyTo(tempArray11, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)tempArray11[0]).TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A single bit chooses between two enum members directly, so this property never goes
            // through TryParseEnum: set gives KeepActive, clear gives Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = bitArray.Get(50) == true ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitArray.Get(53);

            var tempArray12 = new byte[1];
            // The second 3-bit group, at indices 54 to 56, with 56 as the least significant bit.
            // For example, only index 54 set yields 4.
            var tempBitArray12 = new BitArray(new[] { bitArray.Get(56), bitArray.Get(55), bitArray.Get(54) });
            tempBitArray12.CopyTo(tempArray12, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)tempArray12[0]).TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitArray.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitArray.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitArray.Get(63);
        }
        #endregion

        #region 0x9EFF
        /// <summary>
        /// Fills Ajuste.Config.InjLambdaSensorsFlags with one boolean per cylinder, plus the left
        /// bank, right bank and exhaust. Every field is a single bit, and there are no grouped
        /// values.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The BitArray constructor numbers bits byte by byte, least significant bit first. So
            // index 0 is bit 0 of the first byte, index 8 is bit 0 of the second byte, and index
            // 18 is bit 2 of the third byte.
            var bitArray = new BitArray(buffer.ToArray());

            // The threshold counts bits, so 24 means three bytes. The cylinder, bank and exhaust
            // flags are read from indices 0 to 18.
            if (bitArray.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Indices 0 to 15 map to cylinders 1 to 16 in order. A buffer whose first two bytes
            // are 0x01 and 0x80 sets only cylinder 1 (byte 0, bit 0) and cylinder 16 (byte 1, bit
            // 7).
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
            // Indices 16 to 18 are the three lowest bits of the third byte; the other five bits of
            // that byte are not read.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray[18];
        }
        #endregion

        #region 0xE9E9
        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from a 32-bit block that mixes single flags, 2- and 3-bit
        /// enum fields and a 6-bit numeric field. Wstgt2Flags_SetData decodes the same layout into
        /// a separate section.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest index read here is 29, so indices 30 and 31 are left unread.
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);

            var tempArray0 = new byte[1];
            // Mode is a 3-bit field at indices 1 to 3, with index 1 as the most significant bit,
            // decoded exactly like AuxLambdaType in AuxOutFlags2_SetData.
            var tempBitArray0 = new BitArray(new[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            tempBitArray0.CopyTo(tempArray0, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)tempArray0[0]).TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = bitArray.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bitArray.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitArray.Get(9);

            var tempArray1 = new byte[1];
            var tempBitArray1 = new BitArray(new[] { bitArray.Get(11), bitArray.Get(10) });
            tempBitArray1.CopyTo(tempArray1, 0);
            // SystemPressure, ValveType and ValveSpeed are three consecutive 2-bit fields at
            // 10–11, 12–13 and 14–15, each with its lower index as the high bit.
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)tempArray1[0]).TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);

            var tempArray2 = new byte[1];
            var tempBitArray2 = new BitArray(new[] { bitArray.Get(13), bitArray.Get(12) });
            tempBitArray2.CopyTo(tempArray2, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)tempArray2[0]).TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);

            var tempArray3 = new byte[1];
            var tempBitArray3 = new BitArray(new[] { bitArray.Get(15), bitArray.Get(14) });
            tempBitArray3.CopyTo(tempArray3, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)tempArray3[0]).TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);

            // ControlType skips indices 16 to 19 and reads index 20 alone. Set maps to PID and
            // clear maps to Aproximacao, with no TryParseEnum involved.
            Ajuste.Config.WstgtFlags.ControlType = bitArray.Get(20) == true ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

            var tempArray4 = new byte[1];
            // Six bits, indices 23 to 28, are packed with index 28 weighing 1 up to index 23
            // weighing 32, so the result spans 0 to 63. Example: indices 23 and 28 set and the
            // rest clear gives 32 + 1 = 33.
            var tempBitArray4 = new BitArray(new[] { bitArray.Get(28), bitArray.Get(27), bitArray.Get(26), bitArray.Get(25), bitArray.Get(24), bitArray.Get(23) });
            tempBitArray4.CopyTo(tempArray4, 0);
            // The value is stored as the raw byte rather than an enum, so every value from 0 to 63
            // is accepted.
            Ajuste.Config.WstgtFlags.ControlReaction = tempArray4[0];

            // ALS_En at index 29 is the last field of this block.
            Ajuste.Config.WstgtFlags.ALS_En = bitArray.Get(29);
        }
        #endregion

        #region 0xCE1D
        /// <summary>
        /// Same bit positions and same WstgtFlagsType enums as WstgtFlags_SetData, but every value
        /// goes into Ajuste.Config.Wstgt2Flags. The two methods are parallel copies, so changing
        /// the layout in one has no effect on the other.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = bitArray.Get(0);

            var tempArray0 = new byte[1];
            var tempBitArray0 = new BitArray(new[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            tempBitArray0.CopyTo(tempArray0, 0);
            // The second argument to TryParseEnum is the Wstgt2Flags value, not the WstgtFlags
            // one, which keeps the two sections independent.
            Ajuste.Config.Wstgt2Flags.Mode = ((int)tempArray0[0]).TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.Wstgt2Flags.Mode);

            Ajuste.Config.Wstgt2Flags.MinTPS_En = bitArray.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = bitArray.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bitArray.Get(9);

            var tempArray1 = new byte[1];
            var tempBitArray1 = new BitArray(new[] { bitArray.Get(11), bitArray.Get(10) });
            tempBitArray1.CopyTo(tempArray1, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)tempArray1[0]).TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.Wstgt2Flags.SystemPressure);

            var tempArray2 = new byte[1];
            var tempBitArray2 = new BitArray(new[] { bitArray.Get(13), bitArray.Get(12) });
            tempBitArray2.CopyTo(tempArray2, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)tempArray2[0]).TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.Wstgt2Flags.ValveType);

            var tempArray3 = new byte[1];
            var tempBitArray3 = new BitArray(new[] { bitArray.Get(15), bitArray.Get(14) });
            tempBitArray3.CopyTo(tempArray3, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)tempArray3[0]).TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.Wstgt2Flags.ValveSpeed);

            // Index 20 selects PID when set and Aproximacao when clear, as in the first wastegate
            // block.
            Ajuste.Config.Wstgt2Flags.ControlType = bitArray.Get(20) == true ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

            var tempArray4 = new byte[1];
            // Same six-bit ControlReaction packing as in WstgtFlags_SetData: index 23 weighs 32
            // and index 28 weighs 1.
            var tempBitArray4 = new BitArray(new[] { bitArray.Get(28), bitArray.Get(27), bitArray.Get(26), bitArray.Get(25), bitArray.Get(24), bitArray.Get(23) });
            tempBitArray4.CopyTo(tempArray4, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = tempArray4[0];

            Ajuste.Config.Wstgt2Flags.ALS_En = bitArray.Get(29);
        }
        #endregion

        #region 0x29BD
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from a 64-bit block that, like AuxOutFlags2, uses every
        /// index from 0 to 63. Grouped fields go through BitMisc.BitsToInt instead of a temporary
        /// BitArray and byte.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The limit is counted in bits. Index 63 is the last one read, so a shorter sequence
            // is refused before the first property changes.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitArray[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitArray[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitArray[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitArray[3];
            // The three bits are passed to BitMisc.BitsToInt in the order index 6, 5, 4, the same
            // highest-index-first listing used for the BitArray groups elsewhere in this file. The
            // int it returns goes to TryParseEnum along with the current
            // GearController_SensorType.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[] { bitArray.Get(6), bitArray.Get(5), bitArray.Get(4) }).TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bitArray[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bitArray[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bitArray[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bitArray[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bitArray[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bitArray[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bitArray[14];
            // This uses AuxOutFlags2Type.WheelieStagesModeEnum, the same enum as
            // AuxOutFlags2.Wheelie_Stages_Mode, so both wheelie mode fields share one set of
            // values.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new[] { bitArray.Get(16), bitArray.Get(15) }).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bitArray.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bitArray.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bitArray.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bitArray.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bitArray.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bitArray.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bitArray.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bitArray.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bitArray.Get(25);
            // Two consecutive 2-bit fields: indices 26 and 27 for the button mode, then 28 and 29
            // for the H-bridge mode, each listed higher index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[] { bitArray.Get(27), bitArray.Get(26) }).TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[] { bitArray.Get(29), bitArray.Get(28) }).TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bitArray.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bitArray.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bitArray.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bitArray.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bitArray.Get(34);
            // TwoStep_CANSource takes indices 35 and 36, and the single flags after it resume at
            // index 37.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new[] { bitArray.Get(36), bitArray.Get(35) }).TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bitArray.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bitArray.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bitArray.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bitArray.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bitArray.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bitArray.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bitArray.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bitArray.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bitArray.Get(45);
            // Adjust_Changer_Mode occupies indices 46 and 47. It is followed by six button
            // inversion flags at 48 to 53 and the enable flag at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[] { bitArray.Get(47), bitArray.Get(46) }).TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bitArray.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bitArray.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bitArray.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bitArray.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bitArray.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bitArray.Get(55);
            // PitLimit_SwitchMode takes indices 56 and 57, between the enable flag at 55 and the
            // input inversion flag at 58.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[] { bitArray.Get(57), bitArray.Get(56) }).TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bitArray.Get(62);
            // Index 63 is the last bit of the block, so a further flag would need more than the 64
            // bits checked above.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bitArray.Get(63);
        }
        #endregion
        
    }
}
