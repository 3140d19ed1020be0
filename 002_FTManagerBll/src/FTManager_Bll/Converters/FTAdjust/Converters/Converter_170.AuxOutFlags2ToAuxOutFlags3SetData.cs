/*
 * Decodes packed flag buffers into the configuration sub-objects under Ajuste.Config, one method
 * per flag group: AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3.
 * Each method turns the buffer into a bit array and checks its minimum size before writing
 * anything. It then reads single indices as booleans and small groups of indices as integers,
 * which are turned into enum members through TryParseEnum or stored as raw bytes. Most methods
 * index the array returned by BitMisc.ToReverseBitArray. InjLambdaSensorsFlags_SetData uses the
 * plain BitArray constructor, so its indices follow .NET's per-byte order, least significant bit
 * first. The methods share no state beyond the Ajuste.Config object they write, and none depends
 * on another having run first.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters;

using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;

public partial class Converter_170 : IConverter
{
    /// <summary>
    /// Fills AuxOutFlags2 from a buffer of at least 64 bits. The size check comes before the first
    /// assignment, so a short buffer throws and leaves every AuxOutFlags2 property as it was. All
    /// indices here refer to the array produced by BitMisc.ToReverseBitArray, not directly to bit
    /// positions inside the raw bytes.
    /// </summary>
    private void AuxOutFlags2_SetData(ByteArray buffer)
    {
        var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
        if (bitArray.Count < 64)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        //Bits 0 ... 3
        Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];

        // BitArray.CopyTo puts element 0 into bit 0 of tmpArr[0], so listing bit 3 first makes it
        // the least significant bit and bit 1 the most significant. For example, bits 1, 2 and 3
        // set to true, false, true give 1 + 0*2 + 4 = 5, and bit 1 set alone gives 4.
        var tmpArr = new byte[1];
        var tmpBitArr = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
        tmpBitArr.CopyTo(tmpArr, 0);
        // The value from 0 to 7 goes to TryParseEnum, with the current AuxLambdaType passed as the
        // second argument. That helper decides what happens to numbers that match no member.
        Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

        //Bits 4 ... 7
        Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];
        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];

        tmpArr = new byte[1];
        // This is a two-bit field with bit 7 as the low bit and bit 6 as the high bit, so it
        // ranges from 0 to 3. Bit 6 set alone gives 2.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

        //Bits 8 ... 11
        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];
        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];
        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];
        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];

        //Bits 12 ... 15
        tmpArr = new byte[1];
        // This is the same two-bit packing, with bit 13 low and bit 12 high. The MapOutput enables
        // that follow occupy bits 14 and 15.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);

        Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
        Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];

        //Bits 16 ... 21
        Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
        Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];

        tmpArr = new byte[1];
        // NitroSwitchMode is read from bits 18 and 19, between the gear-change flags at 16–17 and
        // 20. Bit 19 is the low bit.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(19), bitArray.Get(18) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

        Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitArray[20];
        Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitArray[21];

        //Bits 22 ... 25
        Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitArray[22];
        Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitArray[23];
        Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitArray[24];
        Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitArray[25];

        //Bits 26 ... 29
        Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitArray[26];
        Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitArray[27];
        Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitArray[28];
        Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitArray[29];

        //Bits 30 ... 31
        tmpArr = new byte[1];
        // Wheelie_Stages_Mode comes from bits 30 and 31, with bit 31 as the low bit. Bit 30 set
        // alone gives 2.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(31), bitArray.Get(30) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

        //Bits 32 ... 34
        tmpArr = new byte[1];
        // Only bits 32 and 33 form this mode, with bit 33 low. Bit 34 is read separately as a flag
        // just below.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(33), bitArray.Get(32) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)tmpArr[0]).TryParseEnum(
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

        Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];

        //Bits 35 ... 36
        tmpArr = new byte[1];
        // BurnoutSwitchMode is a two-bit field. Bit 36 is the low bit and bit 35 the high bit.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(36), bitArray.Get(35) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
        
        //Bits 37 ... 42
        tmpArr = new byte[1];
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(38), bitArray.Get(37) });
        tmpBitArr.CopyTo(tmpArr, 0);
        // This count is stored as the raw byte, without TryParseEnum, so it holds 0 to 3. For
        // example, bit 37 set and bit 38 clear gives 2.
        Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = tmpArr[0];

        tmpArr = new byte[1];
        // Bank B uses the same two-bit raw count from bits 39 and 40, with bit 40 low.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(40), bitArray.Get(39) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = tmpArr[0];

        tmpArr = new byte[1];
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(42), bitArray.Get(41) });
        tmpBitArr.CopyTo(tmpArr, 0);
        // GearChangeOut_Mode is decoded from bits 41 and 42. This completes the three two-bit
        // fields that occupy bits 37 to 42.
        Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

        //Bits 43 ... 47
        Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);

        tmpArr = new byte[1];
        // GearChangeOut_ResetSource uses bits 44 and 45, with bit 45 low. It sits between the
        // power-reduction flag at 43 and the two button-polarity flags at 46–47.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(45), bitArray.Get(44) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

        Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);
        Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);

        //Bits 48 ... 53
        tmpArr = new byte[1];
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(49), bitArray.Get(48) });
        tmpBitArr.CopyTo(tmpArr, 0);
        // GearChangeOut_MultiOutMode uses bits 48 and 49, with bit 49 low, giving 0 to 3.
        Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

        // This single-bit enum is cast directly instead of going through TryParseEnum. C# does not
        // validate enum casts, so the property gets numeric value 1 when bit 50 is set and 0
        // otherwise.
        Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bitArray.Get(50) ? 1 : 0);

        Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);
        Ajuste.Config.AuxOutFlags2.GearController_EN = bitArray.Get(52);
        Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitArray.Get(53);

        //Bits 54 ... 59
        tmpArr = new byte[1];
        // This three-bit field has bit 56 as the low bit and bit 54 as the high bit, so it ranges
        // from 0 to 7. For example, only bit 54 set gives 4, and bits 55 and 56 set give 3.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(56), bitArray.Get(55), bitArray.Get(54) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

        Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitArray.Get(57);
        Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitArray.Get(58);
        Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitArray.Get(59);

        //Bits 60 ... 63
        Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitArray.Get(60);
        Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitArray.Get(61);

        // Bits 62 and 63 are the highest indices read here. They lie within the 64-bit minimum
        // enforced at the top of the method.
        Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitArray.Get(62);
        Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitArray.Get(63);
    }

    /// <summary>
    /// Fills InjLambdaSensorsFlags using new BitArray(byte[]) rather than
    /// BitMisc.ToReverseBitArray. Index i therefore means bit i % 8, counted from the least
    /// significant end, of byte i / 8. For example, a first byte of 0x05 sets Cil1 and Cil3 and
    /// clears Cil2 and Cil4 to Cil8.
    /// </summary>
    private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
    {
        var bitArray = new BitArray(buffer.ToArray());
        // Three bytes are required because the highest index read is 18.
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

        // Indices 8 to 15 are the eight bits of the second byte, lowest first. Cil9 is bit 0 of
        // that byte and Cil16 is bit 7.
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitArray[8];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitArray[9];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitArray[10];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitArray[11];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitArray[12];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitArray[13];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitArray[14];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitArray[15];

        // Indices 16 to 18 are the three lowest bits of the third byte. This is why the check
        // above demands 24 bits even though the highest index read is 18.
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray[16];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray[18];

    }

    /// <summary>
    /// Fills WstgtFlags from a buffer of at least 32 bits, using the reversed-array indexing of
    /// BitMisc.ToReverseBitArray. As in the other methods, the size check precedes every write.
    /// Wstgt2Flags_SetData reads identical bit positions into Wstgt2Flags, field for field.
    /// </summary>
    private void WstgtFlags_SetData(ByteArray buffer)
    {
        var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
        if (bitArray.Count < 32)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);
        var tmpArr = new byte[1];
        // Mode is a three-bit field with bit 3 as the low bit and bit 1 as the high bit. Bit 1 set
        // alone gives 4, and bits 2 and 3 set give 3.
        var tmpBitArr = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.WstgtFlags.Mode = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);

        Ajuste.Config.WstgtFlags.MinTPS_En = bitArray.Get(4);
        Ajuste.Config.WstgtFlags.MinMAP_En = bitArray.Get(5);
        Ajuste.Config.WstgtFlags.BoostPlus_En = bitArray.Get(6);
        Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);
        Ajuste.Config.WstgtFlags.InvertOutputs = bitArray.Get(8);
        Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitArray.Get(9);

        tmpArr = new byte[1];
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10) });
        tmpBitArr.CopyTo(tmpArr, 0);
        // SystemPressure comes from bits 10 and 11, with bit 11 low, giving 0 to 3 before
        // TryParseEnum.
        Ajuste.Config.WstgtFlags.SystemPressure = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

        tmpArr = new byte[1];
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) });
        tmpBitArr.CopyTo(tmpArr, 0);
        // ValveType uses the same two-bit packing over bits 12 and 13, with bit 13 low.
        Ajuste.Config.WstgtFlags.ValveType = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

        tmpArr = new byte[1];
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(15), bitArray.Get(14) });
        tmpBitArr.CopyTo(tmpArr, 0);
        // ValveSpeed uses bits 14 and 15, with bit 15 low. Bit 14 set alone gives 2.
        Ajuste.Config.WstgtFlags.ValveSpeed = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);

        // ControlType is cast directly from one bit, so it is numeric 0 or 1 with no TryParseEnum
        // step. The read jumps from index 15 to index 20.
        Ajuste.Config.WstgtFlags.ControlType = (FlagsType.WstgtFlagsType.ControlTypeEnum)(bitArray.Get(20) ? 1 : 0);
        Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);
        Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

        tmpArr = new byte[1];
        // This six-bit field has bit 28 as the least significant and bit 23 as the most
        // significant. It is stored raw in ControlReaction, giving a range of 0 to 63. For
        // example, bits 23 and 28 set give 32 + 1 = 33, and bit 27 set alone gives 2.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(28), bitArray.Get(27), bitArray.Get(26), bitArray.Get(25), bitArray.Get(24), bitArray.Get(23) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.WstgtFlags.ControlReaction = tmpArr[0];

        // ALS_En at bit 29 is the highest index read. It lies inside the 32-bit minimum.
        Ajuste.Config.WstgtFlags.ALS_En = bitArray.Get(29);
    }

    /// <summary>
    /// Decodes Wstgt2Flags with exactly the same positions and packing as WstgtFlags_SetData. Its
    /// ControlType cast also uses FlagsType.WstgtFlagsType.ControlTypeEnum. A layout change made in
    /// one of these two methods has no effect on the other.
    /// </summary>
    private void Wstgt2Flags_SetData(ByteArray buffer)
    {
        var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
        if (bitArray.Count < 32)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.Wstgt2Flags.Enabled = bitArray.Get(0);
        var tmpArr = new byte[1];
        var tmpBitArr = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.Wstgt2Flags.Mode = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);

        Ajuste.Config.Wstgt2Flags.MinTPS_En = bitArray.Get(4);
        Ajuste.Config.Wstgt2Flags.MinMAP_En = bitArray.Get(5);
        Ajuste.Config.Wstgt2Flags.BoostPlus_En = bitArray.Get(6);
        Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bitArray.Get(7);
        Ajuste.Config.Wstgt2Flags.InvertOutputs = bitArray.Get(8);
        Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bitArray.Get(9);

        tmpArr = new byte[1];
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);

        tmpArr = new byte[1];
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.Wstgt2Flags.ValveType = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);

        tmpArr = new byte[1];
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(15), bitArray.Get(14) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)tmpArr[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);

        Ajuste.Config.Wstgt2Flags.ControlType = (FlagsType.WstgtFlagsType.ControlTypeEnum)(bitArray.Get(20) ? 1 : 0);
        Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bitArray.Get(21);
        Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

        tmpArr = new byte[1];
        // This is the same six-bit packing as for WstgtFlags. Bit 28 is the low bit and bit 23 the
        // high bit, so bits 24 and 25 set give 16 + 8 = 24.
        tmpBitArr = new BitArray(new bool[] { bitArray.Get(28), bitArray.Get(27), bitArray.Get(26), bitArray.Get(25), bitArray.Get(24), bitArray.Get(23) });
        tmpBitArr.CopyTo(tmpArr, 0);
        Ajuste.Config.Wstgt2Flags.ControlReaction = tmpArr[0];

        Ajuste.Config.Wstgt2Flags.ALS_En = bitArray.Get(29);
    }

    /// <summary>
    /// Fills AuxOutFlags3 from a buffer of at least 64 bits, checked before any write. Multi-bit
    /// fields here are built by BitMisc.BitsToInt from a reordered bool array, not through
    /// BitArray.CopyTo. The order of the listed indices, higher index first, is what BitsToInt
    /// receives.
    /// </summary>
    private void AuxOutFlags3_SetData(ByteArray buffer)
    {
        var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
        if (bitArray.Count < 64)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        //Bit 0 ... 3
        Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitArray[0];
        Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitArray[1];
        Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitArray[2];
        Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitArray[3];

        //Bit 4 ... 7
        Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new bool[] { bitArray.Get(6), bitArray.Get(5), bitArray.Get(4) })
            .TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

        // StarterBtn_Enabled comes from bit 7. The sensor type just above takes bits 4 to 6.
        Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bitArray[7];

        //Bit 8 ... 11
        Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bitArray[8];
        Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bitArray[9];
        Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bitArray[10];
        Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bitArray[11];

        //Bit 12 ... 16
        Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bitArray[12];
        Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bitArray[13];
        Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bitArray[14];
        // Wheelie_CutStages_Mode takes bits 15 and 16 of this buffer, listed with 16 first. It is
        // a different property from AuxOutFlags2.Wheelie_Stages_Mode, which comes from bits 30 and
        // 31 of the AuxOutFlags2 buffer.
        Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(16), bitArray.Get(15) })
            .TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

        //Bit 17 ... 20
        Ajuste.Config.AuxOutFlags3.FuelPump_En = bitArray.Get(17);
        // The fuel-pump and aux-pump enable and output-inversion flags occupy bits 17 to 20, in
        // pairs.
        Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bitArray.Get(18);
        Ajuste.Config.AuxOutFlags3.AuxPump_En = bitArray.Get(19);
        Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bitArray.Get(20);

        //Bit 21 ... 24
        Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bitArray.Get(21);
        Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bitArray.Get(22);
        Ajuste.Config.AuxOutFlags3.Eletro1_EN = bitArray.Get(23);
        Ajuste.Config.AuxOutFlags3.Eletro2_EN = bitArray.Get(24);

        //Bit 25 ... 29
        Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bitArray.Get(25);
        // DiffCtrl_BtnMode is built from bits 26 and 27, with 27 listed first. The enable flag for
        // this group sits at bit 25.
        Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc
            .BitsToInt(new bool[] { bitArray.Get(27), bitArray.Get(26) })
            .TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
        
        // DiffCtrl_HBridgeMode takes the next pair, bits 28 and 29, with 29 listed first.
        Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc
            .BitsToInt(new bool[] { bitArray.Get(29), bitArray.Get(28) })
            .TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

        //Bit 30 ... 33
        Ajuste.Config.AuxOutFlags3.LineLock_EN = bitArray.Get(30);
        // The LineLock flags cover bits 30 to 33. The enable comes first, at 30, followed by the
        // burnout, two-step and three-step options.
        Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bitArray.Get(31);
        Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bitArray.Get(32);
        Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bitArray.Get(33);

        //Bit 34 ... 38
        Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bitArray.Get(34);
        // TwoStep_CANSource is built from bits 35 and 36, with 36 listed first. It sits between
        // the line-lock pressure flag at 34 and the AC flags at 37–38.
        Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new bool[] { bitArray.Get(36), bitArray.Get(35) })
            .TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

        Ajuste.Config.AuxOutFlags3.AC_EN = bitArray.Get(37);
        Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bitArray.Get(38);

        //Bit 39 ... 42
        Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bitArray.Get(39);
        // Bits 39 to 42 are four input-inversion flags for separate features, each taken as one
        // bit.
        Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bitArray.Get(40);
        Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bitArray.Get(41);
        Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bitArray.Get(42);

        //Bit 43 ... 47
        Ajuste.Config.AuxOutFlags3.AC_InvertInput = bitArray.Get(43);
        Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bitArray.Get(44);
        Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bitArray.Get(45);
        // Adjust_Changer_Mode is built from bits 46 and 47, with 47 listed first. The group's
        // button inversion flags follow at 48 to 53 and its enable at 54.
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(47), bitArray.Get(46) })
            .TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

        //Bit 48 ... 51
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bitArray.Get(48);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bitArray.Get(49);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bitArray.Get(50);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bitArray.Get(51);

        //Bit 52 ... 55
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bitArray.Get(52);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bitArray.Get(53);
        // Adjust_Changer_En is read after its six button-inversion bits, at index 54.
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bitArray.Get(54);
        Ajuste.Config.AuxOutFlags3.PitLimit_En = bitArray.Get(55);

        //BIT 56 ... 59
        Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new bool[] { bitArray.Get(57), bitArray.Get(56) })
            .TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
        // PitLimit_InvertInput at bit 58 follows the two-bit switch mode at 56–57.
        Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bitArray.Get(58);
        Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bitArray.Get(59);

        //BIT 60 ... 63
        Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bitArray.Get(60);
        Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bitArray.Get(61);
        Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bitArray.Get(62);
        // Bit 63 is the highest index read and the last one covered by the 64-bit minimum.
        Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bitArray.Get(63);
    }
}
