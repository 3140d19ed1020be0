/*
 * Packs the on/off and mode settings of six flag groups read from this.Ajuste.Config
 * (AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags, AuxOutFlags3, AuxOutFlags4) into
 * fixed-width bit fields and returns each group as bytes. Each method fills a zeroed BitArray of
 * 32 or 64 positions, one config member per position, and spreads multi-bit enum or numeric
 * members over consecutive positions with the member's most significant bit at the lowest index.
 * Five of the methods turn the finished array into bytes through BitMisc.FromReverseBitArray,
 * while InjLambdaSensorsFlags_GetBuffer uses BitArray.CopyTo instead. The methods only read the
 * configuration and write nothing outside their own locals, so calling them in a different order
 * does not change any result.
 */
using System.Collections;

using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {

        /// <summary>
        /// Builds the 64-bit AuxOutFlags2 block, assigning every position from 0 to 63, and returns
        /// it as one buffer inside a ByteArray. Most positions are direct boolean copies. Bit 50 is
        /// the only one derived by comparison: it is true only when GearChangeOut_DurationMode
        /// equals KeepActive, and any other enum value writes false. The multi-bit fields (Aux
        /// Lambda type, the various modes, the fuel flow quantities and the shifter type) all use
        /// the same high-first packing described at the first of them.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            // The returned ByteArray receives exactly one buffer, added after all 64 positions are
            // set.
            var ret = new ByteArray();

            // A new BitArray starts with every position false. The initializer sets only bit 0,
            // and the statements below assign positions 1 to 63, so no position in this block
            // keeps its default.
            var auxOutFlags2_bits = new BitArray(64) { [0] = this.Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled };

            // bit 1..3 - Aux Lambda Type
            var newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.AuxLambdaType) });

            // The enum is converted with Convert.ToInt16, which throws OverflowException if the
            // underlying value does not fit in a short. The result is then widened into a 32-bit
            // BitArray whose index 0 is the least significant bit. Index 2, the top bit of this
            // 3-bit field, goes to position 1. Example: AuxLambdaType 6 (binary 110) gives
            // bit1=true, bit2=true, bit3=false. Only the low three bits are copied, so a value of
            // 8 would write three false bits.
            auxOutFlags2_bits[1] = newBits[2];
            auxOutFlags2_bits[2] = newBits[1];
            auxOutFlags2_bits[3] = newBits[0];

            // bit 4 - GearRPMDropTimeOut_EN
            // bit 5 - TimeBasedOutput_EN
            auxOutFlags2_bits[4] = this.Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN;
            auxOutFlags2_bits[5] = this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN;

            // bit 6, 7 - TimeBasedOutputActivationMode
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });

            // Same high-first packing for a 2-bit field. Example: TimeBasedOutputActivationMode 1
            // gives bit6=false and bit7=true, and mode 2 gives bit6=true and bit7=false.
            auxOutFlags2_bits[6] = newBits[1];
            auxOutFlags2_bits[7] = newBits[0];

            // bit 8 - TimeBasedOutput_RPM_EN
            // bit 9 - TimeBasedOutput_TPS_EN
            // bit 10 - TimeBasedOutput_DriveShaft_EN
            // bit 11 - TimeBasedOutput_Speed_EN
            auxOutFlags2_bits[8] = this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN;
            // Positions 8 to 11 are one-to-one boolean copies that are not reordered.
            auxOutFlags2_bits[9] = this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN;
            auxOutFlags2_bits[10] = this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN;
            auxOutFlags2_bits[11] = this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN;

            // bit 12, 13 - MapOutputMode
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.MapOutputMode) });

            // MapOutputMode keeps only its low two bits. A value of 4 (binary 100) would write
            // false to both 12 and 13, the same as 0.
            auxOutFlags2_bits[12] = newBits[1];
            auxOutFlags2_bits[13] = newBits[0];

            // bit 14 - MapOutput_RPM_EN
            // bit 15 - MapOutput_TPS_EN
            auxOutFlags2_bits[14] = this.Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN;
            auxOutFlags2_bits[15] = this.Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN;

            // bit 16 - GearChangeEnrich_EN
            // bit 17 - GearChangeEnrich_UseTPS
            auxOutFlags2_bits[16] = this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN;
            auxOutFlags2_bits[17] = this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS;

            // bit 18, 19 - NitroSwitchMode
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });

            // Example: NitroSwitchMode 3 (binary 11) sets both 18 and 19. Mode 2 sets only 18,
            // because position 18 holds the higher bit.
            auxOutFlags2_bits[18] = newBits[1];
            auxOutFlags2_bits[19] = newBits[0];

            // bit 20 - GearChangeMinTime_EN
            // bit 21 - MapOutputInverted
            // bit 22 - Wheelie_RetardStage_EN
            // bit 23 - Wheelie_RetardStage_InvertOutputs
            // bit 24 - Wheelie_RetardStage_Height_EN
            // bit 25 - Wheelie_RetardStage_YawRate_EN
            // bit 26 - Wheelie_CutStage_EN
            // bit 27 - Wheelie_CutStage_InvertOutputs
            // bit 28 - Wheelie_CutStage_Height_EN
            // bit 29 - Wheelie_CutStage_YawRate_EN
            auxOutFlags2_bits[20] = this.Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN;
            // Positions 20 to 29 are straight boolean copies in the order listed in the comment
            // block above.
            auxOutFlags2_bits[21] = this.Ajuste.Config.AuxOutFlags2.MapOutputInverted;
            auxOutFlags2_bits[22] = this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN;
            auxOutFlags2_bits[23] = this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs;
            auxOutFlags2_bits[24] = this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN;
            auxOutFlags2_bits[25] = this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN;
            auxOutFlags2_bits[26] = this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN;
            auxOutFlags2_bits[27] = this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs;
            auxOutFlags2_bits[28] = this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN;
            auxOutFlags2_bits[29] = this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN;

            // bit 30, 31 - Wheelie_Stages_Mode;
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });

            // newBits is replaced by a fresh array for each field, so bits from an earlier field
            // never carry into a later one.
            auxOutFlags2_bits[30] = newBits[1];
            auxOutFlags2_bits[31] = newBits[0];

            // bit 32, 33 - LambdaClosedLoopOnCutMode
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });

            // LambdaClosedLoopOnCutMode fills 32 and 33 with its high bit first, so mode 1 sets
            // only position 33.
            auxOutFlags2_bits[32] = newBits[1];
            auxOutFlags2_bits[33] = newBits[0];

            // bit 34 - LambdaClosedLoopAvrProtec_EN
            // bit 35, 36 - BurnoutSwitchMode
            auxOutFlags2_bits[34] = this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN;

            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });

            // BurnoutSwitchMode sits in 35 and 36 with its high bit at 35. Bit 34 just above is a
            // plain boolean copy.
            auxOutFlags2_bits[35] = newBits[1];
            auxOutFlags2_bits[36] = newBits[0];

            // bit 37, 38 - Inj_BankA_FuelFlow_DecQtty
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });

            // The bank A and bank B fuel flow quantities use identical 2-bit layouts at 37–38 and
            // 39–40, each with the high bit at the lower index.
            auxOutFlags2_bits[37] = newBits[1];
            auxOutFlags2_bits[38] = newBits[0];

            // bit 39, 40 - Inj_BankB_FuelFlow_DecQtty
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });

            auxOutFlags2_bits[39] = newBits[1];
            auxOutFlags2_bits[40] = newBits[0];

            // bit 41, 42 - GearChangeOut_Mode
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });

            // GearChangeOut_Mode fills 41 and 42 in the same high-first order. Its value 2 sets
            // only 41.
            auxOutFlags2_bits[41] = newBits[1];
            auxOutFlags2_bits[42] = newBits[0];

            // bit 43 - GearChangeOut_PwrRed_En
            auxOutFlags2_bits[43] = this.Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En;

            // bit 44, 45 - GearChangeOut_ResetSource
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });

            // GearChangeOut_ResetSource fills 44 and 45, again with the high bit at the lower
            // position.
            auxOutFlags2_bits[44] = newBits[1];
            auxOutFlags2_bits[45] = newBits[0];

            // bit 46 - GearChangeOut_ResetBtnAct_12V
            // bit 47 - GearChangeOut_UpShiftBtnAct_12V
            auxOutFlags2_bits[46] = this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V;
            auxOutFlags2_bits[47] = this.Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V;

            // bit 48, 49 - GearChangeOut_MultiOutMode
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });

            // GearChangeOut_MultiOutMode is the last 2-bit field in this block and fills 48 and
            // 49.
            auxOutFlags2_bits[48] = newBits[1];
            auxOutFlags2_bits[49] = newBits[0];

            // bit 50 - GearChangeOut_DurationMode
            // bit 51 - GearChangeOut_OutSignal_12V
            // bit 52 - GearController_EN
            // bit 53 - GearController_MinTPS_EN
            // bit 54, 55, 56 - GearController_StGage_Shifter_Type
            // bit 57 - GearController_StGage_Shifter_Inv
            // bit 58 - TwoStep_Button_InvertInput
            // bit 59 - TwoStep_ClutchBtn_InvertInput
            // bit 60 - TwoStep_LineLock_InvertOutput
            // bit 61 - TwoStep_Launch_Delay_EN
            // bit 62 - TransbreakPulse_En
            // bit 63 - TransbreakPulse_InvertInput
            auxOutFlags2_bits[50] = (this.Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            // Positions 51 to 53 are direct copies. Bit 50 on the line above is the only
            // comparison-derived bit in the block.
            auxOutFlags2_bits[51] = this.Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V;
            auxOutFlags2_bits[52] = this.Ajuste.Config.AuxOutFlags2.GearController_EN;
            auxOutFlags2_bits[53] = this.Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN;

            // The shifter type is a 3-bit field at 54 to 56 with its high bit at 54. Example:
            // value 5 (binary 101) gives 54=true, 55=false, 56=true.
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });

            auxOutFlags2_bits[54] = newBits[2];
            auxOutFlags2_bits[55] = newBits[1];
            auxOutFlags2_bits[56] = newBits[0];

            // Positions 57 to 63 are direct boolean copies and complete the 64-bit block.
            auxOutFlags2_bits[57] = this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv;
            auxOutFlags2_bits[58] = this.Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput;
            auxOutFlags2_bits[59] = this.Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput;
            auxOutFlags2_bits[60] = this.Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput;
            auxOutFlags2_bits[61] = this.Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN;
            auxOutFlags2_bits[62] = this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_En;
            auxOutFlags2_bits[63] = this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput;
            // The bit positions chosen above only become byte positions through this helper. Any
            // change to the helper therefore moves every field of this block in the output,
            // together with the other blocks that use it.
            var buffer = BitMisc.FromReverseBitArray(auxOutFlags2_bits);

            ret.Add(buffer);

            return ret;
        }

        /// <summary>
        /// Builds the 32-bit lambda sensor selection block. Positions 0 to 15 hold cylinders 1 to
        /// 16 in order (bit n is cylinder n+1), and 16 to 18 hold left bank, right bank and
        /// exhaust. Positions 19 to 31 are never set and stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var ret = new ByteArray();

            // The initializer sets cylinder 1 at position 0, and the remaining sensors follow
            // below.
            var bits = new BitArray(32) { [0] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 };

            // bit 1 - Inj_Lambda_O2_Cil2
            // bit 2 - Inj_Lambda_O2_Cil3
            // bit 3 - Inj_Lambda_O2_Cil4
            // bit 4 - Inj_Lambda_O2_Cil5
            // bit 5 - Inj_Lambda_O2_Cil6
            // bit 6 - Inj_Lambda_O2_Cil7
            // bit 7 - Inj_Lambda_O2_Cil8
            // bit 8 - Inj_Lambda_O2_Cil9
            // bit 9 - Inj_Lambda_O2_Cil10
            // bit 10 - Inj_Lambda_O2_Cil11
            // bit 11 - Inj_Lambda_O2_Cil12
            // bit 12 - Inj_Lambda_O2_Cil13
            // bit 13 - Inj_Lambda_O2_Cil14
            // bit 14 - Inj_Lambda_O2_Cil15
            // bit 15 - Inj_Lambda_O2_Cil16
            // bit 16 - Inj_Lambda_O2_Left_Bank
            // bit 17 - Inj_Lambda_O2_Right_Bank
            // bit 18 - Inj_Lambda_O2_Exhaust
            bits[1] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2;
            // Each assignment copies one sensor flag directly, with no enum conversion or
            // reordering.
            bits[2] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3;
            bits[3] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4;
            bits[4] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5;
            bits[5] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6;
            bits[6] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7;
            bits[7] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8;
            bits[8] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9;
            bits[9] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10;
            bits[10] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11;
            bits[11] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12;
            bits[12] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13;
            bits[13] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14;
            bits[14] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15;
            bits[15] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16;
            bits[16] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank;
            bits[17] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank;
            bits[18] = this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust;

            // 32 / 8 gives exactly 4 bytes. The integer division is exact here only because the
            // array size is a multiple of 8.
            var buffer = new byte[bits.Count / 8];
            // BitArray.CopyTo into a byte array places position i into byte i/8 at mask 1 << (i %
            // 8). For example, Cil1 (bit 0) becomes 0x01 in byte 0, Cil9 (bit 8) becomes 0x01 in
            // byte 1, and Left_Bank (bit 16) becomes 0x01 in byte 2. This block does not go
            // through FromReverseBitArray, so its byte layout follows CopyTo rather than that
            // helper.
            bits.CopyTo(buffer, 0);
            // The single 4-byte buffer is the only content of the returned ByteArray.
            ret.Add(buffer);

            return ret;
        }

        /// <summary>
        /// Builds the 32-bit wastegate block from WstgtFlags. Positions 16 to 19, 30 and 31 are
        /// never assigned and remain false. Bit 20 is derived by comparison: it is true only when
        /// ControlType equals PID, and any other value writes false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            var ret = new ByteArray();

            // The initializer places Enabled at position 0, ahead of the 3-bit Mode field.
            var wstgtFlags_bits = new BitArray(32) { [0] = this.Ajuste.Config.WstgtFlags.Enabled };

            // bit 1, 2, 3 - Wstgt Mode
            var newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.WstgtFlags.Mode) });

            // Mode occupies 1 to 3 with its high bit at 1. Example: Mode 3 (binary 011) gives
            // 1=false, 2=true, 3=true.
            wstgtFlags_bits[1] = newBits[2];
            wstgtFlags_bits[2] = newBits[1];
            wstgtFlags_bits[3] = newBits[0];

            // bit 4 - MinTPS_En
            // bit 5 - MinMAP_En
            // bit 6 - BoostPlus_EN
            // bit 7 - BoostPlus_BtnAct_12V
            // bit 8 - InvertOutputs
            // bit 9 - ProgressiveOut_En
            wstgtFlags_bits[4] = this.Ajuste.Config.WstgtFlags.MinTPS_En;
            // Positions 4 to 9 are direct boolean copies.
            wstgtFlags_bits[5] = this.Ajuste.Config.WstgtFlags.MinMAP_En;
            wstgtFlags_bits[6] = this.Ajuste.Config.WstgtFlags.BoostPlus_En;
            wstgtFlags_bits[7] = this.Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V;
            wstgtFlags_bits[8] = this.Ajuste.Config.WstgtFlags.InvertOutputs;
            wstgtFlags_bits[9] = this.Ajuste.Config.WstgtFlags.ProgressiveOut_En;

            // bit 10, 11 - SystemPressure
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.WstgtFlags.SystemPressure) });

            // SystemPressure, ValveType and ValveSpeed are consecutive 2-bit fields at 10–11,
            // 12–13 and 14–15, each high bit first.
            wstgtFlags_bits[10] = newBits[1];
            wstgtFlags_bits[11] = newBits[0];

            // bit 12, 13 - ValveType
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveType) });

            // ValveType keeps only its low two bits, so a value above 3 loses its higher bits.
            wstgtFlags_bits[12] = newBits[1];
            wstgtFlags_bits[13] = newBits[0];

            // bit 14, 15 - ValveSpeed
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveSpeed) });

            // ValveSpeed fills the last two positions before the unused gap at 16 to 19.
            wstgtFlags_bits[14] = newBits[1];
            wstgtFlags_bits[15] = newBits[0];

            // bit 20 - ControlType
            wstgtFlags_bits[20] = (this.Ajuste.Config.WstgtFlags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            // bit 21 - Max_MapPressure_EN
            // bit 22 - Max_MapPressure_TwoStep_En
            wstgtFlags_bits[21] = this.Ajuste.Config.WstgtFlags.Max_MapPressure_En;
            // Positions 21 and 22 are plain copies. Bit 20, the PID comparison, is set on the line
            // before them.
            wstgtFlags_bits[22] = this.Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En;

            // Controller Reaction - bit 23-28
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ControlReaction) });

            // ControlReaction is a 6-bit field at 23 to 28 with its high bit at 23. Example: 37
            // (binary 100101) gives 23=1, 24=0, 25=0, 26=1, 27=0, 28=1. Values of 64 or more lose
            // their upper bits.
            wstgtFlags_bits[23] = newBits[5];
            wstgtFlags_bits[24] = newBits[4];
            wstgtFlags_bits[25] = newBits[3];
            wstgtFlags_bits[26] = newBits[2];
            wstgtFlags_bits[27] = newBits[1];
            wstgtFlags_bits[28] = newBits[0];

            // bit 29 - ALS_En
            wstgtFlags_bits[29] = this.Ajuste.Config.WstgtFlags.ALS_En;

            // The finished 32-bit array goes through the same helper as the 64-bit blocks.
            var buffer = BitMisc.FromReverseBitArray(wstgtFlags_bits);

            ret.Add(buffer);

            return ret;
        }

        /// <summary>
        /// Produces the same 32-bit layout as WstgtFlags_GetBuffer, position for position, but
        /// reads Wstgt2Flags. Its ControlType comparison still uses
        /// FlagsType.WstgtFlagsType.ControlTypeEnum.PID. Positions 16 to 19, 30 and 31 stay false
        /// here as well. A layout change made in one of the two methods is not carried over to the
        /// other.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            var ret = new ByteArray();

            // Enabled at position 0 mirrors the first wastegate block.
            var wstgt2Flags_bits = new BitArray(32) { [0] = this.Ajuste.Config.Wstgt2Flags.Enabled };

            // bit 1, 2, 3 - Wstgt Mode
            var newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.Mode) });

            // The 3-bit Mode is packed high-first at positions 1 to 3, as in the first wastegate
            // block.
            wstgt2Flags_bits[1] = newBits[2];
            wstgt2Flags_bits[2] = newBits[1];
            wstgt2Flags_bits[3] = newBits[0];

            // bit 4 - MinTPS_En
            // bit 5 - MinMAP_En
            // bit 6 - BoostPlus_EN
            // bit 7 - BoostPlus_BtnAct_12V
            // bit 8 - InvertOutputs
            // bit 9 - ProgressiveOut_En
            wstgt2Flags_bits[4] = this.Ajuste.Config.Wstgt2Flags.MinTPS_En;
            wstgt2Flags_bits[5] = this.Ajuste.Config.Wstgt2Flags.MinMAP_En;
            wstgt2Flags_bits[6] = this.Ajuste.Config.Wstgt2Flags.BoostPlus_En;
            wstgt2Flags_bits[7] = this.Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V;
            wstgt2Flags_bits[8] = this.Ajuste.Config.Wstgt2Flags.InvertOutputs;
            wstgt2Flags_bits[9] = this.Ajuste.Config.Wstgt2Flags.ProgressiveOut_En;

            // bit 10, 11 - SystemPressure
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.SystemPressure) });

            // SystemPressure fills 10 and 11 with its high bit at 10.
            wstgt2Flags_bits[10] = newBits[1];
            wstgt2Flags_bits[11] = newBits[0];

            // bit 12, 13 - ValveType
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ValveType) });

            wstgt2Flags_bits[12] = newBits[1];
            wstgt2Flags_bits[13] = newBits[0];

            // bit 14, 15 - ValveSpeed
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ValveSpeed) });

            wstgt2Flags_bits[14] = newBits[1];
            wstgt2Flags_bits[15] = newBits[0];

            // bit 20 - ControlType
            wstgt2Flags_bits[20] = (this.Ajuste.Config.Wstgt2Flags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            // bit 21 - Max_MapPressure_EN
            // bit 22 - Max_MapPressure_TwoStep_En
            wstgt2Flags_bits[21] = this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_En;
            wstgt2Flags_bits[22] = this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En;

            // Controller Reaction - bit 23-28
            newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ControlReaction) });

            // ControlReaction fills 23 to 28 high-first. The example value 37 gives the same bit
            // pattern shown for the first wastegate block.
            wstgt2Flags_bits[23] = newBits[5];
            wstgt2Flags_bits[24] = newBits[4];
            wstgt2Flags_bits[25] = newBits[3];
            wstgt2Flags_bits[26] = newBits[2];
            wstgt2Flags_bits[27] = newBits[1];
            wstgt2Flags_bits[28] = newBits[0];

            // bit 29 - ALS_En
            wstgt2Flags_bits[29] = this.Ajuste.Config.Wstgt2Flags.ALS_En;

            // The conversion matches the first wastegate block, so both produce bytes in the same
            // order.
            var buffer = BitMisc.FromReverseBitArray(wstgt2Flags_bits);

            ret.Add(buffer);

            return ret;
        }

        /// <summary>
        /// Builds the 64-bit AuxOutFlags3 block. Every position from 0 to 63 is assigned, mostly as
        /// direct boolean copies. The multi-bit members (GearController_SensorType,
        /// Wheelie_CutStages_Mode, DiffCtrl_BtnMode, DiffCtrl_HBridgeMode, TwoStep_CANSource,
        /// Adjust_Changer_Mode and PitLimit_SwitchMode) are packed high-first into consecutive
        /// positions.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            var ret = new ByteArray();

            var bits = new BitArray(64) { [0] = this.Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput };

            // tp DTBA_T_TransbreakPulse_InvOut
            // bit 0
            bits[0] = this.Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput;

            // DTBA_C_Burnout_InvOut
            // bit 1
            bits[1] = this.Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput;

            // DTBA_C_Burnout_InvIn
            // bit 2
            bits[2] = this.Ajuste.Config.AuxOutFlags3.Burnout_InvertInput;

            // DTBA_GEARCTRL_IGNITION_EN
            // bit 3
            bits[3] = this.Ajuste.Config.AuxOutFlags3.GearController_Ignition_En;

            // DTBA_GEARCTRL_STGAGE_TYPE
            var newBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.GearController_SensorType) });

            // GearController_SensorType is a 3-bit field at 4 to 6. Example: value 4 (binary 100)
            // sets only position 4.
            bits[4] = newBits[2];
            bits[5] = newBits[1];
            bits[6] = newBits[0];

            // DTBA_STBTN_EN
            bits[7] = this.Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled;

            // DTBA_STBTN_EXT_SW_ON
            bits[8] = this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On;

            // DTBA_STBTN_DASH_SW_ON
            bits[9] = this.Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On;

            // DTBA_STBTN_EXT_SW_INV
            bits[10] = this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv;

            // DTBA_STBTN_INVOUT
            bits[11] = this.Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput;

            // DTBA_T_Lambda_ETMP_EN
            bits[12] = this.Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN;

            // DTBA_T_GenPWMOut_MAPMin_En
            bits[13] = this.Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En;

            // DTBA_DCOMVAR_INVOUT_BITM
            bits[14] = this.Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput;

            // DTBA_T_Wheelie_CutStages_Mode
            var wcsm = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            // wcsm holds Wheelie_CutStages_Mode, whose high bit goes to 15 and low bit to 16. The
            // field therefore straddles positions 15 and 16.
            bits[15] = wcsm[1];
            bits[16] = wcsm[0];

            // DTBA_T_FuelPump_EN
            bits[17] = this.Ajuste.Config.AuxOutFlags3.FuelPump_En;

            // DTBA_T_FuelPump_InvOut
            bits[18] = this.Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput;

            // DTBA_T_AuxPump_EN
            bits[19] = this.Ajuste.Config.AuxOutFlags3.AuxPump_En;

            // DTBA_T_AuxPump_InvOut
            bits[20] = this.Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput;

            // DTBA_T_RPMBasedOut_EN
            bits[21] = this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_En;

            // DTBA_T_RPMBasedOut_InvOut
            bits[22] = this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput;

            // DTBA_T_Eletro1_EN
            bits[23] = this.Ajuste.Config.AuxOutFlags3.Eletro1_EN;

            // DTBA_T_Eletro2_EN
            bits[24] = this.Ajuste.Config.AuxOutFlags3.Eletro2_EN;

            // DTBA_T_DiffCtrl_EN
            bits[25] = this.Ajuste.Config.AuxOutFlags3.DiffCtrl_EN;

            // DTBA_T_DiffCtrl_BtnMode
            var newBits2 = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            // newBits2 serves DiffCtrl_BtnMode here and is rebuilt for DiffCtrl_HBridgeMode just
            // below. Each field reads only its own freshly built array.
            bits[26] = newBits2[1];
            bits[27] = newBits2[0];

            // DTBA_T_DiffCtrl_HBridgeMode
            newBits2 = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            // HBridgeMode value 1 sets only 29, and value 2 sets only 28.
            bits[28] = newBits2[1];
            bits[29] = newBits2[0];

            // DTBA_T_LineLock_EN
            bits[30] = this.Ajuste.Config.AuxOutFlags3.LineLock_EN;

            // DTBA_T_LineLock_Burnout_EN
            bits[31] = this.Ajuste.Config.AuxOutFlags3.LineLock_Burnout;

            // DTBA_T_LineLock_TwoStep_EN
            bits[32] = this.Ajuste.Config.AuxOutFlags3.LineLock_TwoStep;

            // DTBA_T_LineLock_ThreeStep_EN
            bits[33] = this.Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep;

            // DTBA_T_LineLock_PressCtrl_EN
            bits[34] = this.Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN;

            // DTBA_T_TwoStep_CANSource
            var newBits4 = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            // TwoStep_CANSource fills 35 and 36 with its high bit at 35.
            bits[35] = newBits4[1];
            bits[36] = newBits4[0];

            // DTBA_T_AC_EN
            bits[37] = this.Ajuste.Config.AuxOutFlags3.AC_EN;

            // DTBA_T_AC_InvOut
            bits[38] = this.Ajuste.Config.AuxOutFlags3.AC_InvertOutput;

            // DTBA_T_ThreeStep_InvIn
            bits[39] = this.Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput;

            // DTBA_T_ProNitro_InvIn
            bits[40] = this.Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput;

            // DTBA_T_Nitro_InvIn
            bits[41] = this.Ajuste.Config.AuxOutFlags3.Nitro_InvertInput;

            // DTBA_T_ProgOut_InvIn
            bits[42] = this.Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput;

            // DTBA_T_AC_InvIn
            bits[43] = this.Ajuste.Config.AuxOutFlags3.AC_InvertInput;

            // DTBA_T_ThreeStep_RollStart_EN
            bits[44] = this.Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En;

            // DTBA_T_MaxThrottlePos_En
            bits[45] = this.Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En;

            // DTBA_T_Adjust_Changer_Mode
            var newBits3 = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            // Adjust_Changer_Mode fills 46 and 47 high-first. The button inversion flags that
            // follow occupy 48 to 53 in button order.
            bits[46] = newBits3[1];
            bits[47] = newBits3[0];

            // DTBA_T_Adjust_Changer_BtnA_Inv
            bits[48] = this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv;

            // DTBA_T_Adjust_Changer_Btn1_Inv
            bits[49] = this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv;

            // DTBA_T_Adjust_Changer_Btn2_Inv
            bits[50] = this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv;

            // DTBA_T_Adjust_Changer_Btn3_Inv
            bits[51] = this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv;

            // DTBA_T_Adjust_Changer_Btn4_Inv
            bits[52] = this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv;

            // DTBA_T_Adjust_Changer_Btn5_Inv
            bits[53] = this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv;

            // DTBA_T_Adjust_Changer_EN
            bits[54] = this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_En;

            // DTBA_T_PitLimit_EN
            bits[55] = this.Ajuste.Config.AuxOutFlags3.PitLimit_En;

            // DTBA_T_PitLimit_SwMode
            var newBits5 = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            // PitLimit_SwitchMode fills 56 and 57. Only the low two bits of the value are kept.
            bits[56] = newBits5[1];
            bits[57] = newBits5[0];

            // DTBA_T_PitLimit_InvIn
            bits[58] = this.Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput;

            // Map Filter
            bits[59] = this.Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En;

            // Timebased Output
            bits[60] = this.Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput;

            // Transbreak Timer Reset on Burnout and Gear Change
            bits[61] = this.Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En;

            // Transbreak Extra Staging
            bits[62] = this.Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En;

            // DTBA_T_Eletro1 Invert Output
            bits[63] = this.Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput;

            // Positions 59 to 63 above complete the block before conversion, so no position is
            // left at its default.
            var buffer = BitMisc.FromReverseBitArray(bits);

            ret.Add(buffer);

            return ret;
        }

        /// <summary>
        /// Builds the 64-bit AuxOutFlags4 block with every position from 0 to 63 assigned. Two
        /// kinds of packing are used: enum members go through Convert.ToInt16 and BitArray, while
        /// several numeric members go through BitMisc.GetBit. Both follow the same high-first
        /// order. Positions 17, 41 and 55 are set by comparing a member with one specific enum
        /// value, so any other value writes false.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            var ret = new ByteArray();

            // There is no initializer. Position 0 is written together with position 1 from the
            // fast protection mode.
            var bits = new BitArray(64);

            // DTBA_T_Inj_Lambda_FastProt_Mode bit 0, 1
            var bt = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });

            // bt holds Inj_Lambda_FastProt_Mode, whose high bit goes to 0 and low bit to 1. bt is
            // rebuilt later for GearDetectionMode_New.
            bits[0] = bt[1];
            bits[1] = bt[0];

            // DTBA_T_GPS_EN bit 2
            // DTBA_T_TwoStep_MaxETC_EN bit 3
            // DTBA_T_MAP_ExternalSensor_EN bit 4
            // DTBA_T_WheelSpeed_EN bit 5
            // DTBA_T_GPSSpeed_EN bit 6
            // DTBA_T_AcelerometerSpeed_EN bit 7
            // DTBA_T_WheelSpeed_Lock_EN bit 8
            // DTBA_T_Idle_Speed_EN bit 9
            // DTBA_T_LeftTurn_Input_Inv bit 10
            // DTBA_T_RightTurn_Input_Inv bit 11
            // DTBA_T_LowBeam_Input_Inv bit 12
            // DTBA_T_HighBeam_Input_Inv bit 13
            // DTBA_T_TransbreakPulse_2Step_En bit 14
            // DTBA_T_TransbreakPulse_3Step_En bit 15
            // DTBA_T_Brake_Inp_Inv bit 16
            bits[2] = this.Ajuste.Config.AuxOutFlags4.GPS_En;
            // Positions 2 to 16 are direct boolean copies, one member each.
            bits[3] = this.Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En;
            bits[4] = this.Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En;
            bits[5] = this.Ajuste.Config.AuxOutFlags4.WheelSpeed_En;
            bits[6] = this.Ajuste.Config.AuxOutFlags4.GPSSpeed_En;
            bits[7] = this.Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En;
            bits[8] = this.Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En;
            bits[9] = this.Ajuste.Config.AuxOutFlags4.Idle_Speed_En;
            bits[10] = this.Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv;
            bits[11] = this.Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv;
            bits[12] = this.Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv;
            bits[13] = this.Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv;
            bits[14] = this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En;
            bits[15] = this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En;
            bits[16] = this.Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN;

            // DTBA_C_Burnout_Initialization_Mode bit 17
            bits[17] = this.Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON;

            // DTBA_T_Twostep_Cut_On bit 18
            // DTBA_T_Twostep_Ret_On bit 19
            // DTBA_GEARCTRL_PwrRed_Dyn bit 20
            // DTBA_T_TransbreakPulse_Align_2Step_En bit 21
            // DTBA_T_TransbreakPulse_Align_3Step_En bit 22
            // DTBA_GEARCHANGEOUT_PwrRed_Dyn bit 23
            // DTBA_T_GearDetectionMode bit 24,25
            // DTBA_T_FlexFuel_En bit 26
            // DTBA_T_MechFuel_En bit 27
            // DTBA_T_MechFuel_StartMode bit 28,29
            // DTBA_T_FlexFuel_Inp_Inv bit 30
            // DTBA_T_FlexFuel_Ignore_Crank bit 31
            // DTBA_T_FlexFuel_Ignore_Load bit 32
            // DTBA_T_GearDetect_R_Switch_Inv bit 33
            // DTBA_T_GearDetect_D_Switch_Inv bit 34
            // DTBA_T_TransbreakPulse_InvOut2 bit 35
            // DTBA_T_Eletro2_InvOut bit 36
            // DTBA_T_Nitro2_Mode_OLD bit 37,38,39
            // DTBA_T_Nitro2_SaidaProgressivaEN bit 40
            // DTBA_T_Nitro2_SinalSaida bit 41
            // DTBA_T_Nitro2_TempEN bit 42
            // DTBA_T_Nitro2_SwitchMode bit 43,44
            // DTBA_T_Nitro2_InvIn bit 45
            // DTBA_T_Flywheel_EN bit 46
            // DTBA_T_ComVar_EN bit 47
            // DTBA_T_VVTI_EN bit 48
            // DTBA_T_Blip_EN bit 49
            // DTBA_T_Blip_Button_Inv bit 50
            // DTBA_T_GearChangeOut_DurationMode bit 51,52
            // CalibCamSensorDecoderEdge bit 53,54
            // DTBA_T_Driveshaft_Resolution bit 55
            // DTBA_T_RPMRead_Filter_En bit 56
            // DTBA_C_DtLog_AdvancedDiag_En bit 57
            // DTBA_T_DownShift_Button_Inv bit 58
            // DTBA_T_BrakeSwitch_Inv bit 59
            // DTBA_T_GearDetectionMode_New (bits 60,61,62,63)
            bits[18] = this.Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On;
            // Positions 18 to 23 are direct copies. Position 17 on the line before is true only
            // when Burnout_Initialization_Mode is ON.
            bits[19] = this.Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On;
            bits[20] = this.Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn;
            bits[21] = this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En;
            bits[22] = this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En;
            bits[23] = this.Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn;

            // DTBA_T_GearDetection_Anl_Mode
            // bit 24,25
            bits[24] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1);
            bits[25] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0);

            // Positions 26 and 27 are plain boolean copies between the two GetBit pairs.
            bits[26] = this.Ajuste.Config.AuxOutFlags4.FlexFuel_En;
            bits[27] = this.Ajuste.Config.AuxOutFlags4.MechFuel_En;

            // DTBA_T_MechFuel_StartMode
            // bit 28, 29
            bits[28] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1);
            bits[29] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0);

            bits[30] = this.Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv;
            bits[31] = this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank;
            bits[32] = this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load;
            bits[33] = this.Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv;
            bits[34] = this.Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv;
            bits[35] = this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2;
            bits[36] = this.Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput;

            // DTBA_T_Nitro2_Mode_OLD
            // bit 37, 38, 39
            bits[37] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2);
            bits[38] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1);
            bits[39] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0);

            bits[40] = this.Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN;
            // Bit 41 is true only when Nitro2_SinalSaida equals Invertida. The enum compared
            // against comes from AuxOutFlagsType, not AuxOutFlags4Type.
            bits[41] = (this.Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits[42] = this.Ajuste.Config.AuxOutFlags4.Nitro2_TempEN;

            // DTBA_T_Nitro2_SwitchMode
            // bit 43, 44
            bits[43] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1);
            bits[44] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0);

            bits[45] = this.Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput;
            bits[46] = this.Ajuste.Config.AuxOutFlags4.FlyWheel_En;
            bits[47] = this.Ajuste.Config.AuxOutFlags4.ComVar_En;
            bits[48] = this.Ajuste.Config.AuxOutFlags4.VVTI_En;
            bits[49] = this.Ajuste.Config.AuxOutFlags4.Blip_En;
            bits[50] = this.Ajuste.Config.AuxOutFlags4.Blip_Button_Inv;

            // DTBA_T_GearChangeOut_DurationMode
            // bit 51, 52
            bits[51] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1);
            bits[52] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0);

            // CalibCamSensorDecoderEdge
            // bit 53, 54
            bits[53] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1);
            bits[54] = BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0);

            // DTBA_T_Driveshaft_Resolution
            bits[55] = this.Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High;

            // DTBA_T_RPMRead_Filter_En
            bits[56] = this.Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En;

            // DTBA_C_DtLog_AdvancedDiag_En
            bits[57] = this.Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En;

            // DTBA_T_DownShift_Button_Inv
            bits[58] = this.Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv;

            // DTBA_T_BrakeSwitch_Inv
            bits[59] = this.Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv;

            // DTBA_T_GearDetectionMode_New (bits 60,61,62,63)
            bt = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            // GearDetectionMode_New is a 4-bit field at 60 to 63 with its high bit at 60. Example:
            // 9 (binary 1001) gives 60=true, 61=false, 62=false, 63=true. Values of 16 or more
            // lose their upper bits.
            bits[60] = bt[3];
            bits[61] = bt[2];
            bits[62] = bt[1];
            bits[63] = bt[0];

            // By this point all 64 positions hold a value, and the helper produces the bytes
            // returned for this block.
            var buffer = BitMisc.FromReverseBitArray(bits);

            // As in the other methods, the single buffer is the whole content of ret.
            ret.Add(buffer);

            return ret;
        }


    }
}
