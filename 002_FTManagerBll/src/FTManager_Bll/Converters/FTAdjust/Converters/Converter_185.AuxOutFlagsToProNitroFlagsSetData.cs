/*
 * Decodes raw configuration blocks into the settings held in Ajuste.Config: auxiliary output
 * flags, alert enable, action and output flags with their threshold values, wheel flags, gear ramp
 * timing and pro nitro flags. Each private method takes one ByteArray and overwrites the matching
 * section of Ajuste.Config in place. Packed bits become booleans or enum codes, and short integers
 * become doubles scaled by fixed factors. Bit fields are read from the array returned by
 * BitMisc.ToReverseBitArray, and multi-bit codes are built with the lowest index as the most
 * significant bit. Methods that read several fields share a running index passed by ref, so the
 * order of reads fixes the byte layout they expect.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_185 : IConverter
  {

    /// <summary>
    /// Unpacks a 64-bit flag block into AuxOutFlags. The guard rejects a bit array with fewer than
    /// 64 entries, because index 63 is the last one read. Any bits past 63 are ignored.
    /// </summary>
    private void AuxOutFlags_SetData(ByteArray buffer)
    {
      // Every index below addresses this bit array, not the raw bytes. How bit positions map onto
      // byte bits is decided by BitMisc.ToReverseBitArray.
      BitArray _BitsReverse = BitMisc.ToReverseBitArray(buffer.ToArray());
      if (_BitsReverse.Count < 64)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      // One scratch byte is reused for every 2- and 3-bit code below. A single byte is enough
      // because the widest code, three bits, can be at most 7.
      byte[] _Byte = new byte[1];

      // BitArray.CopyTo puts element 0 in the least significant bit, so listing bit 1 before bit 0
      // makes bit 0 the high bit. Bit 0 set and bit 1 clear gives 0b10 = 2, and both set gives 3.
      new BitArray(new bool[2] { _BitsReverse[1], _BitsReverse[0] }).CopyTo(_Byte, 0);
      // The decoded code is cast to int and passed to TryParseEnum together with the property's
      // current value.
      Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)_Byte[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_1);
      Ajuste.Config.AuxOutFlags.EletroAcEN_1 = _BitsReverse[2];
      Ajuste.Config.AuxOutFlags.EletroTempEN_1 = _BitsReverse[3];

      new BitArray(new bool[2] { _BitsReverse[5], _BitsReverse[4] }).CopyTo(_Byte, 0);
      Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)_Byte[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);
      Ajuste.Config.AuxOutFlags.EletroAcEN_2 = _BitsReverse[6];
      Ajuste.Config.AuxOutFlags.EletroTempEN_2 = _BitsReverse[7];

      new BitArray(new bool[2] { _BitsReverse[9], _BitsReverse[8] }).CopyTo(_Byte, 0);
      Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)_Byte[0]).TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);
      Ajuste.Config.AuxOutFlags.ShiftOutputEN = _BitsReverse[10];

      // Same two-bit pattern for AC_Actuation, using bits 11-12 with bit 11 as the high bit.
      new BitArray(new bool[2] { _BitsReverse[12], _BitsReverse[11] }).CopyTo(_Byte, 0);
      Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)_Byte[0]).TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);
      Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = _BitsReverse[13];
      Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = _BitsReverse[14];
      Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = _BitsReverse[15];
      Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = _BitsReverse[16];
      Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = _BitsReverse[17];

      // Three-bit code from bits 18-20 with bit 18 as the most significant bit. Bits 18, 19, 20 =
      // 1, 0, 1 give 0b101 = 5.
      new BitArray(new bool[3] { _BitsReverse[20], _BitsReverse[19], _BitsReverse[18] }).CopyTo(_Byte, 0);
      Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)_Byte[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);
      Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = _BitsReverse[21];
      // Single-bit enums are chosen directly, with no parsing: a set bit selects Invertida and a
      // clear bit selects Normal.
      Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (_BitsReverse[22]) ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
      Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = _BitsReverse[23];
      // A set bit selects Speed and a clear bit selects Time.
      Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (_BitsReverse[24]) ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;

      // NITRO_Mode uses the same three-bit layout and enum as BOOST_Mode, moved to bits 25-27 with
      // bit 25 high.
      new BitArray(new bool[3] { _BitsReverse[27], _BitsReverse[26], _BitsReverse[25] }).CopyTo(_Byte, 0);
      Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)_Byte[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);
      Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = _BitsReverse[28];
      Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (_BitsReverse[29]) ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
      Ajuste.Config.AuxOutFlags.NITRO_TempEN = _BitsReverse[30];
      Ajuste.Config.AuxOutFlags.MapOut_EN = _BitsReverse[31];
      // Bits 32-39 are plain enable flags, with no packed codes between them.
      Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = _BitsReverse[32];
      Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = _BitsReverse[33];
      Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = _BitsReverse[34];
      Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = _BitsReverse[35];
      Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = _BitsReverse[36];
      Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = _BitsReverse[37];
      Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = _BitsReverse[38];
      Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = _BitsReverse[39];

      // Gear detection mode is a three-bit code in bits 40-42, with bit 40 highest.
      new BitArray(new bool[3] { _BitsReverse[42], _BitsReverse[41], _BitsReverse[40] }).CopyTo(_Byte, 0);
      Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)_Byte[0]).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);
      Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = _BitsReverse[43];
      Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = _BitsReverse[44];
      Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = _BitsReverse[45];

      // The two drive shaft mode codes sit back to back in bits 46-47 and 48-49 and use the same
      // enum type. In each pair the lower index is the high bit.
      new BitArray(new bool[2] { _BitsReverse[47], _BitsReverse[46] }).CopyTo(_Byte, 0);
      Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)_Byte[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

      new BitArray(new bool[2] { _BitsReverse[49], _BitsReverse[48] }).CopyTo(_Byte, 0);
      Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)_Byte[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
      Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = _BitsReverse[50];
      Ajuste.Config.AuxOutFlags.GearDetection_EN = _BitsReverse[51];
      // GearChangeOutMode and ShiftAlertMode both use ShiftAlertModeEnum: a set bit means
      // PorMarcha and a clear bit means Unico.
      Ajuste.Config.AuxOutFlags.GearChangeOutMode = (_BitsReverse[52]) ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
      Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = _BitsReverse[53];
      Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = _BitsReverse[54];
      Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = _BitsReverse[55];
      Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = _BitsReverse[56];
      Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = _BitsReverse[57];
      Ajuste.Config.AuxOutFlags.ShiftAlert_EN = _BitsReverse[58];
      Ajuste.Config.AuxOutFlags.ShiftAlertMode = (_BitsReverse[59]) ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
      Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = _BitsReverse[60];
      Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = _BitsReverse[61];
      Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = _BitsReverse[62];
      // Bit 63 is the highest index the length guard covers. A set bit selects Subida and a clear
      // bit selects Descida.
      Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (_BitsReverse[63]) ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;

    }

    /// <summary>
    /// Reads three consecutive sections from one buffer: enable bits, 3-bit action codes per alert,
    /// then twelve short threshold values. Each ref read moves _Index on, so
    /// AlertEnabledFlagsType.SIZE_BYTES and AlertActionsFlagsType.SIZE_BYTES decide where the next
    /// section starts. Reordering any read shifts every field after it.
    /// </summary>
    private void AlertasFlags_SetData(ByteArray buffer)
    {
      int _Index = 0;

      //.Alert Enable

      var _EnabledFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref _Index, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
      // Enable bits 0-22 hold one alert each. The same alert order is used for the action codes
      // below and for AlertOutputFlags_SetData.
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = _EnabledFlags[0];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = _EnabledFlags[1];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = _EnabledFlags[2];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = _EnabledFlags[3];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = _EnabledFlags[4];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = _EnabledFlags[5];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = _EnabledFlags[6];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = _EnabledFlags[7];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = _EnabledFlags[8];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = _EnabledFlags[9];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = _EnabledFlags[10];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = _EnabledFlags[11];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = _EnabledFlags[12];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = _EnabledFlags[13];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = _EnabledFlags[14];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = _EnabledFlags[15];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = _EnabledFlags[16];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = _EnabledFlags[17];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = _EnabledFlags[18];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = _EnabledFlags[19];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = _EnabledFlags[20];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn = _EnabledFlags[21];
      Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload = _EnabledFlags[22];

      //.Alert Actions

      var _ActionsFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref _Index, AlertActionsFlagsType.SIZE_BYTES).ToArray());
      // Each action is three bits listed highest index first, the same order as the BitArray
      // groups in AuxOutFlags_SetData. ExcessRPM takes bits 0-2, with bit 0 passed last. This
      // TryParseEnum call gets no current value.
      Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[3] { _ActionsFlags[2], _ActionsFlags[1], _ActionsFlags[0] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[3] { _ActionsFlags[5], _ActionsFlags[4], _ActionsFlags[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[3] { _ActionsFlags[8], _ActionsFlags[7], _ActionsFlags[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[3] { _ActionsFlags[11], _ActionsFlags[10], _ActionsFlags[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[3] { _ActionsFlags[14], _ActionsFlags[13], _ActionsFlags[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[3] { _ActionsFlags[17], _ActionsFlags[16], _ActionsFlags[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[3] { _ActionsFlags[20], _ActionsFlags[19], _ActionsFlags[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[3] { _ActionsFlags[23], _ActionsFlags[22], _ActionsFlags[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[3] { _ActionsFlags[26], _ActionsFlags[25], _ActionsFlags[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[3] { _ActionsFlags[29], _ActionsFlags[28], _ActionsFlags[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      // After bit 29 the layout skips bits 30-31, so EGT_HI starts at bit 32. This keeps every
      // three-bit group inside one 32-bit block.
      Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[3] { _ActionsFlags[34], _ActionsFlags[33], _ActionsFlags[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[3] { _ActionsFlags[37], _ActionsFlags[36], _ActionsFlags[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[3] { _ActionsFlags[40], _ActionsFlags[39], _ActionsFlags[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[3] { _ActionsFlags[43], _ActionsFlags[42], _ActionsFlags[41] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[3] { _ActionsFlags[46], _ActionsFlags[45], _ActionsFlags[44] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[3] { _ActionsFlags[49], _ActionsFlags[48], _ActionsFlags[47] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = new bool[3] { _ActionsFlags[52], _ActionsFlags[51], _ActionsFlags[50] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = new bool[3] { _ActionsFlags[55], _ActionsFlags[54], _ActionsFlags[53] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = new bool[3] { _ActionsFlags[58], _ActionsFlags[57], _ActionsFlags[56] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = new bool[3] { _ActionsFlags[61], _ActionsFlags[60], _ActionsFlags[59] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      // Bits 62-63 are skipped in the same way, so InjectorDriver starts at bit 64 and the last
      // group ends at bit 72.
      Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = new bool[3] { _ActionsFlags[66], _ActionsFlags[65], _ActionsFlags[64] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction = new bool[3] { _ActionsFlags[69], _ActionsFlags[68], _ActionsFlags[67] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
      Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction = new bool[3] { _ActionsFlags[72], _ActionsFlags[71], _ActionsFlags[70] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

      //.Dependent Values

      Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref _Index);
      // Raw integers are scaled into working units by fixed factors. Here the factor is 0.1, so a
      // raw 853 becomes 85.3.
      Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref _Index)) * 0.1;
      // Pressure values use a factor of 0.001, so a raw 3500 gives 3.5.
      Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref _Index)) * 0.001;
      Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref _Index);
      Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref _Index)) * 0.001;
      Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref _Index)) * 0.001;
      Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref _Index)) * 0.001;
      Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref _Index)) * 0.001;
      // HighEngineTemp uses 0.1, unlike the pressure fields around it, so a raw 1050 gives 105.0.
      Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref _Index)) * 0.1;
      Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref _Index)) * 0.001;
      Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref _Index)) * 0.001;
      // This value is scaled up rather than down: a raw 120 becomes 120000. A short times an int
      // is computed as int, and even 32767 × 1000 fits within that range.
      Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref _Index) * 1000;
    }

    /// <summary>
    /// Reads one block of per-alert output bits, sized by AlertOutputEnableFlagsType.SIZE_BYTES, in
    /// the same alert order as the enable flags. _Index starts at 0, so the block is taken from the
    /// start of the buffer.
    /// </summary>
    private void AlertOutputFlags_SetData(ByteArray buffer)
    {
      int _Index = 0;

      var _OutputFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref _Index, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray());
      Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = _OutputFlags[0];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = _OutputFlags[1];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = _OutputFlags[2];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = _OutputFlags[3];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = _OutputFlags[4];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = _OutputFlags[5];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = _OutputFlags[6];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = _OutputFlags[7];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = _OutputFlags[8];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = _OutputFlags[9];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = _OutputFlags[10];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = _OutputFlags[11];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = _OutputFlags[12];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = _OutputFlags[13];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = _OutputFlags[14];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = _OutputFlags[15];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = _OutputFlags[16];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = _OutputFlags[17];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = _OutputFlags[18];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = _OutputFlags[19];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = _OutputFlags[20];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut = _OutputFlags[21];
      Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut = _OutputFlags[22];
    }

    /// <summary>
    /// Decodes wheel and speed-source settings from the first 16 bits, and the guard covers the
    /// highest index read, 13. Bits 6-7 and 14-15 are not read.
    /// </summary>
    private void WheelFlags_SetData(ByteArray buffer)
    {
      BitArray _BitsReverse = BitMisc.ToReverseBitArray(buffer.ToArray());
      if (_BitsReverse.Count < 16)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      // Tyre type is a single bit: a set bit means Slick and a clear bit means Radial. The same
      // rule applies to the drive shaft wheel in bit 5.
      Ajuste.Config.WheelFlags.FrontWheelType = (_BitsReverse[0]) ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
      Ajuste.Config.WheelFlags.RearWheelType = (_BitsReverse[1]) ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;

      byte[] _Byte = new byte[1];
      // Traction type uses bits 2-3 with bit 2 as the high bit, so bits 2, 3 = 1, 0 give 2.
      new BitArray(new bool[2] { _BitsReverse[3], _BitsReverse[2] }).CopyTo(_Byte, 0);
      Ajuste.Config.WheelFlags.TractionType = ((int)_Byte[0]).TryParseEnum<WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);
      Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = _BitsReverse[4];
      Ajuste.Config.WheelFlags.DriveshaftWheelType = (_BitsReverse[5]) ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
      // Speed sources are three-bit codes converted with BitMisc.BitsToInt instead of a BitArray,
      // passed highest index first like the other groups. The front source uses bits 8-10 and the
      // rear source uses bits 11-13.
      Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[3] { _BitsReverse[10], _BitsReverse[9], _BitsReverse[8] })
                                                        .TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.FrontDataSource);
      Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[3] { _BitsReverse[13], _BitsReverse[12], _BitsReverse[11] })
                                                       .TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.RearDataSource);
          
    }

    /// <summary>
    /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of short values,
    /// keyed by gear number starting at 0.
    /// </summary>
    private void GearRamps_SetData(ByteArray buffer)
    {
      int _Index = 0;
      // Clearing first makes each call replace the whole table. Keys 0 up to capacity-1 are then
      // added to an empty table rather than on top of earlier entries.
      Ajuste.Config.GearRamps.Table.Clear();

      for (int _GearNum = 0; _GearNum < GearRampTable.GEARRAMPTABLECAPACITY; _GearNum++)
      {
        // A new item is created for each gear, so no two table entries share one object.
        var _RampItem = new GearRampItem();
        // Atraso is stored in tenths and Tempo in hundredths, so raw 35 and 150 give 3.5 and 1.5.
        // Atraso must be read before Tempo because both advance the same _Index.
        _RampItem.Atraso = Convert.ToDouble(buffer.ToShort(ref _Index)) / 10;
        _RampItem.Tempo = Convert.ToDouble(buffer.ToShort(ref _Index)) / 100;

        Ajuste.Config.GearRamps.Table.Add(_GearNum, _RampItem);
      }
    }

    /// <summary>
    /// Decodes the pro nitro settings. Only bits 0-3 are used, although the guard requires at least
    /// 16 bits.
    /// </summary>
    private void ProNitroFlags_SetData(ByteArray buffer)
    {
      BitArray _BitsReverse = BitMisc.ToReverseBitArray(buffer.ToArray());
      if (_BitsReverse.Count < 16)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.Config.ProNitroFlags.Enabled = _BitsReverse[0];
      
      byte[] _Byte = new byte[1];
      // Start mode uses bits 1-2 with bit 1 as the high bit, so bits 1, 2 = 0, 1 give 1.
      new BitArray(new bool[2] { _BitsReverse[2], _BitsReverse[1] }).CopyTo(_Byte, 0);
      Ajuste.Config.ProNitroFlags.StartMode = ((int)_Byte[0]).TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(Ajuste.Config.ProNitroFlags.StartMode);

      // A set bit selects Invertida and a clear bit selects Normal.
      Ajuste.Config.ProNitroFlags.OutputMode = (_BitsReverse[3]) ? ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
    }

  }
}
