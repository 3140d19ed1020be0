/*
 * Decodes packed configuration flags from byte buffers and writes them into four flag groups of
 * Ajuste.Config: auxiliary outputs 2, lambda sensor selection per injector, wastegate, and
 * auxiliary outputs 3. Each method turns its buffer into a BitArray and rejects it with
 * InvalidOperationException when it holds too few bits. It then copies single bits straight into
 * boolean properties and assembles groups of two to six bits into integers, which become enum
 * values or raw bytes. Three methods read through BitMisc.ToReverseBitArray, while the lambda
 * sensor method reads a plain BitArray, so the two kinds number their bits differently. Each
 * method writes only to its own sub-object of Ajuste.Config, so the four do not depend on each
 * other's call order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.InjLambdaSensorsFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
  /// <summary>
  /// Conversor para estrutura de ajuste ID 161
  /// </summary>
  public partial class Converter_161 : IConverter {

    #region Flags Protected Methods
    /// <summary>
    /// Fills AuxOutFlags2 from a buffer of at least 64 bits, and every index from 0 to 63 is read.
    /// Single bits become booleans. Groups of two or three bits become enum values through
    /// TryParseEnum, except the two fuel flow fields, which keep their raw number. Bit 50 picks
    /// between two enum members: KeepActive when it is set and Pulse when it is clear.
    /// </summary>
    private void AuxOutFlags2_SetData(ByteArray buffer) {
      // The "// 000" style labels in the regions below are indices into this reversed array, not
      // into a plain BitArray of the same bytes, so they must not be mixed with the numbering used
      // by InjLambdaSensorsFlags_SetData.
      BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

      // The guard runs before any property is written, so a buffer that is too short leaves
      // AuxOutFlags2 exactly as it was. Bits beyond index 63 pass the check and are ignored.
      if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

      #region AuxLambdaEnabled
      // 000
      Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
      #endregion AuxLambdaEnabled

      #region AuxLambdaType
      // 001, 002, 003
      byte[] auxLambdaType = new byte[1];
      // A BitArray built from a bool array puts the first element at index 0, and CopyTo packs
      // index 0 into the lowest bit of the byte. So bits[3] becomes value bit 0, bits[2] bit 1,
      // and bits[1] bit 2, which makes the lowest index the most significant. For example,
      // bits[1]=1, bits[2]=0, bits[3]=1 gives 4+0+1 = 5, and the possible range is 0 to 7.
      new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(auxLambdaType, 0);
      // The byte is widened to int and passed to TryParseEnum together with the property's current
      // value. How a number that has no matching enum member is handled depends on TryParseEnum.
      Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)auxLambdaType[0]).TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
      #endregion AuxLambdaType

      #region GearRPMDropTimeOut_EN
      // 004
      Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
      #endregion GearRPMDropTimeOut_EN

      #region TimeBasedOutput_EN
      // 005
      Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
      #endregion TimeBasedOutput_EN

      #region TimeBasedOutputActivationMode
      // 006, 007
      byte[] timeBasedOutputActivationMode = new byte[1];
      // This is the same packing with two bits: bits[7] is value bit 0 and bits[6] is value bit 1,
      // so the range is 0 to 3. For example, bits[6]=1 and bits[7]=0 give 2.
      new BitArray(new[] { bits.Get(7), bits.Get(6) }).CopyTo(timeBasedOutputActivationMode, 0);
      // The value is converted the same way as AuxLambdaType, with the current
      // TimeBasedOutputActivationMode passed as the second argument.
      Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)timeBasedOutputActivationMode[0]).TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
      #endregion TimeBasedOutputActivationMode

      #region TimeBasedOutput_RPM_EN
      // 008
      Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
      #endregion TimeBasedOutput_RPM_EN

      #region TimeBasedOutput_TPS_EN
      // 009
      Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
      #endregion TimeBasedOutput_TPS_EN

      #region TimeBasedOutput_DriveShaft_EN
      // 010
      Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
      #endregion TimeBasedOutput_DriveShaft_EN

      #region TimeBasedOutput_Speed_EN
      // 011
      Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
      #endregion TimeBasedOutput_Speed_EN

      #region MapOutputMode
      // 012, 013
      byte[] mapOutputMode = new byte[1];
      // Here bits[13] is the low bit and bits[12] the high bit. For example, bits[12]=0 and
      // bits[13]=1 give 1, and bits[12]=1 and bits[13]=1 give 3.
      new BitArray(new[] { bits.Get(13), bits.Get(12) }).CopyTo(mapOutputMode, 0);
      // The 0 to 3 result is mapped to MapOutputModeEnum, with the existing MapOutputMode passed
      // alongside.
      Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)mapOutputMode[0]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);
      #endregion MapOutputMode

      #region MapOutput_RPM_EN
      // 014
      Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
      #endregion MapOutput_RPM_EN

      #region MapOutput_TPS_EN
      // 015
      Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
      #endregion MapOutput_TPS_EN

      #region GearChangeEnrich_EN
      // 016
      Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
      #endregion GearChangeEnrich_EN

      #region GearChangeEnrich_UseTPS
      // 017
      Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
      #endregion GearChangeEnrich_UseTPS

      #region NitroSwitchMode
      // 018, 019
      byte[] nitroSwitchMode = new byte[1];
      // Here bits[19] is the low bit and bits[18] the high bit, so bits[18]=1 and bits[19]=0 give
      // 2.
      new BitArray(new[] { bits.Get(19), bits.Get(18) }).CopyTo(nitroSwitchMode, 0);
      // NitroSwitchMode is converted through TryParseEnum in the same way as the other two-bit
      // modes.
      Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitroSwitchMode[0]).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
      #endregion NitroSwitchMode

      #region GearChangeMinTime_EN
      // 020
      Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];
      #endregion GearChangeMinTime_EN

      #region MapOutputInverted
      // 021
      Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];
      #endregion MapOutputInverted

      #region Wheelie_RetardStage_EN
      // 022
      Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];
      #endregion Wheelie_RetardStage_EN

      #region Wheelie_RetardStage_InvertOutputs
      // 023
      Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];
      #endregion Wheelie_RetardStage_InvertOutputs

      #region Wheelie_RetardStage_Height_EN
      // 024
      Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];
      #endregion Wheelie_RetardStage_Height_EN

      #region Wheelie_RetardStage_YawRate_EN
      // 025
      Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];
      #endregion Wheelie_RetardStage_YawRate_EN

      #region Wheelie_CutStage_EN
      // 026
      Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];
      #endregion Wheelie_CutStage_EN

      #region Wheelie_CutStage_InvertOutputs
      // 027
      Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];
      #endregion Wheelie_CutStage_InvertOutputs

      #region Wheelie_CutStage_Height_EN
      // 028
      Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];
      #endregion Wheelie_CutStage_Height_EN

      #region Wheelie_CutStage_YawRate_EN
      // 029
      Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];
      #endregion Wheelie_CutStage_YawRate_EN

      #region Wheelie_Stages_Mode
      // 030, 031
      byte[] wheelieStagesMode = new byte[1];
      // Bits 30 and 31 close out the first 32 indices. As before, bits[31] is the low bit and
      // bits[30] the high bit, so the range is 0 to 3.
      new BitArray(new[] { bits.Get(31), bits.Get(30) }).CopyTo(wheelieStagesMode, 0);
      // WheelieStagesModeEnum is also the enum that AuxOutFlags3_SetData uses for
      // Wheelie_CutStages_Mode, so both fields share one value mapping.
      Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)wheelieStagesMode[0]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
      #endregion Wheelie_Stages_Mode

      #region LambdaClosedLoopOnCutMode
      // 032, 033
      byte[] lambdaCLoopCut = new byte[1];
      // The pair 32 and 33 starts the second half of the 64 bits. Here bits[33] is value bit 0 and
      // bits[32] value bit 1.
      new BitArray(new[] { bits.Get(33), bits.Get(32) }).CopyTo(lambdaCLoopCut, 0);
      // The value is parsed into LambdaClosedLoopCutModeEnum, with the existing
      // LambdaClosedLoopOnCutMode passed as the second argument.
      Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lambdaCLoopCut[0]).TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
      #endregion LambdaClosedLoopOnCutMode

      #region LambdaClosedLoopAvrProtec_EN
      // 034
      Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];
      #endregion LambdaClosedLoopAvrProtec_EN

      #region BurnoutSwitchMode
      // 035, 036
      byte[] burnoutSwitchMode = new byte[1];
      // BurnoutSwitchMode begins on an odd index. Here bits[36] is the low bit and bits[35] the
      // high bit, so bits[35]=1 and bits[36]=1 give 3.
      new BitArray(new[] { bits.Get(36), bits.Get(35) }).CopyTo(burnoutSwitchMode, 0);
      // The value is converted with TryParseEnum like the other two-bit switch modes.
      Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnoutSwitchMode[0]).TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
      #endregion BurnoutSwitchMode

      #region Inj_BankA_FuelFlow_DecQtty
      // 037, 038
      byte[] injBankA = new byte[1];
      // Here bits[38] is value bit 0 and bits[37] value bit 1. For example, bits[37]=1 and
      // bits[38]=0 give 2.
      new BitArray(new[] { bits.Get(38), bits.Get(37) }).CopyTo(injBankA, 0);
      // The value is stored as a plain number with no enum check, so it can hold any of 0 to 3 as
      // read.
      Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = injBankA[0];
      #endregion Inj_BankA_FuelFlow_DecQtty

      #region Inj_BankB_FuelFlow_DecQtty
      // 039, 040
      byte[] injBankB = new byte[1];
      // This pair straddles indices 39 and 40. It is built from array indices alone, so it follows
      // the same packing: bits[40] is the low bit and bits[39] the high bit.
      new BitArray(new[] { bits.Get(40), bits.Get(39) }).CopyTo(injBankB, 0);
      // Like bank A, the value is stored raw, in the range 0 to 3.
      Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = injBankB[0];
      #endregion Inj_BankB_FuelFlow_DecQtty

      #region GearChangeOut_Mode
      // 041, 042
      byte[] gearChangeOutMode = new byte[1];
      // Here bits[42] is the low bit and bits[41] the high bit, so bits[41]=0 and bits[42]=1 give
      // 1.
      new BitArray(new[] { bits.Get(42), bits.Get(41) }).CopyTo(gearChangeOutMode, 0);
      // The value is mapped to GearChangeOutModeEnum, with the existing GearChangeOut_Mode passed
      // as the second argument.
      Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangeOutMode[0]).TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
      #endregion GearChangeOut_Mode

      #region GearChangeOut_PwrRed_En
      // 043
      Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);
      #endregion GearChangeOut_PwrRed_En

      #region GearChangeOut_ResetSource
      // 044, 045
      byte[] gearChangeOutResetSource = new byte[1];
      // Here bits[45] is value bit 0 and bits[44] value bit 1, giving a range of 0 to 3.
      new BitArray(new[] { bits.Get(45), bits.Get(44) }).CopyTo(gearChangeOutResetSource, 0);
      // The value is parsed into GearChangeResetSourceEnum, with the current
      // GearChangeOut_ResetSource passed along.
      Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangeOutResetSource[0]).TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
      #endregion GearChangeOut_ResetSource

      #region GearChangeOut_ResetBtnAct_12V
      // 046
      Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
      #endregion GearChangeOut_ResetBtnAct_12V

      #region GearChangeOut_UpShiftBtnAct_12V
      // 047
      Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);
      #endregion GearChangeOut_UpShiftBtnAct_12V

      #region GearChangeOut_MultiOutMode
      // 048, 049
      byte[] gearChangeOutMultiOutMode = new byte[1];
      // Here bits[49] is the low bit and bits[48] the high bit. For example, bits[48]=1 and
      // bits[49]=1 give 3.
      new BitArray(new[] { bits.Get(49), bits.Get(48) }).CopyTo(gearChangeOutMultiOutMode, 0);
      // The value is converted into GearChangeMultiOutModeEnum with TryParseEnum.
      Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)gearChangeOutMultiOutMode[0]).TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
      #endregion GearChangeOut_MultiOutMode

      #region GearChangeOut_DurationMode
      // 050
      Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = bits.Get(50) ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
      #endregion GearChangeOut_DurationMode

      #region GearChangeOut_OutSignal_12V
      // 051
      Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
      #endregion GearChangeOut_OutSignal_12V

      #region GearController_EN
      // 052
      Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
      #endregion GearController_EN

      #region GearController_MinTPS_EN
      // 053
      Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);
      #endregion GearController_MinTPS_EN

      #region GearController_StGage_Shifter_Type
      // 054, 055, 056
      byte[] gearControllerStGage = new byte[1];
      // This is the second three-bit field in this method. Here bits[56] is value bit 0, bits[55]
      // bit 1, and bits[54] bit 2. For example, bits[54]=0, bits[55]=1, bits[56]=1 give 0+2+1 = 3.
      new BitArray(new[] { bits.Get(56), bits.Get(55), bits.Get(54) }).CopyTo(gearControllerStGage, 0);
      // The 0 to 7 result is mapped to StGageShifterTypeEnum, with the existing shifter type
      // passed as the second argument.
      Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)gearControllerStGage[0]).TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
      #endregion GearController_StGage_Shifter_Type

      #region GearController_StGage_Shifter_Inv
      // 057
      Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
      #endregion GearController_StGage_Shifter_Inv

      #region TwoStep_Button_InvertInput
      // 058
      Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
      #endregion TwoStep_Button_InvertInput

      #region TwoStep_ClutchBtn_InvertInput
      // 059
      Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
      #endregion TwoStep_ClutchBtn_InvertInput

      #region TwoStep_LineLock_InvertOutput
      // 060
      Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
      #endregion TwoStep_LineLock_InvertOutput

      #region TwoStep_Launch_Delay_EN
      // 061
      Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
      #endregion TwoStep_Launch_Delay_EN

      #region 062
      // 062
      Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
      #endregion 062

      #region 063
      // 063
      Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
      #endregion 063
    }

    /// <summary>
    /// Fills InjLambdaSensorsFlags, which holds only booleans: sixteen per-cylinder selections,
    /// then the left bank, the right bank and the exhaust. It needs at least 24 bits but reads only
    /// indices 0 to 18, so indices 19 to 23 are ignored.
    /// </summary>
    private void InjLambdaSensorsFlags_SetData(ByteArray buffer) {

      // Unlike the other three methods, this uses a plain BitArray. Index 0 is therefore the least
      // significant bit of the first byte, and index 8 is the least significant bit of the second
      // byte.
      BitArray bits = new BitArray(buffer.ToArray());

      // The check fails for buffers under three bytes, and it throws before any sensor flag is
      // written.
      if (bits.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");

      #region Inj_Lambda_O2_Cil1
      // Cylinder 1 is the least significant bit of the first byte, so a first byte of 0x01 selects
      // only this cylinder.
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bits[0];
      #endregion Inj_Lambda_O2_Cil1

      #region Inj_Lambda_O2_Cil2
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bits[1];
      #endregion Inj_Lambda_O2_Cil2

      #region Inj_Lambda_O2_Cil3
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bits[2];
      #endregion Inj_Lambda_O2_Cil3

      #region Inj_Lambda_O2_Cil4
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bits[3];
      #endregion Inj_Lambda_O2_Cil4

      #region Inj_Lambda_O2_Cil5
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bits[4];
      #endregion Inj_Lambda_O2_Cil5

      #region Inj_Lambda_O2_Cil6
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bits[5];
      #endregion Inj_Lambda_O2_Cil6

      #region Inj_Lambda_O2_Cil7
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bits[6];
      #endregion Inj_Lambda_O2_Cil7

      #region Inj_Lambda_O2_Cil8
      // Cylinder 8 is the most significant bit of the first byte (0x80), so a first byte of 0xFF
      // selects cylinders 1 to 8.
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bits[7];
      #endregion Inj_Lambda_O2_Cil8

      #region Inj_Lambda_O2_Cil9
      // Cylinder 9 begins the second byte, at its least significant bit.
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bits[8];
      #endregion Inj_Lambda_O2_Cil9

      #region Inj_Lambda_O2_Cil10
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bits[9];
      #endregion Inj_Lambda_O2_Cil10

      #region Inj_Lambda_O2_Cil11
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bits[10];
      #endregion Inj_Lambda_O2_Cil11

      #region Inj_Lambda_O2_Cil12
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bits[11];
      #endregion Inj_Lambda_O2_Cil12

      #region Inj_Lambda_O2_Cil13
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bits[12];
      #endregion Inj_Lambda_O2_Cil13

      #region Inj_Lambda_O2_Cil14
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bits[13];
      #endregion Inj_Lambda_O2_Cil14

      #region Inj_Lambda_O2_Cil15
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bits[14];
      #endregion Inj_Lambda_O2_Cil15

      #region Inj_Lambda_O2_Cil16
      // Cylinder 16 is the most significant bit of the second byte.
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bits[15];
      #endregion Inj_Lambda_O2_Cil16

      #region Inj_Lambda_O2_Left_Bank
      // The bank and exhaust selections come from the third byte: the left bank is its bit 0
      // (0x01).
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
      #endregion Inj_Lambda_O2_Left_Bank

      #region Inj_Lambda_O2_Right_Bank
      // The right bank is bit 1 (0x02) of the third byte.
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
      #endregion Inj_Lambda_O2_Right_Bank

      #region Inj_Lambda_O2_Exhaust
      // The exhaust is bit 2 (0x04) of the third byte. The remaining bits of that byte are not
      // read.
      Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
      #endregion Inj_Lambda_O2_Exhaust
    }

    /// <summary>
    /// Fills WstgtFlags from at least 32 bits in the reversed numbering. Indices 16 to 19 and 29 to
    /// 31 are not read. Bit 20 chooses the control type: PID when set and Aproximacao when clear.
    /// ControlReaction is a six-bit number stored raw rather than as an enum.
    /// </summary>
    private void WstgtFlags_SetData(ByteArray buffer) {

      // This uses the same reversed numbering as AuxOutFlags2_SetData, so the region labels below
      // are indices into this array.
      BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

      // A buffer shorter than 32 bits throws before Enabled or any other wastegate property
      // changes.
      if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

      #region WstgtFlags_Enabled
      // 000
      Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);
      #endregion WstgtFlags_Enabled

      #region WstgtFlags_Mode
      // 001, 002, 003
      byte[] mode = new byte[1];
      // Here bits[3] is value bit 0, bits[2] bit 1, and bits[1] bit 2. For example, bits[1]=0,
      // bits[2]=1, bits[3]=1 give 3, within a range of 0 to 7.
      new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(mode, 0);
      // The value is parsed into WastegateCtrlModeEnum, with the current Mode passed as the second
      // argument.
      Ajuste.Config.WstgtFlags.Mode = ((int)mode[0]).TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);
      #endregion WstgtFlags_Mode

      #region MinTPS_En
      // 004
      Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
      #endregion MinTPS_En

      #region MinMAP_En
      // 005
      Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
      #endregion MinMAP_En

      #region BoostPlus_En
      // 006
      Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
      #endregion BoostPlus_En

      #region BoostPlus_BtnAct_12V
      // 007
      Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
      #endregion BoostPlus_BtnAct_12V

      #region InvertOutputs
      // 008
      Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
      #endregion InvertOutputs

      #region ProgressiveOut_En
      // 009
      Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);
      #endregion ProgressiveOut_En

      #region SystemPressure
      // 010, 011
      byte[] systemPressure = new byte[1];
      // Here bits[11] is the low bit and bits[10] the high bit, so bits[10]=1 and bits[11]=0 give
      // 2.
      new BitArray(new[] { bits.Get(11), bits.Get(10) }).CopyTo(systemPressure, 0);
      // The value is converted into SystemPressureEnum with TryParseEnum.
      Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressure[0]).TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);
      #endregion SystemPressure

      #region ValveType
      // 012, 013
      byte[] valveType = new byte[1];
      // Here bits[13] is the low bit and bits[12] the high bit, giving a range of 0 to 3.
      new BitArray(new[] { bits.Get(13), bits.Get(12) }).CopyTo(valveType, 0);
      // The value is mapped to ValveTypeEnum, with the existing ValveType passed as the second
      // argument.
      Ajuste.Config.WstgtFlags.ValveType = ((int)valveType[0]).TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);
      #endregion ValveType

      #region ValveSpeed
      // 014, 015
      byte[] valveSpeed = new byte[1];
      // Here bits[15] is the low bit and bits[14] the high bit. After this pair, reading skips to
      // index 20.
      new BitArray(new[] { bits.Get(15), bits.Get(14) }).CopyTo(valveSpeed, 0);
      // The value is parsed into ValveSpeedEnum in the same way as the other two-bit fields.
      Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeed[0]).TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);
      #endregion ValveSpeed

      #region ControlType
      // 020
      Ajuste.Config.WstgtFlags.ControlType = (bits.Get(20)) ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;
      #endregion ControlType

      #region Max_MapPressure_En
      // 021
      Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
      #endregion Max_MapPressure_En

      #region Max_MapPressure_TwoStep_En
      // 022
      Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);
      #endregion Max_MapPressure_TwoStep_En

      #region ControlReaction
      // 028, 027, 026, 025, 024, 023
      byte[] controlReaction = new byte[1];
      // The six bits pack with bits[28] as value bit 0 and bits[23] as value bit 5, so the range
      // is 0 to 63. For example, bits[23]=1 and bits[25]=1 with the rest clear give 32+8 = 40.
      new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) }).CopyTo(controlReaction, 0);
      // The value is stored directly with no enum check. At most six bits are set, so it always
      // fits in the single byte.
      Ajuste.Config.WstgtFlags.ControlReaction = controlReaction[0];
      #endregion ControlReaction
    }

    /// <summary>
    /// Fills AuxOutFlags3 from at least 64 bits in the reversed numbering, and every index from 0
    /// to 63 is read. Multi-bit fields are built with BitMisc.BitsToInt, with the highest index
    /// passed first, mirroring the element order of the BitArray arrays in the other methods.
    /// Wheelie_CutStages_Mode, at bits 15 and 16, is parsed with the AuxOutFlags2Type wheelie
    /// stages enum.
    /// </summary>
    private void AuxOutFlags3_SetData(ByteArray buffer) {

      // The region labels below count from 000 in this reversed array, in the same way as in
      // AuxOutFlags2_SetData.
      BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

      // The guard throws before any AuxOutFlags3 property is assigned, so a short buffer leaves
      // the whole group unchanged. Extra bits beyond 63 are ignored.
      if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

      #region TransbreakPulse_InvertOutput
      // 000
      Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
      #endregion TransbreakPulse_InvertOutput

      #region Burnout_InvertOutput
      // 001
      Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
      #endregion Burnout_InvertOutput

      #region Burnout_InvertInput
      // 002
      Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
      #endregion Burnout_InvertInput

      #region GearController_Ignition_En
      // 003
      Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
      #endregion GearController_Ignition_En

      #region GearController_SensorType
      // 004, 005, 006
      Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(bits[6], bits[5], bits[4]).TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
      #endregion GearController_SensorType

      #region StarterBtn_Enabled
      // 007
      Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
      #endregion StarterBtn_Enabled

      #region StarterBtn_External_Switch_On
      // 008
      Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
      #endregion StarterBtn_External_Switch_On

      #region StarterBtn_Dash_Switch_On
      // 009
      Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
      #endregion StarterBtn_Dash_Switch_On

      #region StarterBtn_External_Switch_Inv
      // 010
      Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
      #endregion StarterBtn_External_Switch_Inv

      #region StarterBtn_InvertOutput
      // 011
      Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
      #endregion StarterBtn_InvertOutput

      #region LambdaClosedLoop_EngTemp_EN
      // 012
      Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
      #endregion LambdaClosedLoop_EngTemp_EN

      #region GenPWMOut_MAPMin_En
      // 013
      Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
      #endregion GenPWMOut_MAPMin_En

      #region ComVar_InvertOutput
      // 014
      Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
      #endregion ComVar_InvertOutput

      #region Wheelie_CutStages_Mode
      // 016, 015
      Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(bits[16], bits[15]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
      #endregion Wheelie_CutStages_Mode

      #region FuelPump_En
      // 017
      Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
      #endregion FuelPump_En

      #region FuelPump_InvertOuput
      // 018
      Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);
      #endregion FuelPump_InvertOuput

      #region AuxPump_En
      // 019
      Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
      #endregion AuxPump_En

      #region AuxPump_InvertOuput
      // 020
      Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);
      #endregion AuxPump_InvertOuput

      #region RPMBasedOut_En
      // 021
      Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
      #endregion RPMBasedOut_En

      #region RPMBasedOut_InvertOuput
      // 022
      Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);
      #endregion RPMBasedOut_InvertOuput

      #region Eletro1_EN
      // 023
      Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
      #endregion Eletro1_EN

      #region Eletro2_EN
      // 024
      Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);
      #endregion Eletro2_EN

      #region DiffCtrl_EN
      // 025
      Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);
      #endregion DiffCtrl_EN

      #region DiffCtrl_BtnMode
      // 026, 027
      Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(bits[27], bits[26]).TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
      #endregion DiffCtrl_BtnMode

      #region DiffCtrl_HBridgeMode
      // 028, 029
      Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(bits[29], bits[28]).TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
      #endregion DiffCtrl_HBridgeMode

      #region LineLock_EN
      // 030
      Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
      #endregion LineLock_EN

      #region LineLock_Burnout
      // 031
      Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
      #endregion LineLock_Burnout

      #region LineLock_TwoStep
      // 032
      Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
      #endregion LineLock_TwoStep

      #region LineLock_ThreeStep
      // 033
      Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
      #endregion LineLock_ThreeStep

      #region LineLock_PressCtrl_EN
      // 034
      Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);
      #endregion LineLock_PressCtrl_EN

      #region TwoStep_CANSource
      // 035, 036
      Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(bits[36], bits[35]).TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
      #endregion TwoStep_CANSource

      #region AC_EN
      // 037
      Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
      #endregion AC_EN

      #region AC_InvertOutput
      // 038
      Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);
      #endregion AC_InvertOutput

      #region ThreeStep_InvertInput
      // 039
      Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
      #endregion ThreeStep_InvertInput

      #region ProNitro_InvertInput
      // 040
      Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
      #endregion ProNitro_InvertInput

      #region Nitro_InvertInput
      // 041
      Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
      #endregion Nitro_InvertInput

      #region ProgOut_InvertInput
      // 042
      Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
      #endregion ProgOut_InvertInput

      #region AC_InvertInput
      // 043
      Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);
      #endregion AC_InvertInput

      #region ThreeStep_RollStart_En
      // 044
      Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
      #endregion ThreeStep_RollStart_En

      #region MaxThrottlePos_En
      // 045
      Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);
      #endregion MaxThrottlePos_En

      #region Adjust_Changer_Mode
      // 046, 047
      Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(bits[47], bits[46]).TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
      #endregion Adjust_Changer_Mode

      #region Adjust_Changer_BtnA_Inv
      // 048
      Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
      #endregion Adjust_Changer_BtnA_Inv

      #region Adjust_Changer_Btn1_Inv
      // 049
      Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
      #endregion Adjust_Changer_Btn1_Inv

      #region Adjust_Changer_Btn2_Inv
      // 050
      Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
      #endregion Adjust_Changer_Btn2_Inv

      #region Adjust_Changer_Btn3_Inv
      // 051
      Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
      #endregion Adjust_Changer_Btn3_Inv

      #region Adjust_Changer_Btn4_Inv
      // 052
      Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
      #endregion Adjust_Changer_Btn4_Inv

      #region Adjust_Changer_Btn5_Inv
      // 053
      Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
      #endregion Adjust_Changer_Btn5_Inv

      #region Adjust_Changer_En
      // 054
      Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);
      #endregion Adjust_Changer_En

      #region PitLimit_En
      // 055
      Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);
      #endregion PitLimit_En

      #region PitLimit_SwitchMode
      // 056, 057
      Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(bits[57], bits[56]).TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
      #endregion PitLimit_SwitchMode

      #region PitLimit_InvertInput
      // 058
      Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);
      #endregion PitLimit_InvertInput

      #region MAP_DigFilter_En
      // 059
      Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
      #endregion MAP_DigFilter_En

      #region TimeBasedOut_InvertOutput
      // 60
      Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
      #endregion TimeBasedOut_InvertOutput

      #region Transbreak_Timeout_En
      // 061
      Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
      #endregion Transbreak_Timeout_En

      #region Transbreak_AddStaging_En
      // 062
      Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
      #endregion Transbreak_AddStaging_En

      #region Eletro1_InvertOutput
      // 063
      Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
      #endregion Eletro1_InvertOutput
    }
    #endregion Flags Protected Methods
  }
}
