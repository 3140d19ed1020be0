/*
 * Packs the launch-control, throttle, idle, auxiliary-output and alert settings read from
 * Ajuste.Config into byte buffers, with one private builder per settings group. Each builder fills
 * a fixed-length BitArray whose positions start false. It copies boolean flags directly, turns
 * some enum settings into a single bit, and splits small numeric codes over two or three positions
 * with the most significant bit at the lowest position. It then passes the array to
 * BitMisc.FromReverseBitArray and adds the resulting bytes to a new ByteArray.
 * AlertasFlags_GetBuffer places the alert-enable and alert-action blocks ahead of twelve scaled
 * Int16 thresholds, so its call order is the layout of its buffer. The builders only read the
 * configuration and each returns a buffer it created.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>Conversor do Ajuste: Versão 1.81</summary>
    public partial class Converter_181 : IConverter
    {
        #region Propriedades

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a 16-position flag word from Ajuste.Config.LaunchControlFlags and assigns every
        /// position. Positions 0-5, 11 and 15 copy booleans. Positions 6-10 and 12 are true only
        /// when an enum property equals one named member. Positions 13-14 carry a two-bit
        /// input-mode code.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Every position starts false, so anything a later Set does not touch stays 0 in the
            // output.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bitArray.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bitArray.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bitArray.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bitArray.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bitArray.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Any TwoStepRetardAdvancedMode other than Avancado writes false here, so every
            // non-Avancado member packs to the same bit. The same one-member test applies at
            // positions 7-10 and 12.
            bitArray.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bitArray.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            bitArray.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            bitArray.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bitArray.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            bitArray.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bitArray.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // Convert.ToInt16 takes the numeric value of TwoStepInputMode and throws
            // OverflowException outside -32768..32767. The short widens to int so BitArray(int[])
            // can expose its 32 bits, with index 0 as the least significant bit.
            int[] _ = { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) };
            BitArray TwoStepInputMode = new BitArray(_);
            // The code is written most significant bit first. Value 2 (binary 10) gives position
            // 13 true and 14 false, and value 1 gives 13 false and 14 true. Only the low two bits
            // are kept, so a value of 4 would pack as 0.
            bitArray.Set(13, TwoStepInputMode[1]);
            bitArray.Set(14, TwoStepInputMode[0]);
            bitArray.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // The order of positions in bitArray decides where each flag lands in the bytes
            // BitMisc returns, so moving a Set to another index moves that flag in the output.
            byte[] data = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(data); // 2 bytes

            return buffer;
        }

        /// <summary>
        /// Builds a 32-position word from Ajuste.Config.ThrottleEtcFlags, but assigns only
        /// positions 0-26. Positions 27-31 keep their initial false. Two-bit codes are TpsType,
        /// PedalType, ThrottleInputMode and ThrottleSENTModel. Three-bit codes are ThrottleSpeed,
        /// Throttle_1_Type, Throttle_2_Type and PedalMode. All are stored most significant bit
        /// first.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            
            BitArray bitArray = new BitArray(32, false);
            // Convert.ToInt16 throws OverflowException for a value outside the Int16 range. Only
            // bits 0 and 1 of TpsType are read below.
            int[] _1 = { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) };
            BitArray TpsType = new BitArray(_1);
            bitArray.Set(0, TpsType[1]);
            bitArray.Set(1, TpsType[0]);
            int[] _2 = { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) };
            BitArray ThrottleSpeed = new BitArray(_2);
            // Example: ThrottleSpeed 6 (binary 110) sets positions 2, 3, 4 to true, true, false.
            // ThrottleSpeed 5 (binary 101) sets them to true, false, true. Values above 7 lose
            // their higher bits.
            bitArray.Set(2, ThrottleSpeed[2]);
            bitArray.Set(3, ThrottleSpeed[1]);
            bitArray.Set(4, ThrottleSpeed[0]);
            // Positions 5 and 6 are already false from construction. No setting feeds them, and
            // these two lines keep the gap between ThrottleSpeed and PedalCalibrated visible.
            bitArray.Set(5, false);
            bitArray.Set(6, false);
            bitArray.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            int[] _3 = { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) };
            BitArray PedalCalibratedType = new BitArray(_3);
            // The two bits come from ThrottleEtcFlags.PedalType, whatever the local variable is
            // called.
            bitArray.Set(8, PedalCalibratedType[1]);
            bitArray.Set(9, PedalCalibratedType[0]);
            int[] TH_1_type = { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) };
            BitArray _4 = new BitArray(TH_1_type);
            // Throttle_1_Type fills positions 10-12 most significant bit first. For example, value
            // 4 (binary 100) gives true, false, false.
            bitArray.Set(10, _4[2]);
            bitArray.Set(11, _4[1]);
            bitArray.Set(12, _4[0]);
            bitArray.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bitArray.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bitArray.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bitArray.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            int[] TH_2_type = { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) };
            BitArray _5 = new BitArray(TH_2_type);
            // Throttle_2_Type uses the same three-bit layout as Throttle_1_Type but sits at 17-19,
            // after the two calibration flags and the two motor wire-inversion flags.
            bitArray.Set(17, _5[2]);
            bitArray.Set(18, _5[1]);
            bitArray.Set(19, _5[0]);
            int[] _6 = { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) };
            BitArray PedalMode = new BitArray(_6);
            bitArray.Set(20, PedalMode[2]);
            bitArray.Set(21, PedalMode[1]);
            bitArray.Set(22, PedalMode[0]);
            int[] _7 = { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) };
            BitArray ThrottleInputMode = new BitArray(_7);
            bitArray.Set(23, ThrottleInputMode[1]);
            bitArray.Set(24, ThrottleInputMode[0]);
            int[] _8 = { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel) };
            BitArray ThrottleSENTModel = new BitArray(_8);
            bitArray.Set(25, ThrottleSENTModel[1]);
            // ThrottleSENTModel takes the last assigned positions, 25-26. Anything added here
            // should start at 27, and the array allows indexes up to 31.
            bitArray.Set(26, ThrottleSENTModel[0]);

            byte[] data = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Builds a 16-position word from Ajuste.Config.IdleFlags. Position 15 is never set and
        /// stays false. Two three-bit codes are stored most significant bit first: ActuatorType at
        /// 1-3 and StepMotorType at 5-7. The remaining positions are booleans.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            int[] _1 = { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) };
            BitArray ActuatorType = new BitArray(_1);
            // Example: ActuatorType 3 (binary 011) gives positions 1, 2, 3 the values false, true,
            // true. Values above 7 keep only their low three bits.
            bitArray.Set(1, ActuatorType[2]);
            bitArray.Set(2, ActuatorType[1]);
            bitArray.Set(3, ActuatorType[0]);
            bitArray.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            int[] _2 = { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) };
            BitArray StepMotorType = new BitArray(_2);
            // StepMotorType fills 5-7 in the same order. For example, value 1 sets only position
            // 7.
            bitArray.Set(5, StepMotorType[2]);
            bitArray.Set(6, StepMotorType[1]);
            bitArray.Set(7, StepMotorType[0]);
            bitArray.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bitArray.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bitArray.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bitArray.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            bitArray.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            bitArray.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            bitArray.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] data = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Builds a 64-position word from Ajuste.Config.AuxOutFlags and assigns all of it, from 0
        /// through 63. Two-bit codes sit at 0-1, 4-5, 8-9, 11-12, 46-47 and 48-49, and three-bit
        /// codes at 18-20, 25-27 and 40-42, each most significant bit first. Positions 22, 24, 29,
        /// 52, 59 and 63 test an enum against one member.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(64, false);
            int[] EletroMode_1 = { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) };
            BitArray _1 = new BitArray(EletroMode_1);
            // Example: EletroMode_1 value 1 gives position 0 false and position 1 true. Value 3
            // sets both.
            bitArray.Set(0, _1[1]);
            bitArray.Set(1, _1[0]);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bitArray.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            int[] EletroMode_2 = { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) };
            BitArray _2 = new BitArray(EletroMode_2);
            bitArray.Set(4, _2[1]);
            bitArray.Set(5, _2[0]);
            bitArray.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bitArray.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            int[] FuelPumpMode = { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) };
            BitArray _3 = new BitArray(FuelPumpMode);
            bitArray.Set(8, _3[1]);
            bitArray.Set(9, _3[0]);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            int[] AC_Actuation = { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) };
            BitArray _4 = new BitArray(AC_Actuation);
            bitArray.Set(11, _4[1]);
            bitArray.Set(12, _4[0]);
            bitArray.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bitArray.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bitArray.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bitArray.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            int[] BOOST_Mode = { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) };
            BitArray _5 = new BitArray(BOOST_Mode);
            // BOOST_Mode uses three bits at 18-20. For example, value 5 (binary 101) gives true,
            // false, true.
            bitArray.Set(18, _5[2]);
            bitArray.Set(19, _5[1]);
            bitArray.Set(20, _5[0]);
            bitArray.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // BOOST_SinalSaida and NITRO_SinalSaida share the BOOST_NITRO_SinalSaidaEnum type, but
            // each is tested on its own, here at 22 and later at 29. Each is true only for
            // Invertida.
            bitArray.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArray.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // True only when LaunchRevLimiter_Mode is Speed, and any other mode packs as false.
            bitArray.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            int[] NITRO_Mode = { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) };
            BitArray _6 = new BitArray(NITRO_Mode);
            bitArray.Set(25, _6[2]);
            bitArray.Set(26, _6[1]);
            bitArray.Set(27, _6[0]);
            bitArray.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bitArray.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArray.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            bitArray.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bitArray.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bitArray.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bitArray.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bitArray.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bitArray.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            int[] GearDetectionMode = { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) };
            BitArray _7 = new BitArray(GearDetectionMode);
            // GearDetectionMode fills positions 40-42 most significant bit first. It is separate
            // from the GearDetection_EN boolean at 51.
            bitArray.Set(40, _7[2]);
            bitArray.Set(41, _7[1]);
            bitArray.Set(42, _7[0]);
            bitArray.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bitArray.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bitArray.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            int[] DriveShaftRetardMode = { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) };
            BitArray _8 = new BitArray(DriveShaftRetardMode);
            bitArray.Set(46, _8[1]);
            bitArray.Set(47, _8[0]);
            int[] DriveShaftTimeBasedRevLimiterMode = { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) };
            BitArray _9 = new BitArray(DriveShaftTimeBasedRevLimiterMode);
            bitArray.Set(48, _9[1]);
            bitArray.Set(49, _9[0]);
            bitArray.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bitArray.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is compared against ShiftAlertModeEnum.PorMarcha, the same enum
            // member that ShiftAlertMode is tested against at position 59.
            bitArray.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bitArray.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bitArray.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bitArray.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bitArray.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bitArray.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bitArray.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bitArray.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bitArray.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bitArray.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bitArray.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Position 63 is the last index a 64-length BitArray allows. Another flag would need a
            // larger array, because Set(64) would throw ArgumentOutOfRangeException.
            bitArray.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            byte[] data = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Assembles the alert block in a fixed order: the enable bit block, then the action code
        /// block, then twelve thresholds, each converted with Convert.ToInt16. Reordering these Add
        /// calls changes the buffer layout.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());
            // ExcessRPM is converted without scaling. Convert.ToInt16 on a floating value rounds
            // to the nearest integer (ties to even) and throws OverflowException outside
            // -32768..32767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths. For example, 85.3 becomes 853.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths. For example, 4.5 becomes 4500, and a value
            // above 32.767 overflows Int16 and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // HighEngineTemp is stored in tenths. For example, 105.5 becomes 1055, and the Int16
            // limit caps it at 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001 rather than divided. For example, 120000 becomes
            // 120, and 2500 becomes 2.5, which rounds to even and gives 2, while 3500 gives 4.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return buffer;
        }

        /// <summary>
        /// Sets one enable bit per alert at positions 0-22, so AlertEnabledFlagsType.SIZE_BITS must
        /// be at least 23 or Set throws ArgumentOutOfRangeException. Any positions beyond 22 stay
        /// false. The alert order matches the order used by AlertActionsFlags_GetBuffer and
        /// AlertOutputEnable_GetBuffer.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            bitArray.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bitArray.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bitArray.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bitArray.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bitArray.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bitArray.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bitArray.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bitArray.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bitArray.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bitArray.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bitArray.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bitArray.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bitArray.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            bitArray.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            bitArray.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            bitArray.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            bitArray.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            bitArray.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            bitArray.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            bitArray.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            bitArray.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            bitArray.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn);
            bitArray.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload);

            byte[] data = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Stores a three-bit action code per alert, most significant bit first, in the same alert
        /// order as the enable block. Ten codes fill positions 0-29 and ten fill 32-61, and the
        /// last three sit at 64-72. Alert k therefore starts at 3k, 32+3(k-10) or 64+3(k-20).
        /// AlertActionsFlagsType.SIZE_BITS must be at least 73.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            int[] _1 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) };
            BitArray ExcessRPM = new BitArray(_1);
            // Example: an ExcessRPM action of 6 (binary 110) gives positions 0, 1, 2 the values
            // true, true, false. Codes above 7 lose their higher bits.
            bitArray.Set(0, ExcessRPM[2]);
            bitArray.Set(1, ExcessRPM[1]);
            bitArray.Set(2, ExcessRPM[0]);
            int[] _2 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) };
            BitArray InjectionOpen = new BitArray(_2);
            bitArray.Set(3, InjectionOpen[2]);
            bitArray.Set(4, InjectionOpen[1]);
            bitArray.Set(5, InjectionOpen[0]);
            int[] _3 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) };
            BitArray MinOilPressRPM = new BitArray(_3);
            bitArray.Set(6, MinOilPressRPM[2]);
            bitArray.Set(7, MinOilPressRPM[1]);
            bitArray.Set(8, MinOilPressRPM[0]);
            int[] _4 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) };
            BitArray ExcessMAP = new BitArray(_4);
            bitArray.Set(9, ExcessMAP[2]);
            bitArray.Set(10, ExcessMAP[1]);
            bitArray.Set(11, ExcessMAP[0]);
            int[] _5 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) };
            BitArray HighOilPress = new BitArray(_5);
            bitArray.Set(12, HighOilPress[2]);
            bitArray.Set(13, HighOilPress[1]);
            bitArray.Set(14, HighOilPress[0]);
            int[] _6 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) };
            BitArray LowOilPress = new BitArray(_6);
            bitArray.Set(15, LowOilPress[2]);
            bitArray.Set(16, LowOilPress[1]);
            bitArray.Set(17, LowOilPress[0]);
            int[] _7 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) };
            BitArray LowFuelPress = new BitArray(_7);
            bitArray.Set(18, LowFuelPress[2]);
            bitArray.Set(19, LowFuelPress[1]);
            bitArray.Set(20, LowFuelPress[0]);
            int[] _8 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) };
            BitArray HighEngineTemp = new BitArray(_8);
            bitArray.Set(21, HighEngineTemp[2]);
            bitArray.Set(22, HighEngineTemp[1]);
            bitArray.Set(23, HighEngineTemp[0]);
            int[] _9 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) };
            BitArray DiferentialFuelPress = new BitArray(_9);
            bitArray.Set(24, DiferentialFuelPress[2]);
            bitArray.Set(25, DiferentialFuelPress[1]);
            bitArray.Set(26, DiferentialFuelPress[0]);
            int[] _10 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) };
            BitArray InjectorsFail = new BitArray(_10);
            // InjectorsFail (alert 9) ends at position 29. Positions 30 and 31 are never set and
            // stay false, so no code crosses into the next 32-position group.
            bitArray.Set(27, InjectorsFail[2]);
            bitArray.Set(28, InjectorsFail[1]);
            bitArray.Set(29, InjectorsFail[0]);
            int[] _11 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) };
            BitArray EGT_HI = new BitArray(_11);
            // EGT_HI is alert 10, so the second group starts at 32+3*(10-10)=32.
            bitArray.Set(32, EGT_HI[2]);
            bitArray.Set(33, EGT_HI[1]);
            bitArray.Set(34, EGT_HI[0]);
            int[] _12 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) };
            BitArray EGT_LO = new BitArray(_12);
            bitArray.Set(35, EGT_LO[2]);
            bitArray.Set(36, EGT_LO[1]);
            bitArray.Set(37, EGT_LO[0]);
            int[] _13 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) };
            BitArray MF_Limit = new BitArray(_13);
            bitArray.Set(38, MF_Limit[2]);
            bitArray.Set(39, MF_Limit[1]);
            bitArray.Set(40, MF_Limit[0]);
            int[] _14 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) };
            BitArray FlexFuelMaxPress = new BitArray(_14);
            bitArray.Set(41, FlexFuelMaxPress[2]);
            bitArray.Set(42, FlexFuelMaxPress[1]);
            bitArray.Set(43, FlexFuelMaxPress[0]);
            int[] _15 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) };
            BitArray FlexFuelSensor = new BitArray(_15);
            bitArray.Set(44, FlexFuelSensor[2]);
            bitArray.Set(45, FlexFuelSensor[1]);
            bitArray.Set(46, FlexFuelSensor[0]);
            int[] _16 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) };
            BitArray RPMReadError = new BitArray(_16);
            bitArray.Set(47, RPMReadError[2]);
            bitArray.Set(48, RPMReadError[1]);
            bitArray.Set(49, RPMReadError[0]);
            int[] _17 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) };
            BitArray TurboOverspeed = new BitArray(_17);
            // TurboOverspeed is alert 16 and starts at 32+3*(16-10)=50.
            bitArray.Set(50, TurboOverspeed[2]);
            bitArray.Set(51, TurboOverspeed[1]);
            bitArray.Set(52, TurboOverspeed[0]);
            int[] _18 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) };
            BitArray PanVacuummPressLost = new BitArray(_18);
            bitArray.Set(53, PanVacuummPressLost[2]);
            bitArray.Set(54, PanVacuummPressLost[1]);
            bitArray.Set(55, PanVacuummPressLost[0]);
            int[] _19 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) };
            BitArray EGT_CylOverheat = new BitArray(_19);
            bitArray.Set(56, EGT_CylOverheat[2]);
            bitArray.Set(57, EGT_CylOverheat[1]);
            bitArray.Set(58, EGT_CylOverheat[0]);
            int[] _20 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) };
            BitArray EGateOvertemperature = new BitArray(_20);
            // EGateOvertemperature (alert 19) ends at 61. Positions 62 and 63 stay false, like 30
            // and 31.
            bitArray.Set(59, EGateOvertemperature[2]);
            bitArray.Set(60, EGateOvertemperature[1]);
            bitArray.Set(61, EGateOvertemperature[0]);
            int[] _21 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) };
            BitArray InjectorDriver = new BitArray(_21);
            // InjectorDriver is alert 20 and opens the third group at 64+3*(20-20)=64.
            bitArray.Set(64, InjectorDriver[2]);
            bitArray.Set(65, InjectorDriver[1]);
            bitArray.Set(66, InjectorDriver[0]);
            int[] _22 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction) };
            BitArray WMI_LevelAlertAction = new BitArray(_22);
            bitArray.Set(67, WMI_LevelAlertAction[2]);
            bitArray.Set(68, WMI_LevelAlertAction[1]);
            bitArray.Set(69, WMI_LevelAlertAction[0]);
            int[] _23 = { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction) };
            BitArray EGateOverload2 = new BitArray(_23);
            // The EGateOverloadAction code (alert 22) takes 70-72, the highest positions written,
            // which is where the 73-position minimum comes from.
            bitArray.Set(70, EGateOverload2[2]);
            bitArray.Set(71, EGateOverload2[1]);
            bitArray.Set(72, EGateOverload2[0]);

            byte[] data = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Sets one output bit per alert from AlertasFlags.AlertOutputFlags, indexed exactly like
        /// AlertEnabledFlags_GetBuffer: alert k at position k for k 0-22.
        /// AlertOutputEnableFlagsType.SIZE_BITS must be at least 23. The last two flags come from
        /// the WMI_LevelAlertOut and EGateOverloadOut properties, not the names used in the enable
        /// block.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(AlertOutputEnableFlagsType.SIZE_BITS, false);
            bitArray.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            bitArray.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            bitArray.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            bitArray.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            bitArray.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            bitArray.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            bitArray.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            bitArray.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            bitArray.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            bitArray.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            bitArray.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            bitArray.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            bitArray.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            bitArray.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            bitArray.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            bitArray.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            bitArray.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            bitArray.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            bitArray.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            bitArray.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            bitArray.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            bitArray.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut);
            bitArray.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut);

            // As in the other builders, the bytes come from BitMisc.FromReverseBitArray, so the
            // in-memory bit order here must stay aligned with the enable block for each alert to
            // keep the same position.
            byte[] data = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(data);

            return buffer;
        }

        #endregion
    }
}
