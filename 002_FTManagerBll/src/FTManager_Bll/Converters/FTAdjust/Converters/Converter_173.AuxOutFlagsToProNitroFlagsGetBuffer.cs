/*
 * Builds the byte payloads for the aux-output, alert, wheel, gear-ramp and ProNitro configuration
 * blocks from the settings in Ajuste.Config, and writes nothing back. Boolean settings become
 * single bits at fixed positions in a BitArray. Enum settings either become one bit, set by
 * comparing against one enum member, or are split into two or three bits taken from a
 * BitArray(Int32[]), whose index 0 is the least significant bit, and written most-significant bit
 * first. Each finished BitArray goes through BitMisc.FromReverseBitArray before being appended to
 * a fresh ByteArray. AlertasFlags_GetBuffer chains the enabled-flag and action-flag payloads ahead
 * of its scaled Int16 thresholds.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using Gear = FTManager_Bll.FTAdjust.Configuration.Gear;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_173 : IConverter
  {

    #region AuxOutFlags
    /// <summary>
    /// Packs the AuxOutFlags settings into one 64-position bit array and returns it as bytes, so
    /// the position of each Set call is the wire layout of that flag.
    /// </summary>
    private ByteArray AuxOutFlags_GetBuffer()
    {
      ByteArray baOutput = new ByteArray();
      // Every position from 0 to 63 is assigned below, so no bit keeps the BitArray default of
      // false.
      BitArray ba = new BitArray(64);
      // The enum is converted with Convert.ToInt16, which throws OverflowException outside the
      // Int16 range, and then placed in the low 32 bits of the BitArray. Only indexes 1 and 0 are
      // read, so a value above 3 silently loses its higher bits. For example, EletroMode_1 = 2
      // (binary 10) sets position 0 to true and position 1 to false.
      BitArray baEletroMode_1 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
      ba.Set(0, baEletroMode_1[1]);
      ba.Set(1, baEletroMode_1[0]);
      ba.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
      ba.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
      BitArray baEletroMode_2 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
      ba.Set(4, baEletroMode_2[1]);
      ba.Set(5, baEletroMode_2[0]);
      ba.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
      ba.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
      BitArray baFuelPumpMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
      ba.Set(8, baFuelPumpMode[1]);
      ba.Set(9, baFuelPumpMode[0]);
      ba.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
      BitArray baAC_Actuation = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
      ba.Set(11, baAC_Actuation[1]);
      ba.Set(12, baAC_Actuation[0]);
      ba.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
      ba.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
      ba.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
      ba.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
      ba.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
      // BOOST_Mode is a three-bit field written high bit first into positions 18 to 20. For
      // example, a value of 3 (binary 011) gives false, true, true, and values of 8 or more lose
      // their upper bits.
      BitArray baBOOST_IsEnabled = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
      ba.Set(18, baBOOST_IsEnabled[2]);
      ba.Set(19, baBOOST_IsEnabled[1]);
      ba.Set(20, baBOOST_IsEnabled[0]);
      ba.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
      // Only the Invertida member sets this bit, and every other enum value encodes as false.
      ba.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
      ba.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
      // The bit is true only for the Speed mode, so any other LaunchRevLimiter_Mode value encodes
      // as false.
      ba.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
      BitArray ba3Bits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
      ba.Set(25, ba3Bits[2]);
      ba.Set(26, ba3Bits[1]);
      ba.Set(27, ba3Bits[0]);
      ba.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
      ba.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
      ba.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
      ba.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
      ba.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
      ba.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
      ba.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
      ba.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
      ba.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
      ba.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
      ba.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
      ba.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
      BitArray baGearDetectionMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
      ba.Set(40, baGearDetectionMode[2]);
      ba.Set(41, baGearDetectionMode[1]);
      ba.Set(42, baGearDetectionMode[0]);
      ba.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
      ba.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
      ba.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
      BitArray baDriveShaftTimeBasedRetardMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
      ba.Set(46, baDriveShaftTimeBasedRetardMode[1]);
      ba.Set(47, baDriveShaftTimeBasedRetardMode[0]);
      BitArray baDriveShaftTimeBasedRevLimiterMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
      ba.Set(48, baDriveShaftTimeBasedRevLimiterMode[1]);
      ba.Set(49, baDriveShaftTimeBasedRevLimiterMode[0]);
      ba.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
      ba.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
      ba.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
      ba.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
      ba.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
      ba.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
      ba.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
      ba.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
      ba.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
      ba.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
      ba.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
      ba.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
      ba.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
      ba.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);
      // Positions are passed to BitMisc.FromReverseBitArray exactly as numbered above, so moving a
      // flag to another index changes which bit of which output byte carries it.
      Byte[] baFlags = BitMisc.FromReverseBitArray(ba);
      baOutput.Add(baFlags);
      return baOutput;
    }
    #endregion

    #region Alertas
    /// <summary>
    /// Produces the alert block in a fixed order: the enabled-flag bytes, then the action-flag
    /// bytes, then twelve Int16 thresholds. A reader of the buffer relies on this order, so
    /// inserting or reordering values shifts everything after them.
    /// </summary>
    private ByteArray AlertasFlags_GetBuffer()
    {
      ByteArray baRetorno = new ByteArray();
      baRetorno.Add(AlertEnabledFlags_GetBuffer());
      baRetorno.Add(AlertActionsFlags_GetBuffer());
      // Convert.ToInt16 rounds to the nearest integer, with ties going to the even value, and
      // throws OverflowException above 32767 or below -32768. That limits every scaled threshold
      // below.
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
      // Dividing by 0.1 stores the value in tenths. For example, 85.5 becomes 855. Because Convert
      // rounds rather than truncates, a floating result such as 2.9999999999999996 still becomes
      // 3.
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
      // Dividing by 0.001 stores pressures in thousandths, so 2.5 becomes 2500. Any pressure above
      // 32.767 overflows Int16 and throws.
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
      // HighEngineTemp is stored in tenths, so 105.3 becomes 1053.
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
      // This threshold is multiplied by 0.001 instead of divided, so it is stored in thousands of
      // the configured unit. For example, 120000 becomes 120, and values below 500 round down to
      // 0.
      baRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));
      return baRetorno;
    }

    /// <summary>
    /// Writes one enable bit per alert at positions 0 to 30.
    /// Alertas.AlertEnabledFlagsType.SIZE_BITS must be at least 31, or BitArray.Set throws
    /// ArgumentOutOfRangeException. Any positions beyond 30 stay false.
    /// </summary>
    private ByteArray AlertEnabledFlags_GetBuffer()
    {
      ByteArray ba = new ByteArray();
      BitArray bits = new BitArray(Alertas.AlertEnabledFlagsType.SIZE_BITS);
      bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
      bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
      bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
      bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
      bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
      bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
      bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
      bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
      bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
      bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
      bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
      bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
      bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
      bits.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
      bits.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
      bits.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
      bits.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
      bits.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
      bits.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
      bits.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
      bits.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
      bits.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor);
      bits.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor);
      bits.Set(23, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor);
      bits.Set(24, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor);
      bits.Set(25, Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor);
      bits.Set(26, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor);
      bits.Set(27, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor);
      bits.Set(28, Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError);
      bits.Set(29, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError);
      bits.Set(30, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError);
      byte[] baFlags = BitMisc.FromReverseBitArray(bits);
      ba.Add(baFlags);
      return ba;
    }

    /// <summary>
    /// Encodes a three-bit action code for each of the first 21 alerts, which run from ExcessRPM to
    /// InjectorDriver in the same order as the enable bits. The sensor and error alerts that follow
    /// InjectorDriver have no action field here.
    /// </summary>
    private ByteArray AlertActionsFlags_GetBuffer()
    {
      ByteArray ba = new ByteArray();
      // SIZE_BITS must reach at least 67, because the last field ends at position 66. Unassigned
      // positions stay false.
      BitArray bits = new BitArray(Alertas.AlertActionsFlagsType.SIZE_BITS); // Tamanho em bits
      BitArray baExcessRPM = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
      // Each action code is written high bit first. For example, a code of 6 (binary 110) puts
      // true, true, false into positions 0, 1 and 2, and a code above 7 keeps only its low three
      // bits.
      bits.Set(0, baExcessRPM[2]);
      bits.Set(1, baExcessRPM[1]);
      bits.Set(2, baExcessRPM[0]);
      BitArray baInjectionOpen = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
      bits.Set(3, baInjectionOpen[2]);
      bits.Set(4, baInjectionOpen[1]);
      bits.Set(5, baInjectionOpen[0]);
      BitArray baMinOilPressRPM = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
      bits.Set(6, baMinOilPressRPM[2]);
      bits.Set(7, baMinOilPressRPM[1]);
      bits.Set(8, baMinOilPressRPM[0]);
      BitArray baExcessMAP = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
      bits.Set(9, baExcessMAP[2]);
      bits.Set(10, baExcessMAP[1]);
      bits.Set(11, baExcessMAP[0]);
      BitArray baHighOilPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
      bits.Set(12, baHighOilPress[2]);
      bits.Set(13, baHighOilPress[1]);
      bits.Set(14, baHighOilPress[0]);
      BitArray baLowOilPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
      bits.Set(15, baLowOilPress[2]);
      bits.Set(16, baLowOilPress[1]);
      bits.Set(17, baLowOilPress[0]);
      BitArray baLowFuelPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
      bits.Set(18, baLowFuelPress[2]);
      bits.Set(19, baLowFuelPress[1]);
      bits.Set(20, baLowFuelPress[0]);
      BitArray baHighEngineTemp = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
      bits.Set(21, baHighEngineTemp[2]);
      bits.Set(22, baHighEngineTemp[1]);
      bits.Set(23, baHighEngineTemp[0]);
      BitArray baDiferentialFuelPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
      bits.Set(24, baDiferentialFuelPress[2]);
      bits.Set(25, baDiferentialFuelPress[1]);
      bits.Set(26, baDiferentialFuelPress[0]);
      BitArray baInjectorsFail = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
      bits.Set(27, baInjectorsFail[2]);
      bits.Set(28, baInjectorsFail[1]);
      bits.Set(29, baInjectorsFail[0]);
      BitArray baEGT_HI = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
      // Positions 30 and 31 are skipped, so the second group of ten fields starts at 32. With this
      // spacing no three-bit field crosses a 32-bit boundary.
      bits.Set(32, baEGT_HI[2]);
      bits.Set(33, baEGT_HI[1]);
      bits.Set(34, baEGT_HI[0]);
      BitArray baEGT_LO = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
      bits.Set(35, baEGT_LO[2]);
      bits.Set(36, baEGT_LO[1]);
      bits.Set(37, baEGT_LO[0]);
      BitArray baMF_Limit = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
      bits.Set(38, baMF_Limit[2]);
      bits.Set(39, baMF_Limit[1]);
      bits.Set(40, baMF_Limit[0]);
      BitArray baFlexFuelMaxPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
      bits.Set(41, baFlexFuelMaxPress[2]);
      bits.Set(42, baFlexFuelMaxPress[1]);
      bits.Set(43, baFlexFuelMaxPress[0]);
      BitArray baFlexFuelSensor = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
      bits.Set(44, baFlexFuelSensor[2]);
      bits.Set(45, baFlexFuelSensor[1]);
      bits.Set(46, baFlexFuelSensor[0]);
      BitArray baRPMReadError = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
      bits.Set(47, baRPMReadError[2]);
      bits.Set(48, baRPMReadError[1]);
      bits.Set(49, baRPMReadError[0]);
      BitArray baTurboOverspeed = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
      bits.Set(50, baTurboOverspeed[2]);
      bits.Set(51, baTurboOverspeed[1]);
      bits.Set(52, baTurboOverspeed[0]);
      BitArray baPanVacuummPressLost = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
      bits.Set(53, baPanVacuummPressLost[2]);
      bits.Set(54, baPanVacuummPressLost[1]);
      bits.Set(55, baPanVacuummPressLost[0]);
      BitArray baEGT_CylOverheat = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
      bits.Set(56, baEGT_CylOverheat[2]);
      bits.Set(57, baEGT_CylOverheat[1]);
      bits.Set(58, baEGT_CylOverheat[0]);
      BitArray baEGT_EGateOvertemperature = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
      bits.Set(59, baEGT_EGateOvertemperature[2]);
      bits.Set(60, baEGT_EGateOvertemperature[1]);
      bits.Set(61, baEGT_EGateOvertemperature[0]);
      BitArray baInjectorDriver = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
      // Positions 62 and 63 are likewise left false, so InjectorDriver starts the third 32-bit
      // group at position 64.
      bits.Set(64, baInjectorDriver[2]);
      bits.Set(65, baInjectorDriver[1]);
      bits.Set(66, baInjectorDriver[0]);
      byte[] baFlags = BitMisc.FromReverseBitArray(bits);
      ba.Add(baFlags);
      return ba;
    }

    /// <summary>
    /// Uses the same 31-position alert order as AlertEnabledFlags_GetBuffer but reads
    /// AlertOutputFlags, so index n names the same alert in both payloads. Its size comes from
    /// AlertOutputEnableFlagsType.SIZE_BITS, which must be at least 31.
    /// </summary>
    private ByteArray AlertOutputEnable_GetBuffer()
    {
      ByteArray ba = new ByteArray();
      BitArray bits = new BitArray(Alertas.AlertOutputEnableFlagsType.SIZE_BITS);
      bits.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
      bits.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
      bits.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
      bits.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
      bits.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
      bits.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
      bits.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
      bits.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
      bits.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
      bits.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
      bits.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
      bits.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
      bits.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
      bits.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
      bits.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
      bits.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
      bits.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
      bits.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
      bits.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
      bits.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
      bits.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
      bits.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor);
      bits.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor);
      bits.Set(23, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor);
      bits.Set(24, Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor);
      bits.Set(25, Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor);
      bits.Set(26, Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor);
      bits.Set(27, Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor);
      bits.Set(28, Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError);
      bits.Set(29, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError);
      bits.Set(30, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError);
      byte[] baFlags = BitMisc.FromReverseBitArray(bits);
      ba.Add(baFlags);
      return ba;
    }
    #endregion

    #region Wheel Flags
    /// <summary>
    /// Packs the wheel settings into 16 positions. Positions 6, 7, 14 and 15 are never set, so they
    /// always encode as false.
    /// </summary>
    private ByteArray WheelFlags_GetBuffer()
    {
      ByteArray baOutput = new ByteArray();
      BitArray ba = new BitArray(16);
      // Only the Slick tire type sets this bit, and any other tire type encodes as false. The same
      // rule applies to the rear and driveshaft wheel bits.
      ba.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
      ba.Set(1, Ajuste.Config.WheelFlags.RearWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
      // TractionType keeps only its low two bits, written high bit first into positions 2 and 3.
      // For example, a value of 1 gives false, true.
      BitArray baTractionType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
      ba.Set(2, baTractionType[1]);
      ba.Set(3, baTractionType[0]);
      ba.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
      ba.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
      // The data sources are three-bit fields written high bit first. For example, a
      // FrontDataSource of 4 (binary 100) sets position 8 and clears positions 9 and 10.
      BitArray baFrontDataSource = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
      ba.Set(8, baFrontDataSource[2]);
      ba.Set(9, baFrontDataSource[1]);
      ba.Set(10, baFrontDataSource[0]);
      BitArray baRearDataSource = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
      ba.Set(11, baRearDataSource[2]);
      ba.Set(12, baRearDataSource[1]);
      ba.Set(13, baRearDataSource[0]);
      Byte[] baFlags = BitMisc.FromReverseBitArray(ba);
      baOutput.Add(baFlags);
      return baOutput;
    }
    #endregion

    #region Gear Ramps
    /// <summary>
    /// Emits two Int16 values for each gear ramp entry, then pads with default entries, so the
    /// buffer normally holds GEARRAMPTABLECAPACITY pairs no matter how many gears are configured.
    /// </summary>
    private ByteArray GearRamps_GetBuffer()
    {
      ByteArray ba = new ByteArray();
      Gear.GearRampItem rampConfig = null;
      // Entries are emitted in the order the Table's Keys enumerate, not sorted by gear number
      // unless the collection itself keeps that order.
      foreach (Int32 gear in Ajuste.Config.GearRamps.Table.Keys)
      {
        rampConfig = Ajuste.Config.GearRamps.Table[gear];
        // Atraso is stored in tenths and Tempo in hundredths. For example, an Atraso of 2.5 gives
        // 25 and a Tempo of 0.35 gives 35. Both round through Convert.ToInt16 and throw past the
        // Int16 range.
        ba.Add(Convert.ToInt16(rampConfig.Atraso * 10d));
        ba.Add(Convert.ToInt16(rampConfig.Tempo * 100d));
      }
      //  Completa o restante que não foi populado
      for (Int32 i = 0; i < Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
      {
        // Padding pairs use whatever a freshly constructed GearRampItem holds. For example, with 3
        // configured entries and a capacity of 6, three padding pairs follow. If Count exceeds the
        // capacity, the padding loop runs zero times and the buffer grows past the fixed size.
        rampConfig = new global::FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
        ba.Add(Convert.ToInt16(rampConfig.Atraso * 10d));
        ba.Add(Convert.ToInt16(rampConfig.Tempo * 100d));
      }
      return ba;
    }
    #endregion

    #region ProNitro flags
    /// <summary>
    /// Packs the ProNitro settings into 16 positions. Only positions 0 to 3 are assigned, and the
    /// rest stay false.
    /// </summary>
    private ByteArray ProNitroFlags_GetBuffer()
    {
      ByteArray ba = new ByteArray();
      BitArray bits = new BitArray(16);
      bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
      // StartMode keeps its low two bits, high bit first, so a value of 2 gives true at position 1
      // and false at position 2.
      BitArray baStartMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
      bits.Set(1, baStartMode[1]);
      bits.Set(2, baStartMode[0]);
      // The bit is true only when OutputMode is Invertida, and every other mode encodes as false.
      bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);
      byte[] baFlags = BitMisc.FromReverseBitArray(bits);
      ba.Add(baFlags);
      return ba;
    }
    #endregion
  }
}
