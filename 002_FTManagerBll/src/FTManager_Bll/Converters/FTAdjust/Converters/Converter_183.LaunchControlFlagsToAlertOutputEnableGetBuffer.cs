/*
 * Packs the launch-control, throttle, idle, auxiliary-output and alert settings read from
 * Ajuste.Config into ByteArray buffers. Each flags method fills a fixed-size BitArray. A boolean
 * takes one position. An enum-valued field takes two or three consecutive positions, with its most
 * significant bit at the lowest position. The bits go to BitMisc.FromReverseBitArray, and the
 * bytes it returns are appended. AlertasFlags_GetBuffer builds a larger block in a fixed order:
 * the enabled-flags buffer, the actions-flags buffer, then twelve scaled 16-bit values. The
 * methods keep no state of their own, so the Set positions and the Add order alone define the byte
 * layout.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        /// <summary>
        /// Builds the 16-bit launch-control word. Positions 0 to 5 and 11 and 15 copy booleans
        /// directly. Positions 6 to 10 and 12 are true only when their enum equals one specific
        /// member; any other member gives false. Positions 13 and 14 carry a two-bit input mode.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            // 16 bits

            ByteArray data = new ByteArray();
            // The array starts all false, so any position not set below stays zero in the output.
            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            ba.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            ba.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            ba.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            ba.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            ba.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // An enum comparison collapses a choice to one bit. Only Avancado sets this position,
            // and every other retard mode leaves it clear.
            ba.Set(6, (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            ba.Set(7, (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal));
            ba.Set(8, (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira));
            ba.Set(9, (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            ba.Set(10, (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico));
            ba.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            ba.Set(12, (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            // Convert.ToInt16 turns the input-mode enum into a number, and BitArray(int[]) makes
            // 32 positions with index 0 as the least significant bit. Convert.ToInt16 throws
            // OverflowException for a value outside the Int16 range.
            BitArray ba213 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // Bit 1 of the mode goes to position 13 and bit 0 to position 14, so the field is
            // stored high bit first. For example, mode 2 (binary 10) gives 13 = true and 14 =
            // false. Bits above bit 1 are dropped, so mode 4 encodes as 00.
            ba.Set(13, ba213[1]);
            ba.Set(14, ba213[0]);
            // The lock-time enable fills the last of the 16 positions, so no position in this word
            // is left unassigned.
            ba.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // Every flags method here ends the same way. The filled BitArray goes through
            // BitMisc.FromReverseBitArray, and the resulting bytes become the whole returned
            // buffer.
            byte[] bytes = BitMisc.FromReverseBitArray(ba);
            data.Add(bytes);

            return data;
        }
        /// <summary>
        /// Builds the 32-bit throttle/ETC word. Each enum is converted with Convert.ToByte and
        /// exploded into a BitArray whose index 0 is the least significant bit. Its low bits are
        /// then copied into consecutive positions from the highest bit down. Positions 27 to 31 are
        /// never set and stay zero.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray data = new ByteArray();
            // Convert.ToByte throws OverflowException for any enum value above 255 or below zero.
            // Values that fit but exceed the field width lose their upper bits silently.
            BitArray ba = new BitArray(32, false);

            // 32 bits

            byte[] bt0_1 = { Convert.ToByte(Ajuste.Config.ThrottleEtcFlags.TpsType) };
            // A one-byte array gives an 8-position BitArray, so indexes 0 to 7 are valid and only
            // 0 and 1 are read here.
            BitArray ba01 = new BitArray(bt0_1);

            // For TpsType = 1 (binary 01), position 0 gets bit 1 (false) and position 1 gets bit 0
            // (true). The highest bit of the field always lands at the lower position.
            ba.Set(0, ba01[1]);
            ba.Set(1, ba01[0]);

            byte[] bt2_4 = { Convert.ToByte(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) };
            BitArray ba2_4 = new BitArray(bt2_4);

            ba.Set(2, ba2_4[2]);
            ba.Set(3, ba2_4[1]);
            ba.Set(4, ba2_4[0]);

            // Positions 5 and 6 are already false from the constructor. These calls only make the
            // gap between the speed field and the calibration flag explicit.
            ba.Set(5, false);
            ba.Set(6, false);

            // Three-bit fields such as ThrottleSpeed follow the same order. Value 6 (binary 110)
            // puts true at 2, true at 3 and false at 4.
            ba.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            byte[] bt8_9 = { Convert.ToByte(Ajuste.Config.ThrottleEtcFlags.PedalType) };
            BitArray ba8_9 = new BitArray(bt8_9);

            ba.Set(8, ba8_9[1]);
            ba.Set(9, ba8_9[0]);

            byte[] bt10_12 = { Convert.ToByte(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) };
            BitArray ba10_12 = new BitArray(bt10_12);

            ba.Set(10, ba10_12[2]);
            ba.Set(11, ba10_12[1]);
            ba.Set(12, ba10_12[0]);

            ba.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            ba.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            ba.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            ba.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            byte[] bt17_19 = { Convert.ToByte(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) };
            BitArray ba17_19 = new BitArray(bt17_19);

            ba.Set(17, ba17_19[2]);
            ba.Set(18, ba17_19[1]);
            ba.Set(19, ba17_19[0]);

            byte[] bt20_22 = { Convert.ToByte(Ajuste.Config.ThrottleEtcFlags.PedalMode) };
            BitArray ba20_22 = new BitArray(bt20_22);

            ba.Set(20, ba20_22[2]);
            ba.Set(21, ba20_22[1]);
            ba.Set(22, ba20_22[0]);

            byte[] bt23_24 = { Convert.ToByte(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) };
            BitArray ba23_24 = new BitArray(bt23_24);

            ba.Set(23, ba23_24[1]);
            ba.Set(24, ba23_24[0]);

            byte[] bt25_26 = { Convert.ToByte(Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel) };
            BitArray ba25_26 = new BitArray(bt25_26);

            ba.Set(25, ba25_26[1]);
            ba.Set(26, ba25_26[0]);

            // 32 positions make the packed result four bytes, since BitMisc receives the whole
            // array.
            byte[] bytes = BitMisc.FromReverseBitArray(ba);
            data.Add(bytes);

            return data;
        }
        /// <summary>
        /// Builds the 16-bit idle word. There are two three-bit enum fields, at 1 to 3 and 5 to 7,
        /// and the rest are single booleans. Position 15 is never set, so it is always zero.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray data = new ByteArray();
            // The array size fixes the output width. Extending it past 16 would change the byte
            // count of this block.
            BitArray ba = new BitArray(16, false);

            // 16 bits

            ba.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType fills positions 1 to 3 high bit first. A value of 3 (binary 011) gives
            // false, true, true.
            byte[] bt1_3 = { Convert.ToByte(Ajuste.Config.IdleFlags.ActuatorType) };
            BitArray ba1_3 = new BitArray(bt1_3);

            ba.Set(1, ba1_3[2]);
            ba.Set(2, ba1_3[1]);
            ba.Set(3, ba1_3[0]);

            ba.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            byte[] bt5_7 = { Convert.ToByte(Ajuste.Config.IdleFlags.StepMotorType) };
            BitArray ba5_7 = new BitArray(bt5_7);

            ba.Set(5, ba5_7[2]);
            ba.Set(6, ba5_7[1]);
            ba.Set(7, ba5_7[0]);

            // Positions 8 to 14 are plain enable booleans copied in a fixed order. Swapping two of
            // these lines swaps their meaning in the packed word.
            ba.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            ba.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            ba.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            ba.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            ba.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            ba.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            ba.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] bytes = BitMisc.FromReverseBitArray(ba);
            data.Add(bytes);

            return data;
        }
        /// <summary>
        /// Builds the 64-bit auxiliary-output word from two-bit and three-bit enum fields, plain
        /// booleans, and boolean results of enum comparisons. Every position from 0 to 63 is
        /// assigned exactly once.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray data = new ByteArray();
            // Because all 64 positions are written, adding a new flag here needs a larger array.
            // Otherwise ba.Set throws ArgumentOutOfRangeException for index 64.
            BitArray ba = new BitArray(64, false);

            // 64 bits
            byte[] bt0_1 = { Convert.ToByte(Ajuste.Config.AuxOutFlags.EletroMode_1) };
            BitArray ba0_1 = new BitArray(bt0_1);

            // EletroMode_1 takes positions 0 and 1 high bit first. Mode 2 gives true at 0 and
            // false at 1. The two following booleans complete the first group of four positions,
            // and the second electro group repeats that pattern at 4 to 7.
            ba.Set(0, ba0_1[1]);
            ba.Set(1, ba0_1[0]);
            ba.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            ba.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            byte[] bt4_5 = { Convert.ToByte(Ajuste.Config.AuxOutFlags.EletroMode_2) };
            BitArray ba4_5 = new BitArray(bt4_5);

            ba.Set(4, ba4_5[1]);
            ba.Set(5, ba4_5[0]);
            ba.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            ba.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            byte[] bt8_9 = { Convert.ToByte(Ajuste.Config.AuxOutFlags.FuelPumpMode) };
            BitArray ba8_9 = new BitArray(bt8_9);

            ba.Set(8, ba8_9[1]);
            ba.Set(9, ba8_9[0]);

            ba.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            byte[] bt11_12 = { Convert.ToByte(Ajuste.Config.AuxOutFlags.AC_Actuation) };
            BitArray ba11_12 = new BitArray(bt11_12);

            ba.Set(11, ba11_12[1]);
            ba.Set(12, ba11_12[0]);

            ba.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            ba.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            ba.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            ba.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            ba.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            byte[] bt18_20 = { Convert.ToByte(Ajuste.Config.AuxOutFlags.BOOST_Mode) };
            BitArray ba18_20 = new BitArray(bt18_20);

            ba.Set(18, ba18_20[2]);
            ba.Set(19, ba18_20[1]);
            ba.Set(20, ba18_20[0]);
            ba.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The signal setting becomes one bit that is true only for Invertida. Any other member
            // of the enum packs as false.
            ba.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            ba.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // True only when the rev-limiter mode is Speed, so every other mode packs as zero.
            ba.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            byte[] bt25_27 = { Convert.ToByte(Ajuste.Config.AuxOutFlags.NITRO_Mode) };
            BitArray ba25_27 = new BitArray(bt25_27);

            ba.Set(25, ba25_27[2]);
            ba.Set(26, ba25_27[1]);
            ba.Set(27, ba25_27[0]);
            ba.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            ba.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            ba.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            ba.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            // From position 32 the second half of the word starts. It still uses the same
            // BitArray, so all 64 bits reach BitMisc in one call.
            ba.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            ba.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            ba.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            ba.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            ba.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            ba.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            ba.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            ba.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode occupies 40 to 42. A value of 4 (binary 100) gives true, false,
            // false.
            byte[] bt40_42 = { Convert.ToByte(Ajuste.Config.AuxOutFlags.GearDetectionMode) };
            BitArray ba40_42 = new BitArray(bt40_42);

            ba.Set(40, ba40_42[2]);
            ba.Set(41, ba40_42[1]);
            ba.Set(42, ba40_42[0]);
            ba.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            ba.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            ba.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            byte[] bt46_47 = { Convert.ToByte(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) };
            BitArray ba46_47 = new BitArray(bt46_47);

            ba.Set(46, ba46_47[1]);
            ba.Set(47, ba46_47[0]);

            byte[] bt48_49 = { Convert.ToByte(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) };
            BitArray ba48_49 = new BitArray(bt48_49);

            ba.Set(48, ba48_49[1]);
            ba.Set(49, ba48_49[0]);
            ba.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            ba.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Both this position and 59 test against ShiftAlertModeEnum.PorMarcha, so only that
            // member sets either bit.
            ba.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            ba.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            ba.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            ba.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            ba.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            ba.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            ba.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            ba.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            ba.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            ba.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            ba.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // The final position is true only for the Subida pulse mode, which completes the 64
            // assigned bits.
            ba.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            byte[] bytes = BitMisc.FromReverseBitArray(ba);
            data.Add(bytes);

            return data;
        }

        // AlertasFlags

        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray data = new ByteArray();

            // The block layout is the enabled-flags bytes, then the actions-flags bytes, then the
            // scalar values below. Reordering these Add calls shifts every following field.
            data.Add(AlertEnabledFlags_GetBuffer());
            data.Add(AlertActionsFlags_GetBuffer());
            // Each scalar is converted with Convert.ToInt16. For a floating-point value this
            // rounds to nearest with ties to even, and anything outside −32768 to 32767 throws
            // OverflowException.
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths. For example, 85.5 becomes 855, and a quotient like
            // 854.9999 from floating-point division still rounds to 855.
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths. 1.5 becomes 1500, and the largest value that
            // still fits Int16 is 32.767. The other pressure fields below use the same scale and
            // limit.
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature uses tenths like the injector value, so 105.3 becomes 1053 and values
            // above 3276.7 overflow.
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // Unlike the fields above, this one is multiplied by 0.001, so 150000 becomes 150. The
            // result then rounds, so 1500 becomes 2 and 2500 becomes 2 under ties-to-even.
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return data;
        }

        /// <summary>
        /// Packs one enable bit per alert into a BitArray sized by AlertEnabledFlagsType.SIZE_BITS.
        /// Positions 0 to 22 are assigned, and anything past 22 stays zero.
        /// AlertOutputEnable_GetBuffer uses the same position for each alert.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            // AlertEnabledFlags

            ByteArray data = new ByteArray();
            // The constant must be at least 23 for the Set calls below. A smaller size makes
            // ba.Set throw ArgumentOutOfRangeException.
            BitArray ba = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            // The bit position is the alert's identity in this word. It matches the position used
            // for the same alert in the output-enable word, and the action slot index is that
            // position times three plus the 30-to-32 and 62-to-64 skips.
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
            ba.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn);
            ba.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload);

            byte[] bytes = BitMisc.FromReverseBitArray(ba);
            data.Add(bytes);

            return data;
        }

        /// <summary>
        /// Packs one three-bit action code per alert, high bit first. Ten codes fill positions 0 to
        /// 29, and positions 30 and 31 are never set. The next ten fill 32 to 61, and the rest
        /// start at 64. So every 32-bit group holds at most ten codes, with its top two positions
        /// left zero.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            // AlertActionsFlags
            // 3bits por item

            ByteArray data = new ByteArray();
            // AlertActionsFlagsType.SIZE_BITS must be at least 73, since the last code ends at
            // position 72.
            BitArray ba = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // Only bits 0 to 2 of each action value are copied. A value of 5 (binary 101) packs as
            // true, false, true, and a value of 8 packs as 000 because its set bit is dropped.
            byte[] bt0_2 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) };
            BitArray ba0_2 = new BitArray(bt0_2);

            // Reversing the index order puts the code's most significant bit first. This is the
            // same convention as every multi-bit field in the other flags methods.
            ba.Set(0, ba0_2[2]);
            ba.Set(1, ba0_2[1]);
            ba.Set(2, ba0_2[0]);

            byte[] bt3_5 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) };
            BitArray ba3_5 = new BitArray(bt3_5);

            ba.Set(3, ba3_5[2]);
            ba.Set(4, ba3_5[1]);
            ba.Set(5, ba3_5[0]);

            byte[] bt6_8 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) };
            BitArray ba6_8 = new BitArray(bt6_8);

            ba.Set(6, ba6_8[2]);
            ba.Set(7, ba6_8[1]);
            ba.Set(8, ba6_8[0]);

            byte[] bt9_11 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) };
            BitArray ba9_11 = new BitArray(bt9_11);

            ba.Set(9, ba9_11[2]);
            ba.Set(10, ba9_11[1]);
            ba.Set(11, ba9_11[0]);

            byte[] bt12_14 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) };
            BitArray ba12_14 = new BitArray(bt12_14);

            ba.Set(12, ba12_14[2]);
            ba.Set(13, ba12_14[1]);
            ba.Set(14, ba12_14[0]);

            byte[] bt15_17 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) };
            BitArray ba15_17 = new BitArray(bt15_17);

            ba.Set(15, ba15_17[2]);
            ba.Set(16, ba15_17[1]);
            ba.Set(17, ba15_17[0]);

            byte[] bt18_20 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) };
            BitArray ba18_20 = new BitArray(bt18_20);

            ba.Set(18, ba18_20[2]);
            ba.Set(19, ba18_20[1]);
            ba.Set(20, ba18_20[0]);

            byte[] bt21_23 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) };
            BitArray ba21_23 = new BitArray(bt21_23);

            ba.Set(21, ba21_23[2]);
            ba.Set(22, ba21_23[1]);
            ba.Set(23, ba21_23[0]);

            byte[] bt24_26 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) };
            BitArray ba24_26 = new BitArray(bt24_26);

            ba.Set(24, ba24_26[2]);
            ba.Set(25, ba24_26[1]);
            ba.Set(26, ba24_26[0]);

            // InjectorsFail ends at position 29, the last code of the first ten.
            byte[] bt27_29 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) };
            BitArray ba27_29 = new BitArray(bt27_29);

            ba.Set(27, ba27_29[2]);
            ba.Set(28, ba27_29[1]);
            ba.Set(29, ba27_29[0]);

            // EGT_HI begins the second group of ten at 32, skipping 30 and 31. It is the 11th
            // alert, matching enable position 10.
            byte[] bt32_34 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) };
            BitArray ba32_34 = new BitArray(bt32_34);

            ba.Set(32, ba32_34[2]);
            ba.Set(33, ba32_34[1]);
            ba.Set(34, ba32_34[0]);

            byte[] bt35_37 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) };
            BitArray ba35_37 = new BitArray(bt35_37);

            ba.Set(35, ba35_37[2]);
            ba.Set(36, ba35_37[1]);
            ba.Set(37, ba35_37[0]);

            byte[] bt38_40 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) };
            BitArray ba38_40 = new BitArray(bt38_40);

            ba.Set(38, ba38_40[2]);
            ba.Set(39, ba38_40[1]);
            ba.Set(40, ba38_40[0]);

            byte[] bt41_43 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) };
            BitArray ba41_43 = new BitArray(bt41_43);

            ba.Set(41, ba41_43[2]);
            ba.Set(42, ba41_43[1]);
            ba.Set(43, ba41_43[0]);

            byte[] bt44_46 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) };
            BitArray ba44_46 = new BitArray(bt44_46);

            ba.Set(44, ba44_46[2]);
            ba.Set(45, ba44_46[1]);
            ba.Set(46, ba44_46[0]);

            byte[] bt47_49 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) };
            BitArray ba47_49 = new BitArray(bt47_49);

            ba.Set(47, ba47_49[2]);
            ba.Set(48, ba47_49[1]);
            ba.Set(49, ba47_49[0]);

            byte[] bt50_52 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) };
            BitArray ba50_52 = new BitArray(bt50_52);

            ba.Set(50, ba50_52[2]);
            ba.Set(51, ba50_52[1]);
            ba.Set(52, ba50_52[0]);

            byte[] bt53_55 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) };
            BitArray ba53_55 = new BitArray(bt53_55);

            ba.Set(53, ba53_55[2]);
            ba.Set(54, ba53_55[1]);
            ba.Set(55, ba53_55[0]);

            byte[] bt56_58 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) };
            BitArray ba56_58 = new BitArray(bt56_58);

            ba.Set(56, ba56_58[2]);
            ba.Set(57, ba56_58[1]);
            ba.Set(58, ba56_58[0]);

            byte[] bt59_61 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) };
            BitArray ba59_61 = new BitArray(bt59_61);

            ba.Set(59, ba59_61[2]);
            ba.Set(60, ba59_61[1]);
            ba.Set(61, ba59_61[0]);

            // Posição 62 e 63 reservados para futuro

            byte[] bt64_66 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) };
            // InjectorDriver starts the third group at 64. It matches enable position 20.
            BitArray ba64_66 = new BitArray(bt64_66);

            ba.Set(64, ba64_66[2]);
            ba.Set(65, ba64_66[1]);
            ba.Set(66, ba64_66[0]);

            byte[] bt67_69 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction) };
            BitArray ba67_69 = new BitArray(bt67_69);

            ba.Set(67, ba67_69[2]);
            ba.Set(68, ba67_69[1]);
            ba.Set(69, ba67_69[0]);

            // EGateOverloadAction fills 70 to 72. Any later alert would start at 73 and need a
            // larger SIZE_BITS.
            byte[] bt70_72 = { Convert.ToByte(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction) };
            BitArray ba70_72 = new BitArray(bt70_72);

            ba.Set(70, ba70_72[2]);
            ba.Set(71, ba70_72[1]);
            ba.Set(72, ba70_72[0]);

            // The bytes produced here directly follow the enabled-flags bytes inside
            // AlertasFlags_GetBuffer.
            byte[] bytes = BitMisc.FromReverseBitArray(ba);
            data.Add(bytes);

            return data;
        }

        /// <summary>
        /// Packs one output-enable bit per alert in exactly the same 0-to-22 order as
        /// AlertEnabledFlags_GetBuffer. The two words must stay aligned position for position, so a
        /// new alert needs the same index in both.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray data = new ByteArray();
            // Sized by AlertOutputEnableFlagsType.SIZE_BITS, which must be at least 23. Positions
            // above 22 remain zero.
            BitArray ba = new BitArray(AlertOutputEnableFlagsType.SIZE_BITS, false);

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
            ba.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut);
            ba.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut);

            byte[] bytes = BitMisc.FromReverseBitArray(ba);
            data.Add(bytes);

            return data;
        }
    }
}
