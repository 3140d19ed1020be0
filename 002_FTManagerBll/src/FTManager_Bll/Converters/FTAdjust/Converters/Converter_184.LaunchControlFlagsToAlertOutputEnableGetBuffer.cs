/*
 * Packs groups of flag settings from Ajuste.Config into byte buffers, one private builder per
 * group, for the partial Converter_184 class. Each builder starts with a zero-filled BitArray and
 * puts every boolean at a fixed index. Enum settings become bits: some are reduced to a single
 * "equals this member" bit, others are split into two- or three-bit groups written most
 * significant bit first. The finished array goes through BitMisc.FromReverseBitArray and is
 * wrapped in a new ByteArray. AlertasFlags_GetBuffer combines the enabled-flags and action-flags
 * buffers with scaled Int16 thresholds, while AlertOutputEnable_GetBuffer stands alone. The
 * builders only read the configuration and keep no state between calls.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = FTManager_Bll.FTAdjust;

    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Builds the 16-bit launch-control word. Indexes 0 to 15 are all assigned, so no bit is
        /// left at its default.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray baBuff = new ByteArray();

            // Starts all false, so a flag or enum that is off leaves its bit clear.
            BitArray baSubFlags = new BitArray(16, false);

            baSubFlags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            baSubFlags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            baSubFlags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            baSubFlags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            baSubFlags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            baSubFlags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // The enum comparisons here and in the next four lines give a single bit that is true
            // only for the named member. Every other member of that enum, present or future,
            // encodes as false.
            baSubFlags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            baSubFlags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            baSubFlags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            baSubFlags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            baSubFlags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico);

            baSubFlags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            baSubFlags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // BitArray(int[]) puts the least significant bit of the number at index 0. For
            // TwoStepInputMode = 2 (binary 10), buffTwoInputMode[1] is true and [0] is false, so
            // bit 13 becomes true and bit 14 false. Only the two low bits are kept. A value of 4
            // or more loses its higher bits without any error.
            BitArray buffTwoInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            baSubFlags.Set(13, buffTwoInputMode[1]);
            baSubFlags.Set(14, buffTwoInputMode[0]);
            // Fills the last index, so all 16 bits of the word are defined.
            baSubFlags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);



            // Hands the packed bits to BitMisc.FromReverseBitArray. The byte order and bit order
            // sent out are decided there, not here.
            byte[] buff = BitMisc.FromReverseBitArray(baSubFlags);
            baBuff.Add(buff);

            return baBuff;

        }

        /// <summary>
        /// Builds a 32-bit throttle/electronic-throttle word from bit groups and booleans. Indexes
        /// 27 to 31 are never set and stay false.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray baBuff = new ByteArray();

            BitArray baSubFlags = new BitArray(32, false);


            // TpsType takes two bits, high bit at index 0 and low bit at index 1. This is the same
            // most-significant-first pattern used for every multi-bit field in the file.
            BitArray buffTpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            baSubFlags.Set(0, buffTpsType[1]);
            baSubFlags.Set(1, buffTpsType[0]);
            // ThrottleSpeed takes three bits. For a value of 6 (binary 110), indexes 2, 3 and 4
            // get true, true and false. Values of 8 or more are truncated to their three low bits.
            BitArray buffThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            baSubFlags.Set(2, buffThrottleSpeed[2]);
            baSubFlags.Set(3, buffThrottleSpeed[1]);
            baSubFlags.Set(4, buffThrottleSpeed[0]);

            // Indexes 5 and 6 are already false from the constructor. These explicit sets only
            // keep the gap in the layout visible.
            baSubFlags.Set(5, false);//Espaços vagos
            baSubFlags.Set(6, false);//Espaços vagos
            baSubFlags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            // PedalType takes two bits at 8 to 9. Throttle_1_Type then takes three bits at 10 to
            // 12.
            BitArray buffPedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            baSubFlags.Set(8, buffPedalType[1]);
            baSubFlags.Set(9, buffPedalType[0]);

            BitArray buffThrottle_01_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            baSubFlags.Set(10, buffThrottle_01_Type[2]);
            baSubFlags.Set(11, buffThrottle_01_Type[1]);
            baSubFlags.Set(12, buffThrottle_01_Type[0]);

            baSubFlags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            baSubFlags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            baSubFlags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            baSubFlags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle_2_Type follows the same three-bit layout as Throttle_1_Type, but at 17 to
            // 19. The two calibration flags and the two motor-wire flags sit between them.
            BitArray buffThrottle_02_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            baSubFlags.Set(17, buffThrottle_02_Type[2]);
            baSubFlags.Set(18, buffThrottle_02_Type[1]);
            baSubFlags.Set(19, buffThrottle_02_Type[0]);

            BitArray buffPedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            baSubFlags.Set(20, buffPedalMode[2]);
            baSubFlags.Set(21, buffPedalMode[1]);
            baSubFlags.Set(22, buffPedalMode[0]);

            // ThrottleInputMode and ThrottleSENTModel each take two bits. Together they end the
            // used range at index 26.
            BitArray buffThrottleInput = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });
            baSubFlags.Set(23, buffThrottleInput[1]);
            baSubFlags.Set(24, buffThrottleInput[0]);

            BitArray buffThrottleSENTModel = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel) });
            baSubFlags.Set(25, buffThrottleSENTModel[1]);
            baSubFlags.Set(26, buffThrottleSENTModel[0]);




            // The BitArray is 32 bits long even though only 27 are written, so the output covers
            // the full 32 bits.
            byte[] buff = BitMisc.FromReverseBitArray(baSubFlags);
            baBuff.Add(buff);

            return baBuff;

        }

        /// <summary>
        /// Builds the 16-bit idle word. Index 15 is never set and stays false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray baBuff = new ByteArray();

            BitArray baSubFlags = new BitArray(16, false);

            baSubFlags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType takes three bits at 1 to 3, most significant bit at index 1. For a
            // value of 3 (binary 011), indexes 1, 2 and 3 get false, true and true.
            BitArray buff = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            baSubFlags.Set(1, buff[2]);
            baSubFlags.Set(2, buff[1]);
            baSubFlags.Set(3, buff[0]);

            baSubFlags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType takes the next three bits at 5 to 7, with the single ActuatorAutomatic
            // flag at 4 between the two groups.
            BitArray buff2 = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            baSubFlags.Set(5, buff2[2]);
            baSubFlags.Set(6, buff2[1]);
            baSubFlags.Set(7, buff2[0]);

            // Indexes 8 to 14 are one boolean each, in a fixed order. Moving a line changes which
            // bit the receiving side reads for that setting.
            baSubFlags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            baSubFlags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            baSubFlags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            baSubFlags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            baSubFlags.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            baSubFlags.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);

            baSubFlags.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] buffBits = BitMisc.FromReverseBitArray(baSubFlags);
            baBuff.Add(buffBits);

            return baBuff;

        }

        /// <summary>
        /// Builds the 64-bit auxiliary-output word. Every index 0 to 63 is assigned, so adding a
        /// flag needs a larger array and a changed layout, not a free slot.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray baBuff = new ByteArray();

            BitArray baSubFlags = new BitArray(64, false);

            // EletroMode_1 takes two bits, followed by its two booleans. Indexes 4 to 7 repeat the
            // same four-bit pattern for the second output.
            BitArray buffMode01 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            baSubFlags.Set(0, buffMode01[1]);
            baSubFlags.Set(1, buffMode01[0]);
            baSubFlags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            baSubFlags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray buffMode02 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            baSubFlags.Set(4, buffMode02[1]);
            baSubFlags.Set(5, buffMode02[0]);
            baSubFlags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            baSubFlags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // buffInvertAC holds the FuelPumpMode value, written as two bits at 8 to 9.
            BitArray buffInvertAC = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            baSubFlags.Set(8, buffInvertAC[1]);
            baSubFlags.Set(9, buffInvertAC[0]);

            baSubFlags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            // AC_Actuation takes two bits at 11 to 12. The three AC cut-off booleans follow at 13
            // to 15.
            BitArray buffACActuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            baSubFlags.Set(11, buffACActuation[1]);
            baSubFlags.Set(12, buffACActuation[0]);

            baSubFlags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            baSubFlags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            baSubFlags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            baSubFlags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            baSubFlags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);


            // BOOST_Mode takes three bits at 18 to 20. NITRO_Mode later uses the same three-bit
            // layout at 25 to 27.
            BitArray buffBOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            baSubFlags.Set(18, buffBOOST_Mode[2]);
            baSubFlags.Set(19, buffBOOST_Mode[1]);
            baSubFlags.Set(20, buffBOOST_Mode[0]);

            baSubFlags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // True only when the boost output signal is Invertida. Any other member of
            // BOOST_NITRO_SinalSaidaEnum encodes as false. Index 29 applies the same rule to the
            // nitro signal.
            baSubFlags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            baSubFlags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Set only when the limiter mode equals LaunchRevLimiterModeEnum.Speed. Every other
            // mode gives false.
            baSubFlags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            BitArray buffAuxNitroMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            baSubFlags.Set(25, buffAuxNitroMode[2]);
            baSubFlags.Set(26, buffAuxNitroMode[1]);
            baSubFlags.Set(27, buffAuxNitroMode[0]);

            baSubFlags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            baSubFlags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            baSubFlags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);

            // MapOut_EN fills index 31, the last bit of the first 32-bit half.
            // AuxOutIdleStartUp_ON starts the second half at 32.
            baSubFlags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            baSubFlags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            baSubFlags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            baSubFlags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            baSubFlags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            baSubFlags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            baSubFlags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            baSubFlags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            baSubFlags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            // GearDetectionMode takes three bits at 40 to 42. For a value of 1, only index 42
            // becomes true.
            BitArray buffGearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            baSubFlags.Set(40, buffGearDetectionMode[2]);
            baSubFlags.Set(41, buffGearDetectionMode[1]);
            baSubFlags.Set(42, buffGearDetectionMode[0]);
            baSubFlags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            baSubFlags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            baSubFlags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // Two two-bit modes follow at 46 to 47 and 48 to 49, each most significant bit first,
            // like the groups above.
            BitArray buffrevLimitMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            baSubFlags.Set(46, buffrevLimitMode[1]);
            baSubFlags.Set(47, buffrevLimitMode[0]);
            BitArray buffTimeBasedRevLimitMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            baSubFlags.Set(48, buffTimeBasedRevLimitMode[1]);
            baSubFlags.Set(49, buffTimeBasedRevLimitMode[0]);
            baSubFlags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            baSubFlags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // Compared against ShiftAlertModeEnum.PorMarcha, the same member tested for
            // ShiftAlertMode at index 59. The bit is true only for that member.
            baSubFlags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            baSubFlags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            baSubFlags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            baSubFlags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            baSubFlags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            baSubFlags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            baSubFlags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            baSubFlags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            baSubFlags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            baSubFlags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);

            baSubFlags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // True only for GearDetectionPulseModeEnum.Subida. This fills the last index, 63.
            baSubFlags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);
            byte[] buff = BitMisc.FromReverseBitArray(baSubFlags);
            baBuff.Add(buff);

            return baBuff;

        }

        /// <summary>
        /// Builds the whole alerts block in order: the enabled-flags buffer, then the action-flags
        /// buffer, then twelve Int16 thresholds. The receiving side reads these by position, so the
        /// order must not change. The block does not include AlertOutputEnable_GetBuffer.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray baBuff = new ByteArray();

            // Each sub-builder returns its own ByteArray, and those are added whole to this
            // buffer.
            baBuff.Add(AlertEnabledFlags_GetBuffer());
            baBuff.Add(AlertActionsFlags_GetBuffer());

            // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767. A
            // double input is rounded to the nearest whole number, with ties going to the even
            // number.
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths. For example, 12.5 becomes 125. Rounding in
            // Convert.ToInt16 absorbs floating error such as 0.3 / 0.1 = 2.9999999999999996, which
            // still becomes 3.
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths. For example, 3.5 becomes 3500. Any pressure
            // above 32.767 overflows Int16 and throws, and the same limit applies to the other /
            // 0.001 lines below.
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // The RPM half of the minimum-oil-pressure pair is sent unscaled, right after its
            // pressure half.
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is stored in tenths. For example, 105.3 becomes 1053. The limit
            // is 3276.7 before overflow.
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));

            // Multiplying by 0.001 scales the value down. For example, 150000 becomes 150 and
            // 150499 also becomes 150.
            baBuff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return baBuff;

        }

        /// <summary>
        /// Builds the alert-enabled bitset, one boolean per alert kind at indexes 0 to 22. The
        /// order matches AlertOutputEnable_GetBuffer bit for bit.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray baBuff = new ByteArray();

            // The length comes from SIZE_BITS. BitArray.Set throws ArgumentOutOfRangeException for
            // any index at or above the length, so SIZE_BITS must be at least 23.
            BitArray baSubFlags = new BitArray(FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            baSubFlags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            baSubFlags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            baSubFlags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            baSubFlags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            baSubFlags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            baSubFlags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            baSubFlags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            baSubFlags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            baSubFlags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            baSubFlags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            baSubFlags.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            baSubFlags.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            baSubFlags.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            baSubFlags.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            baSubFlags.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            baSubFlags.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            baSubFlags.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            baSubFlags.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            baSubFlags.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            baSubFlags.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            baSubFlags.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            baSubFlags.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn);
            // Index 22 is the highest set here. Any positions above it, up to SIZE_BITS, stay
            // false.
            baSubFlags.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload);

            byte[] buff = BitMisc.FromReverseBitArray(baSubFlags);
            baBuff.Add(buff);

            return baBuff;

        }

        /// <summary>
        /// Builds the alert-action bitset. Each alert kind gets a three-bit action code, in the
        /// same alert order as the enabled flags. Indexes 30, 31, 62 and 63 are skipped and stay
        /// false, so no three-bit group crosses a 32-bit boundary. SIZE_BITS must be at least 73 or
        /// the last Set calls throw.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray baBuff = new ByteArray();

            BitArray baSubFlags = new BitArray(FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // ExcessRPM action 5 (binary 101) gives indexes 0, 1 and 2 the values true, false and
            // true. Action codes of 8 or more lose their higher bits.
            BitArray buffExcessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            baSubFlags.Set(0, buffExcessRPM[2]);
            baSubFlags.Set(1, buffExcessRPM[1]);
            baSubFlags.Set(2, buffExcessRPM[0]);
            BitArray buffInjectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            baSubFlags.Set(3, buffInjectionOpen[2]);
            baSubFlags.Set(4, buffInjectionOpen[1]);
            baSubFlags.Set(5, buffInjectionOpen[0]);
            BitArray buffMinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            baSubFlags.Set(6, buffMinOilPressRPM[2]);
            baSubFlags.Set(7, buffMinOilPressRPM[1]);
            baSubFlags.Set(8, buffMinOilPressRPM[0]);
            BitArray buffExcessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            baSubFlags.Set(9, buffExcessMAP[2]);
            baSubFlags.Set(10, buffExcessMAP[1]);
            baSubFlags.Set(11, buffExcessMAP[0]);
            BitArray buffHighOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            baSubFlags.Set(12, buffHighOilPress[2]);
            baSubFlags.Set(13, buffHighOilPress[1]);
            baSubFlags.Set(14, buffHighOilPress[0]);
            BitArray buffLowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            baSubFlags.Set(15, buffLowOilPress[2]);
            baSubFlags.Set(16, buffLowOilPress[1]);
            baSubFlags.Set(17, buffLowOilPress[0]);
            BitArray buffLowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            baSubFlags.Set(18, buffLowFuelPress[2]);
            baSubFlags.Set(19, buffLowFuelPress[1]);
            baSubFlags.Set(20, buffLowFuelPress[0]);
            BitArray buffHighEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            baSubFlags.Set(21, buffHighEngineTemp[2]);
            baSubFlags.Set(22, buffHighEngineTemp[1]);
            baSubFlags.Set(23, buffHighEngineTemp[0]);
            BitArray buffDiferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            baSubFlags.Set(24, buffDiferentialFuelPress[2]);
            baSubFlags.Set(25, buffDiferentialFuelPress[1]);
            baSubFlags.Set(26, buffDiferentialFuelPress[0]);
            // InjectorsFail is the last group below 32, ending at index 29.
            BitArray buffInjectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            baSubFlags.Set(27, buffInjectorsFail[2]);
            baSubFlags.Set(28, buffInjectorsFail[1]);
            baSubFlags.Set(29, buffInjectorsFail[0]);
            // EGT_HI starts the second 32-bit span at 32, leaving 30 and 31 unused.
            BitArray buffEGT_HI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            baSubFlags.Set(32, buffEGT_HI[2]);
            baSubFlags.Set(33, buffEGT_HI[1]);
            baSubFlags.Set(34, buffEGT_HI[0]);
            BitArray buffEGT_LO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            baSubFlags.Set(35, buffEGT_LO[2]);
            baSubFlags.Set(36, buffEGT_LO[1]);
            baSubFlags.Set(37, buffEGT_LO[0]);
            BitArray buffMF_Limit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            baSubFlags.Set(38, buffMF_Limit[2]);
            baSubFlags.Set(39, buffMF_Limit[1]);
            baSubFlags.Set(40, buffMF_Limit[0]);
            BitArray buffFlexFuelMaxPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            baSubFlags.Set(41, buffFlexFuelMaxPress[2]);
            baSubFlags.Set(42, buffFlexFuelMaxPress[1]);
            baSubFlags.Set(43, buffFlexFuelMaxPress[0]);
            BitArray buffFlexFuelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            baSubFlags.Set(44, buffFlexFuelSensor[2]);
            baSubFlags.Set(45, buffFlexFuelSensor[1]);
            baSubFlags.Set(46, buffFlexFuelSensor[0]);
            BitArray buffRPMReadError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            baSubFlags.Set(47, buffRPMReadError[2]);
            baSubFlags.Set(48, buffRPMReadError[1]);
            baSubFlags.Set(49, buffRPMReadError[0]);
            BitArray buffTurboOverspeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            baSubFlags.Set(50, buffTurboOverspeed[2]);
            baSubFlags.Set(51, buffTurboOverspeed[1]);
            baSubFlags.Set(52, buffTurboOverspeed[0]);
            BitArray buffPanVacuummPressLost = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            baSubFlags.Set(53, buffPanVacuummPressLost[2]);
            baSubFlags.Set(54, buffPanVacuummPressLost[1]);
            baSubFlags.Set(55, buffPanVacuummPressLost[0]);
            // buffCylOverheat carries the EGT_CylOverheat action. EGateOvertemperature follows and
            // ends at index 61.
            BitArray buffCylOverheat = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            baSubFlags.Set(56, buffCylOverheat[2]);
            baSubFlags.Set(57, buffCylOverheat[1]);
            baSubFlags.Set(58, buffCylOverheat[0]);
            BitArray buffEGateOvertemperature = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            baSubFlags.Set(59, buffEGateOvertemperature[2]);
            baSubFlags.Set(60, buffEGateOvertemperature[1]);
            baSubFlags.Set(61, buffEGateOvertemperature[0]);
            // InjectorDriver starts the third span at 64, leaving 62 and 63 unused.
            BitArray buffInjectorDriver = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            baSubFlags.Set(64, buffInjectorDriver[2]);
            baSubFlags.Set(65, buffInjectorDriver[1]);
            baSubFlags.Set(66, buffInjectorDriver[0]);
            BitArray buffWMI_LevelAlertAction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction) });
            baSubFlags.Set(67, buffWMI_LevelAlertAction[2]);
            baSubFlags.Set(68, buffWMI_LevelAlertAction[1]);
            baSubFlags.Set(69, buffWMI_LevelAlertAction[0]);
            // EGateOverloadAction ends at index 72, the highest index this builder writes.
            BitArray buffEGateOverloadAction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction) });
            baSubFlags.Set(70, buffEGateOverloadAction[2]);
            baSubFlags.Set(71, buffEGateOverloadAction[1]);
            baSubFlags.Set(72, buffEGateOverloadAction[0]);



            // The array is converted at its full SIZE_BITS length, so the unused gap bits and any
            // trailing positions go out as zeros.
            byte[] buff = BitMisc.FromReverseBitArray(baSubFlags);
            baBuff.Add(buff);

            return baBuff;

        }

        /// <summary>
        /// Builds the alert-output bitset, one boolean per alert kind, using the same index order
        /// as AlertEnabledFlags_GetBuffer.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray baBuff = new ByteArray();

            // Uses its own SIZE_BITS constant. It must be at least 23, or the Set at index 22
            // throws.
            BitArray baSubFlags = new BitArray(FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BITS, false);

            baSubFlags.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            baSubFlags.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            baSubFlags.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            baSubFlags.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            baSubFlags.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            baSubFlags.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            baSubFlags.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            baSubFlags.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            baSubFlags.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            baSubFlags.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            baSubFlags.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            baSubFlags.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            baSubFlags.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            baSubFlags.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            baSubFlags.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            baSubFlags.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            baSubFlags.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            baSubFlags.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            baSubFlags.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            baSubFlags.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            baSubFlags.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            // The last two alerts read WMI_LevelAlertOut and EGateOverloadOut. The earlier lines
            // read members named the same as in the enabled flags.
            baSubFlags.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut);
            baSubFlags.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut);

            // Converted at the full SIZE_BITS length, so bits above 22 go out as zeros.
            byte[] buff = BitMisc.FromReverseBitArray(baSubFlags);
            baBuff.Add(buff);

            return baBuff;
        }
    }
}
