/*
 * Serializes settings read from Ajuste.Config into ByteArray buffers. Each flag method fills a
 * BitArray at fixed indices with booleans, enum-equality tests and two- or three-bit enum codes.
 * It then converts the BitArray with BitMisc.FromReverseBitArray and appends the bytes.
 * AlertasFlags_GetBuffer joins two of these bit buffers with a run of scaled Int16 thresholds.
 * GearRamps_GetBuffer writes one pair of scaled Int16 values per table entry and pads to a fixed
 * capacity. Each method builds a new ByteArray and reads only from Ajuste.Config, so the methods
 * can be called in any order.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Gear;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        #region Flag Converters
        /// <summary>
        /// Packs every auxiliary-output setting into one 64-bit BitArray. Indices 0 to 63 are all
        /// assigned, so no free position is left for another flag.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            // All bits start false, so a flag that is not set, or a comparison that fails, leaves
            // a zero at its index.
            BitArray ba = new BitArray(64, false);

            // A BitArray built from an int[] puts the least significant bit at index 0. Writing
            // eletroMode1Bits[1] and then eletroMode1Bits[0] therefore stores the two-bit mode most significant bit first.
            // For example, mode 2 (binary 10) sets bit 0 and clears bit 1.
            BitArray eletroMode1Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            // Only the two lowest bits of the mode are read, so a larger value is cut without
            // error: mode 5 (binary 101) is written as 0 then 1 and reads back as mode 1.
            // Convert.ToInt16 throws OverflowException for an enum value outside the short range.
            ba.Set(0, eletroMode1Bits[1]);
            ba.Set(1, eletroMode1Bits[0]);
            ba.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            ba.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            BitArray eletroMode2Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            ba.Set(4, eletroMode2Bits[1]);
            ba.Set(5, eletroMode2Bits[0]);
            ba.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            ba.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            BitArray fuelPumpModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            ba.Set(8, fuelPumpModeBits[1]);
            ba.Set(9, fuelPumpModeBits[0]);
            ba.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            BitArray acActuationBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            ba.Set(11, acActuationBits[1]);
            ba.Set(12, acActuationBits[0]);
            ba.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            ba.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            ba.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            ba.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            ba.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            // Boost mode is a three-bit field, written boostModeBits[2], [1], [0], so modes 0 to 7 fit.
            // Nitro mode and gear-detection mode use the same order.
            BitArray boostModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            ba.Set(18, boostModeBits[2]);
            ba.Set(19, boostModeBits[1]);
            ba.Set(20, boostModeBits[0]);
            ba.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The bit is set only for the Invertida signal. Every other value of the enum leaves
            // it clear. Bit 29 uses the same rule for nitro.
            ba.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            ba.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Set only when the launch rev limiter mode is Speed. Any other mode writes 0.
            ba.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            BitArray nitroModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            ba.Set(25, nitroModeBits[2]);
            ba.Set(26, nitroModeBits[1]);
            ba.Set(27, nitroModeBits[0]);
            ba.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            ba.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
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
            BitArray gearDetectionModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            ba.Set(40, gearDetectionModeBits[2]);
            ba.Set(41, gearDetectionModeBits[1]);
            ba.Set(42, gearDetectionModeBits[0]);
            ba.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            ba.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            ba.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            BitArray driveShaftTimeBasedRetardModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            ba.Set(46, driveShaftTimeBasedRetardModeBits[1]);
            ba.Set(47, driveShaftTimeBasedRetardModeBits[0]);
            BitArray driveShaftTimeBasedRevLimiterModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            ba.Set(48, driveShaftTimeBasedRevLimiterModeBits[1]);
            ba.Set(49, driveShaftTimeBasedRevLimiterModeBits[0]);
            ba.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            ba.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is tested against ShiftAlertModeEnum, the same enum as
            // ShiftAlertMode at bit 59. PorMarcha writes 1 at both places.
            ba.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            ba.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            ba.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            ba.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            ba.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            ba.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            ba.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            ba.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            ba.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            ba.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            ba.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // The last index holds the pulse edge: 1 only for Subida, 0 for any other value.
            ba.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // The indices above are the layout. BitMisc.FromReverseBitArray decides how those bits
            // are ordered into the returned bytes.
            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }

        /// <summary>
        /// Builds the alert block in this order: the enabled-flags bytes, then the action-code
        /// bytes, then twelve Int16 thresholds. A reader of this buffer finds each threshold by its
        /// position in this order.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();

            BA.Add(AlertEnabledFlags_GetBuffer());
            BA.Add(AlertActionsFlags_GetBuffer());
            // RPM is written without scaling. Any fractional part is rounded by Convert.ToInt16.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths: 12.5 becomes 125. Convert.ToInt16 rounds to the
            // nearest value instead of truncating, so 0.3 / 0.1 = 2.9999999999999996 is stored as
            // 3.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths: 2.5 becomes 2500. A value above 32.767 exceeds
            // the short range, and Convert.ToInt16 throws OverflowException. Every 0.001 threshold
            // below has the same limit.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is stored in tenths: 105.5 becomes 1055. Values up to 3276.7 fit.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001, not divided, so it is stored in thousands: 150000
            // becomes 150.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return BA;
        }

        /// <summary>
        /// Sets one enable bit for each of 31 alerts at indices 0 to 30.
        /// AlertEnabledFlagsType.SIZE_BITS must be at least 31, or BitArray.Set throws
        /// ArgumentOutOfRangeException. Any positions above 30 stay false.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            ba.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            ba.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            ba.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            ba.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            ba.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            ba.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            ba.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            ba.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            ba.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            ba.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            ba.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            ba.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            ba.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            ba.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            ba.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            ba.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            ba.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            ba.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            ba.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            ba.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            ba.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            ba.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor);
            ba.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor);
            ba.Set(23, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor);
            ba.Set(24, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor);
            ba.Set(25, Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor);
            ba.Set(26, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor);
            ba.Set(27, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor);
            ba.Set(28, Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError);
            ba.Set(29, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError);
            ba.Set(30, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError);

            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }

        /// <summary>
        /// Writes a three-bit action code for each alert, most significant bit first, as in the
        /// boost-mode field of AuxOutFlags_GetBuffer. The first ten alerts fill indices 0 to 29.
        /// The next ten fill 32 to 61. The injector-driver code sits at 64 to 66.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // Only the three lowest bits of each action code are kept: a code of 9 (binary 1001)
            // is written as 001 and reads back as 1.
            BitArray excessRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            ba.Set(0, excessRPMBits[2]);
            ba.Set(1, excessRPMBits[1]);
            ba.Set(2, excessRPMBits[0]);
            BitArray injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            ba.Set(3, injectionOpenBits[2]);
            ba.Set(4, injectionOpenBits[1]);
            ba.Set(5, injectionOpenBits[0]);
            BitArray minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            ba.Set(6, minOilPressRPMBits[2]);
            ba.Set(7, minOilPressRPMBits[1]);
            ba.Set(8, minOilPressRPMBits[0]);
            BitArray excessMAPBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            ba.Set(9, excessMAPBits[2]);
            ba.Set(10, excessMAPBits[1]);
            ba.Set(11, excessMAPBits[0]);
            BitArray highOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            ba.Set(12, highOilPressBits[2]);
            ba.Set(13, highOilPressBits[1]);
            ba.Set(14, highOilPressBits[0]);
            BitArray lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            ba.Set(15, lowOilPressBits[2]);
            ba.Set(16, lowOilPressBits[1]);
            ba.Set(17, lowOilPressBits[0]);
            BitArray lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            ba.Set(18, lowFuelPressBits[2]);
            ba.Set(19, lowFuelPressBits[1]);
            ba.Set(20, lowFuelPressBits[0]);
            BitArray highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            ba.Set(21, highEngineTempBits[2]);
            ba.Set(22, highEngineTempBits[1]);
            ba.Set(23, highEngineTempBits[0]);
            BitArray diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            ba.Set(24, diferentialFuelPressBits[2]);
            ba.Set(25, diferentialFuelPressBits[1]);
            ba.Set(26, diferentialFuelPressBits[0]);
            BitArray injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            ba.Set(27, injectorsFailBits[2]);
            ba.Set(28, injectorsFailBits[1]);
            ba.Set(29, injectorsFailBits[0]);
            BitArray egtHiBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Indices 30 and 31 are skipped, so this group of ten codes starts at 32 and ends at
            // 61.
            ba.Set(32, egtHiBits[2]);
            ba.Set(33, egtHiBits[1]);
            ba.Set(34, egtHiBits[0]);
            BitArray egtLoBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            ba.Set(35, egtLoBits[2]);
            ba.Set(36, egtLoBits[1]);
            ba.Set(37, egtLoBits[0]);
            BitArray mfLimitBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            ba.Set(38, mfLimitBits[2]);
            ba.Set(39, mfLimitBits[1]);
            ba.Set(40, mfLimitBits[0]);
            BitArray flexFuelMaxPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            ba.Set(41, flexFuelMaxPressBits[2]);
            ba.Set(42, flexFuelMaxPressBits[1]);
            ba.Set(43, flexFuelMaxPressBits[0]);
            BitArray flexFuelSensorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            ba.Set(44, flexFuelSensorBits[2]);
            ba.Set(45, flexFuelSensorBits[1]);
            ba.Set(46, flexFuelSensorBits[0]);
            BitArray rpmReadErrorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            ba.Set(47, rpmReadErrorBits[2]);
            ba.Set(48, rpmReadErrorBits[1]);
            ba.Set(49, rpmReadErrorBits[0]);
            BitArray turboOverspeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            ba.Set(50, turboOverspeedBits[2]);
            ba.Set(51, turboOverspeedBits[1]);
            ba.Set(52, turboOverspeedBits[0]);
            BitArray panVacuummPressLostBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            ba.Set(53, panVacuummPressLostBits[2]);
            ba.Set(54, panVacuummPressLostBits[1]);
            ba.Set(55, panVacuummPressLostBits[0]);
            BitArray egtCylOverheatBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            ba.Set(56, egtCylOverheatBits[2]);
            ba.Set(57, egtCylOverheatBits[1]);
            ba.Set(58, egtCylOverheatBits[0]);
            BitArray eGateOvertemperatureBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            ba.Set(59, eGateOvertemperatureBits[2]);
            ba.Set(60, eGateOvertemperatureBits[1]);
            ba.Set(61, eGateOvertemperatureBits[0]);
            BitArray injectorDriverBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            // Indices 62 and 63 are skipped as well. Writing up to index 66 requires
            // AlertActionsFlagsType.SIZE_BITS of at least 67.
            ba.Set(64, injectorDriverBits[2]);
            ba.Set(65, injectorDriverBits[1]);
            ba.Set(66, injectorDriverBits[0]);          

            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }

        /// <summary>
        /// Uses the same 31 alert positions as AlertEnabledFlags_GetBuffer, index for index, but
        /// reads the AlertOutputFlags set. Its bytes are not part of the buffer that
        /// AlertasFlags_GetBuffer builds.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BITS, false);

            ba.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            ba.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            ba.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            ba.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            ba.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            ba.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            ba.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            ba.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            ba.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            ba.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            ba.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            ba.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            ba.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            ba.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            ba.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            ba.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            ba.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            ba.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            ba.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            ba.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            ba.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            ba.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor);
            ba.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor);
            ba.Set(23, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor);
            ba.Set(24, Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor);
            ba.Set(25, Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor);
            ba.Set(26, Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor);
            ba.Set(27, Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor);
            ba.Set(28, Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError);
            ba.Set(29, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError);
            ba.Set(30, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError);

            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }

        /// <summary>
        /// Packs wheel settings into 16 bits. Indices 6, 7, 14 and 15 are never set and stay 0.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(16, false);

            // A bit is 1 only for a Slick tire type. Bits 1 and 5 use the same test for the rear
            // and driveshaft wheels.
            ba.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            ba.Set(1, Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            BitArray tractionTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            // Traction type is a two-bit field, so only values 0 to 3 survive. Higher bits of the
            // value are dropped.
            ba.Set(2, tractionTypeBits[1]);
            ba.Set(3, tractionTypeBits[0]);
            ba.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            ba.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            BitArray frontDataSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // The front and rear data sources are three-bit fields at 8 to 10 and 11 to 13, each
            // most significant bit first, so values 0 to 7 fit.
            ba.Set(8, frontDataSourceBits[2]);
            ba.Set(9, frontDataSourceBits[1]);
            ba.Set(10, frontDataSourceBits[0]);
            BitArray rearDataSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            ba.Set(11, rearDataSourceBits[2]);
            ba.Set(12, rearDataSourceBits[1]);
            ba.Set(13, rearDataSourceBits[0]);
       
            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }
        #endregion

        #region Conversors_DataGrids
        /// <summary>
        /// Writes each gear-ramp entry as two Int16 values and pads the output with default items
        /// up to GearRampTable.GEARRAMPTABLECAPACITY. The buffer length is therefore the same for
        /// any table size up to that capacity.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            GearRampItem item = null;

            // Entries are written in the order the Keys collection yields them. The keys
            // themselves are not written, so record position is the only link to a key.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];
                // Atraso is stored in tenths and Tempo in hundredths: Atraso 2.5 and Tempo 0.35
                // become 25 and 35. Values beyond 3276.7 and 327.67 overflow Int16 and throw.
                BA.Add(Convert.ToInt16(item.Atraso * 10));
                BA.Add(Convert.ToInt16(item.Tempo * 100));
            }

            // The pad count is capacity minus entries. If the table holds more entries than the
            // capacity, the count is negative and the loop does not run, so the buffer comes out
            // longer than the fixed size.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Each pad record takes the values of a newly constructed GearRampItem, passed
                // through the same scaling as real entries.
                item = new GearRampItem();
                BA.Add(Convert.ToInt16(item.Atraso * 10));
                BA.Add(Convert.ToInt16(item.Tempo * 100));
            }
            return BA;
        }
        #endregion

        #region Conversors_Groups
        /// <summary>
        /// Packs the pro-nitro settings into 16 bits. Only indices 0 to 3 are assigned; 4 to 15
        /// stay 0.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            BitArray startModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            // Start mode is a two-bit field, most significant bit first at index 1. Values above 3
            // lose their higher bits.
            ba.Set(1, startModeBits[1]);
            ba.Set(2, startModeBits[0]);
            // Output mode sets bit 3 only when it is Invertida. Every other mode writes 0.
            ba.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }
        #endregion
    }
}
