/*
 * Serializes groups of flags and alert thresholds from Ajuste.Config into byte buffers. Each
 * *_GetBuffer method fills a fixed-size BitArray at hard-coded positions, packs it with
 * BitMisc.FromReverseBitArray and returns the bytes in a new ByteArray, so the index chosen for a
 * field is its place in the output. Booleans take one bit, and an enum compared with one member
 * takes one bit that is 1 only for that member. Multi-bit enums are split into two or three bits,
 * written most significant first. AlertasFlags_GetBuffer appends the enabled and action blocks and
 * then scaled Int16 thresholds, while the methods themselves keep no state between calls.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
  public partial class Converter_180 : IConverter {
    #region Variables

    #endregion

    #region Methods

    /// <summary>
    /// Packs launch-control settings into 16 bits, with all positions from 0 to 15 used. Positions
    /// 0 to 5, 11 and 15 copy booleans. Positions 6 to 10 and 12 each hold one comparison, so any
    /// member other than the named one (for example any retard mode other than Avancado) writes 0.
    /// </summary>
    private ByteArray LaunchControlFlags_GetBuffer() {
      // A new ByteArray is created on every call, so the buffers returned by separate calls are
      // never shared.
      ByteArray lBuffer = new ByteArray();
      BitArray bavalues = new BitArray(16, false);
      bavalues.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
      bavalues.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
      bavalues.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
      bavalues.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
      bavalues.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
      bavalues.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
      bavalues.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
      bavalues.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
      bavalues.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
      bavalues.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
      bavalues.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
      bavalues.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
      bavalues.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
      // A BitArray built from an int[] has 32 bits, and index 0 is the least significant bit of
      // the value. Convert.ToInt16 throws OverflowException for an enum value outside the Int16
      // range. Only indexes 0 and 1 are copied, so values above 3 lose their higher bits without
      // an error.
      BitArray ba = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
      // The higher bit goes first. A TwoStepInputMode of 2 (binary 10) writes 1 at position 13 and
      // 0 at position 14.
      bavalues.Set(13, ba[1]);
      bavalues.Set(14, ba[0]);
      bavalues.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);
      // The bytes appended are exactly what FromReverseBitArray returns for these positions, so
      // moving a Set call to another index moves that flag in the output.
      byte[] b = BitMisc.FromReverseBitArray(bavalues);
      lBuffer.Add(b);
      return lBuffer;
    }
    /// <summary>
    /// Packs throttle and ETC settings into 32 bits. Positions 0 to 26 carry data, and positions 27
    /// to 31 are never set, so they go out as 0.
    /// </summary>
    private ByteArray ThrottleEtcFlags_GetBuffer() {
      ByteArray lBuffer = new ByteArray();
      BitArray bavalues = new BitArray(32, false);
      // TpsType keeps only its two low bits, which are written to positions 0 and 1 with the high
      // bit first.
      BitArray tpsTypeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
      bavalues.Set(0, tpsTypeBits[1]);
      bavalues.Set(1, tpsTypeBits[0]);
      // A three-bit field: a ThrottleSpeed of 6 (binary 110) sets positions 2 and 3 and leaves
      // position 4 clear. Values above 7 keep only their low three bits.
      BitArray throttleSpeedBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
      bavalues.Set(2, throttleSpeedBits[2]);
      bavalues.Set(3, throttleSpeedBits[1]);
      bavalues.Set(4, throttleSpeedBits[0]);
      // The array starts all false, so these two calls leave it unchanged. Positions 5 and 6 carry
      // no setting.
      bavalues.Set(5, false);
      bavalues.Set(6, false);
      bavalues.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
      BitArray pedalTypeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
      bavalues.Set(8, pedalTypeBits[1]);
      bavalues.Set(9, pedalTypeBits[0]);
      // Throttle 1 type takes positions 10 to 12. The four calibration and wire flags at 13 to 16
      // sit between it and throttle 2 type at 17 to 19.
      BitArray throttle1TypeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
      bavalues.Set(10, throttle1TypeBits[2]);
      bavalues.Set(11, throttle1TypeBits[1]);
      bavalues.Set(12, throttle1TypeBits[0]);
      bavalues.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
      bavalues.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
      bavalues.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
      bavalues.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
      BitArray throttle2TypeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
      bavalues.Set(17, throttle2TypeBits[2]);
      bavalues.Set(18, throttle2TypeBits[1]);
      bavalues.Set(19, throttle2TypeBits[0]);
      // PedalMode uses three bits (20 to 22). ThrottleInputMode and ThrottleSENTModel that follow
      // use two bits each, at 23 to 24 and 25 to 26.
      BitArray pedalModeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
      bavalues.Set(20, pedalModeBits[2]);
      bavalues.Set(21, pedalModeBits[1]);
      bavalues.Set(22, pedalModeBits[0]);
      BitArray throttleInputModeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });
      bavalues.Set(23, throttleInputModeBits[1]);
      bavalues.Set(24, throttleInputModeBits[0]);
      BitArray throttleSENTModelBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel) });
      bavalues.Set(25, throttleSENTModelBits[1]);
      bavalues.Set(26, throttleSENTModelBits[0]);
      byte[] b = BitMisc.FromReverseBitArray(bavalues);
      lBuffer.Add(b);
      return lBuffer;
    }
    /// <summary>
    /// Packs idle-control settings into 16 bits. Positions 0 to 14 carry data, and position 15 is
    /// never set, so it stays 0.
    /// </summary>
    private ByteArray IdleFlags_GetBuffer() {
      ByteArray lBuffer = new ByteArray();
      BitArray bavalues = new BitArray(16, false);
      bavalues.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
      // ActuatorType and StepMotorType each keep their three low bits, high bit first. Values 0 to
      // 7 are written in full, and larger values lose their upper bits.
      BitArray actuatorTypeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
      bavalues.Set(1, actuatorTypeBits[2]);
      bavalues.Set(2, actuatorTypeBits[1]);
      bavalues.Set(3, actuatorTypeBits[0]);
      bavalues.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
      BitArray stepMotorTypeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
      bavalues.Set(5, stepMotorTypeBits[2]);
      bavalues.Set(6, stepMotorTypeBits[1]);
      bavalues.Set(7, stepMotorTypeBits[0]);
      bavalues.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
      bavalues.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
      bavalues.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
      bavalues.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
      bavalues.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
      bavalues.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
      bavalues.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);
      byte[] b = BitMisc.FromReverseBitArray(bavalues);
      lBuffer.Add(b);
      return lBuffer;
    }
    /// <summary>
    /// Packs the auxiliary-output group into 64 bits, with every position from 0 to 63 set by one
    /// call. The group mixes booleans, single-member comparisons and 2- or 3-bit enum fields.
    /// </summary>
    private ByteArray AuxOutFlags_GetBuffer() {
      ByteArray lBuffer = new ByteArray();
      BitArray bavalues = new BitArray(64, false);
      // Each electro output is laid out as a 2-bit mode followed by its AC and temperature enable
      // bits. Output 1 uses positions 0 to 3, and output 2 uses positions 4 to 7.
      BitArray eletroMode1Bits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
      bavalues.Set(0, eletroMode1Bits[1]);
      bavalues.Set(1, eletroMode1Bits[0]);
      bavalues.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
      bavalues.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

      BitArray eletroMode2Bits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
      bavalues.Set(4, eletroMode2Bits[1]);
      bavalues.Set(5, eletroMode2Bits[0]);
      bavalues.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
      bavalues.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

      // FuelPumpMode takes two bits at 8 and 9, and ShiftOutputEN follows at 10. AC_Actuation then
      // takes two bits at 11 and 12.
      BitArray fuelPumpModeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
      bavalues.Set(8, fuelPumpModeBits[1]);
      bavalues.Set(9, fuelPumpModeBits[0]);
      bavalues.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

      BitArray acActuationBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
      bavalues.Set(11, acActuationBits[1]);
      bavalues.Set(12, acActuationBits[0]);

      bavalues.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
      bavalues.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
      bavalues.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
      bavalues.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
      bavalues.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

      // BOOST_Mode uses three bits (18 to 20). It is followed by its progressive-output flag and
      // by an output-signal bit that is 1 only for Invertida. NITRO_Mode repeats this pattern at
      // 25 to 29.
      BitArray boostModeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
      bavalues.Set(18, boostModeBits[2]);
      bavalues.Set(19, boostModeBits[1]);
      bavalues.Set(20, boostModeBits[0]);

      bavalues.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
      bavalues.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
      bavalues.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
      // Position 24 is 1 only for the Speed mode. Any other LaunchRevLimiter_Mode writes 0.
      bavalues.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

      BitArray nitroModeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
      bavalues.Set(25, nitroModeBits[2]);
      bavalues.Set(26, nitroModeBits[1]);
      bavalues.Set(27, nitroModeBits[0]);

      bavalues.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
      bavalues.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
      bavalues.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
      bavalues.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
      // Positions 32 to 39 are plain enable booleans, each copied as it stands.
      bavalues.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
      bavalues.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
      bavalues.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
      bavalues.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
      bavalues.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
      bavalues.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
      bavalues.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
      bavalues.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

      // Gear detection mode spans positions 40 to 42, with the high bit first.
      BitArray gearDetectionModeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
      bavalues.Set(40, gearDetectionModeBits[2]);
      bavalues.Set(41, gearDetectionModeBits[1]);
      bavalues.Set(42, gearDetectionModeBits[0]);

      bavalues.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
      bavalues.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
      bavalues.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

      // The two drive-shaft mode fields keep only two bits each, at 46 to 47 and 48 to 49. Any
      // value above 3 is truncated to its low two bits.
      BitArray driveShaftTimeBasedRetardModeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
      bavalues.Set(46, driveShaftTimeBasedRetardModeBits[1]);
      bavalues.Set(47, driveShaftTimeBasedRetardModeBits[0]);

      BitArray driveShaftTimeBasedRevLimiterModeBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
      bavalues.Set(48, driveShaftTimeBasedRevLimiterModeBits[1]);
      bavalues.Set(49, driveShaftTimeBasedRevLimiterModeBits[0]);

      bavalues.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
      bavalues.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
      bavalues.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
      bavalues.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
      bavalues.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
      bavalues.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
      bavalues.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
      bavalues.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
      bavalues.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
      bavalues.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
      bavalues.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
      bavalues.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
      bavalues.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
      // Position 63 is the last index of the 64-bit array. It is 1 only for the Subida pulse mode,
      // so any other pulse mode writes 0.
      bavalues.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);
      byte[] b = BitMisc.FromReverseBitArray(bavalues);
      lBuffer.Add(b);
      return lBuffer;
    }
    /// <summary>
    /// Concatenates, in this order, the enabled-flags block, the action block and twelve Int16
    /// thresholds. The position of every value in the buffer follows from this order, so inserting
    /// or removing an Add shifts everything after it.
    /// </summary>
    private ByteArray AlertasFlags_GetBuffer() {
      ByteArray lBuffer = new ByteArray();
      lBuffer.Add(AlertEnabledFlags_GetBuffer());
      lBuffer.Add(AlertActionsFlags_GetBuffer());
      // ExcessRPM is converted without scaling. Convert.ToInt16 throws OverflowException above
      // 32767 or below -32768.
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
      // Stored in tenths, so 85.5 becomes 855. Convert.ToInt16 on a double rounds to the nearest
      // integer, with ties going to even, instead of truncating. This matters because 0.3 / 0.1
      // evaluates to 2.9999999999999996, which still yields 3.
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
      // Pressures here are stored in thousandths, so 2.5 becomes 2500. A pressure above 32.767 or
      // below -32.768 overflows the Int16 and throws OverflowException, which stops the whole
      // buffer from being built.
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
      // Temperature uses tenths, so 105.3 becomes 1053. The limit is 3276.7 before the conversion
      // throws.
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
      // TurboOverspeed is multiplied rather than divided, so it is stored in thousandths of its
      // configured unit. For example 150000 becomes 150, and any value under 500 rounds to 0.
      lBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));
      return lBuffer;
    }
    /// <summary>
    /// Packs one enable bit per alert at positions 0 to 22. SIZE_BITS must be at least 23, or Set
    /// throws ArgumentOutOfRangeException. Any positions beyond 22 stay 0.
    /// </summary>
    private ByteArray AlertEnabledFlags_GetBuffer() {
      ByteArray lBuffer = new ByteArray();
      BitArray bavalues = new BitArray(Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);
      bavalues.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
      bavalues.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
      bavalues.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
      bavalues.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
      bavalues.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
      bavalues.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
      bavalues.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
      bavalues.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
      bavalues.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
      bavalues.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
      bavalues.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
      bavalues.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
      bavalues.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
      bavalues.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
      bavalues.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
      bavalues.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
      bavalues.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
      bavalues.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
      bavalues.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
      bavalues.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
      bavalues.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
      bavalues.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn);
      bavalues.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload);
      byte[] b = BitMisc.FromReverseBitArray(bavalues);
      lBuffer.Add(b);
      return lBuffer;
    }
    /// <summary>
    /// Packs a 3-bit action code per alert, high bit first, in the same alert order as the enabled
    /// flags. Positions 30 to 31 and 62 to 63 are skipped, so no field crosses a 32-bit boundary.
    /// SIZE_BITS must be at least 73 for the last Set to succeed.
    /// </summary>
    private ByteArray AlertActionsFlags_GetBuffer() {
      ByteArray lBuffer = new ByteArray();
      BitArray bavalues = new BitArray(Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);
      // An action value of 5 (binary 101) writes 1, 0, 1 to positions 0, 1 and 2. Only the low
      // three bits are kept, so a code of 8 would write 000.
      BitArray excessRPMBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
      bavalues.Set(0, excessRPMBits[2]);
      bavalues.Set(1, excessRPMBits[1]);
      bavalues.Set(2, excessRPMBits[0]);

      BitArray injectionOpenBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
      bavalues.Set(3, injectionOpenBits[2]);
      bavalues.Set(4, injectionOpenBits[1]);
      bavalues.Set(5, injectionOpenBits[0]);

      BitArray minOilPressRPMBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
      bavalues.Set(6, minOilPressRPMBits[2]);
      bavalues.Set(7, minOilPressRPMBits[1]);
      bavalues.Set(8, minOilPressRPMBits[0]);

      BitArray excessMAPBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
      bavalues.Set(9, excessMAPBits[2]);
      bavalues.Set(10, excessMAPBits[1]);
      bavalues.Set(11, excessMAPBits[0]);

      BitArray highOilPressBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
      bavalues.Set(12, highOilPressBits[2]);
      bavalues.Set(13, highOilPressBits[1]);
      bavalues.Set(14, highOilPressBits[0]);

      BitArray lowOilPressBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
      bavalues.Set(15, lowOilPressBits[2]);
      bavalues.Set(16, lowOilPressBits[1]);
      bavalues.Set(17, lowOilPressBits[0]);

      BitArray lowFuelPressBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
      bavalues.Set(18, lowFuelPressBits[2]);
      bavalues.Set(19, lowFuelPressBits[1]);
      bavalues.Set(20, lowFuelPressBits[0]);

      BitArray highEngineTempBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
      bavalues.Set(21, highEngineTempBits[2]);
      bavalues.Set(22, highEngineTempBits[1]);
      bavalues.Set(23, highEngineTempBits[0]);

      BitArray diferentialFuelPressBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
      bavalues.Set(24, diferentialFuelPressBits[2]);
      bavalues.Set(25, diferentialFuelPressBits[1]);
      bavalues.Set(26, diferentialFuelPressBits[0]);

      BitArray injectorsFailBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
      bavalues.Set(27, injectorsFailBits[2]);
      bavalues.Set(28, injectorsFailBits[1]);
      bavalues.Set(29, injectorsFailBits[0]);

      // EGT_HI starts the second 32-bit group at position 32. Positions 30 and 31 are never set
      // and go out as 0.
      BitArray egtHiBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
      bavalues.Set(32, egtHiBits[2]);
      bavalues.Set(33, egtHiBits[1]);
      bavalues.Set(34, egtHiBits[0]);

      BitArray egtLoBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
      bavalues.Set(35, egtLoBits[2]);
      bavalues.Set(36, egtLoBits[1]);
      bavalues.Set(37, egtLoBits[0]);

      BitArray mfLimitBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
      bavalues.Set(38, mfLimitBits[2]);
      bavalues.Set(39, mfLimitBits[1]);
      bavalues.Set(40, mfLimitBits[0]);

      BitArray flexFuelMaxPressBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
      bavalues.Set(41, flexFuelMaxPressBits[2]);
      bavalues.Set(42, flexFuelMaxPressBits[1]);
      bavalues.Set(43, flexFuelMaxPressBits[0]);

      BitArray flexFuelSensorBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
      bavalues.Set(44, flexFuelSensorBits[2]);
      bavalues.Set(45, flexFuelSensorBits[1]);
      bavalues.Set(46, flexFuelSensorBits[0]);

      BitArray rpmReadErrorBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
      bavalues.Set(47, rpmReadErrorBits[2]);
      bavalues.Set(48, rpmReadErrorBits[1]);
      bavalues.Set(49, rpmReadErrorBits[0]);

      BitArray turboOverspeedBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
      bavalues.Set(50, turboOverspeedBits[2]);
      bavalues.Set(51, turboOverspeedBits[1]);
      bavalues.Set(52, turboOverspeedBits[0]);

      BitArray panVacuummPressLostBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
      bavalues.Set(53, panVacuummPressLostBits[2]);
      bavalues.Set(54, panVacuummPressLostBits[1]);
      bavalues.Set(55, panVacuummPressLostBits[0]);

      BitArray egtCylOverheatBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
      bavalues.Set(56, egtCylOverheatBits[2]);
      bavalues.Set(57, egtCylOverheatBits[1]);
      bavalues.Set(58, egtCylOverheatBits[0]);

      BitArray eGateOvertemperatureBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
      bavalues.Set(59, eGateOvertemperatureBits[2]);
      bavalues.Set(60, eGateOvertemperatureBits[1]);
      bavalues.Set(61, eGateOvertemperatureBits[0]);

      // InjectorDriver starts the third 32-bit group at position 64. Positions 62 and 63 are never
      // set and stay 0.
      BitArray injectorDriverBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
      bavalues.Set(64, injectorDriverBits[2]);
      bavalues.Set(65, injectorDriverBits[1]);
      bavalues.Set(66, injectorDriverBits[0]);

      BitArray wmiLevelAlertActionBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction) });
      bavalues.Set(67, wmiLevelAlertActionBits[2]);
      bavalues.Set(68, wmiLevelAlertActionBits[1]);
      bavalues.Set(69, wmiLevelAlertActionBits[0]);

      // This is the last field, ending at position 72. Any positions from 73 up to SIZE_BITS stay
      // 0.
      BitArray eGateOverloadActionBits = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction) });
      bavalues.Set(70, eGateOverloadActionBits[2]);
      bavalues.Set(71, eGateOverloadActionBits[1]);
      bavalues.Set(72, eGateOverloadActionBits[0]);

      byte[] b = BitMisc.FromReverseBitArray(bavalues);
      lBuffer.Add(b);
      return lBuffer;
    }
    /// <summary>
    /// Packs one output-enable bit per alert, in the same 0 to 22 order as
    /// AlertEnabledFlags_GetBuffer, and sizes the array by AlertOutputEnableFlagsType.SIZE_BITS.
    /// Unlike the enabled and action blocks, AlertasFlags_GetBuffer does not append it.
    /// </summary>
    private ByteArray AlertOutputEnable_GetBuffer() {
      ByteArray lBuffer = new ByteArray();
      BitArray bavalues = new BitArray(Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BITS, false);
      bavalues.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
      bavalues.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
      bavalues.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
      bavalues.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
      bavalues.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
      bavalues.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
      bavalues.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
      bavalues.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
      bavalues.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
      bavalues.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
      bavalues.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
      bavalues.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
      bavalues.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
      bavalues.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
      bavalues.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
      bavalues.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
      bavalues.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
      bavalues.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
      bavalues.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
      bavalues.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
      bavalues.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
      // Slots 21 and 22 read WMI_LevelAlertOut and EGateOverloadOut. These are the output-side
      // members for the same alerts that occupy slots 21 and 22 of the enabled block.
      bavalues.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut);
      bavalues.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut);
      // As in the other methods, the output bytes are exactly what FromReverseBitArray returns, so
      // each alert keeps the index given here.
      byte[] b = BitMisc.FromReverseBitArray(bavalues);
      lBuffer.Add(b);
      return lBuffer;
    }
    #endregion
  }
}
