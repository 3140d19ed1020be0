/*
 * Serializes the launch-control, throttle, idle, auxiliary-output and alert settings held in
 * this.Ajuste.Config into ByteArray buffers. Each *_GetBuffer method starts from an all-false
 * BitArray of fixed length and writes every boolean setting to a fixed index. It turns each
 * two-way enum comparison into one bit and spreads each multi-bit enum across adjacent indices,
 * with the value's most significant bit at the lowest index. The finished BitArray goes through
 * BitMisc.FromReverseBitArray, and those bytes are appended to a fresh ByteArray that the method
 * returns. AlertasFlags_GetBuffer is the composite: it chains the alert enabled-flags and
 * action-flags blocks and then twelve scaled 16-bit thresholds. The methods only read
 * Ajuste.Config and share no other state, so their call order does not matter, but the index
 * passed to each Set call fixes the byte layout.
 */
using System;
using System.Collections;
using FTManager_Bll.Converters;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        //-------------------------------------------------------------//
        //--> Configurações: LaunchControlFlags <--------------------//
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Sixteen positions, all false at first. Every index from 0 to 15 is written below, so
            // this block has no spare bits.
            BitArray flagBits = new BitArray(16, false);
            // Plain booleans map one-to-one onto their index: a true setting sets the bit and a
            // false one leaves it clear.
            flagBits.Set(0, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flagBits.Set(1, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flagBits.Set(2, this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flagBits.Set(3, this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            flagBits.Set(4, this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flagBits.Set(5, this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // A two-way enum becomes a single bit by comparison. Avancado gives 1 and any other
            // LaunchAdvancedModeEnum value gives 0. Bits 7, 8, 9, 10 and 12 follow the same rule
            // against their own enum members: AcimaCal, Roda_Traseira, Avancado and Automatico.
            flagBits.Set(6, this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flagBits.Set(7, this.Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            flagBits.Set(8, this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            flagBits.Set(9, this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flagBits.Set(10, this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            flagBits.Set(11, this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            flagBits.Set(12, this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // TwoStepInputMode takes a 2-bit field: its bit 1 goes to flag 13 and bit 0 to flag 14. A
            // value of 2 (binary 10) sets flag 13 and clears flag 14. A value of 4 or more loses
            // its upper bits.
            BitArray twoStepInputModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            flagBits.Set(13, twoStepInputModeBits[1]);
            flagBits.Set(14, twoStepInputModeBits[0]);
            flagBits.Set(15, this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);
            // All 16 bits go through BitMisc.FromReverseBitArray as one unit, and its bytes make
            // up the whole buffer. Moving any Set to another index changes the bytes produced.
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

        //-------------------------------------------------------------//
        //--> Configurações: ThrottleEtcFlags <-----------------------//
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Thirty-two positions, of which 0–26 are written. Positions 27–31 are never touched
            // and stay false.
            BitArray flagBits = new BitArray(32, false);
            // Each enum is converted to short and widened into a one-int BitArray, whose index i
            // is bit i of the value, lowest bit first. TpsType keeps only its low 2 bits, copied
            // most significant first: 3 sets flags 0 and 1, while 1 sets only flag 1.
            BitArray tpsTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flagBits.Set(0, tpsTypeBits[1]);
            flagBits.Set(1, tpsTypeBits[0]);
            // ThrottleSpeed takes a 3-bit field at 2–4, again high bit first. For 5 (binary 101),
            // flag 2 takes bit 2 = 1, flag 3 takes bit 1 = 0 and flag 4 takes bit 0 = 1. Values of
            // 8 or more lose their upper bits.
            BitArray throttleSpeedBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flagBits.Set(2, throttleSpeedBits[2]);
            flagBits.Set(3, throttleSpeedBits[1]);
            flagBits.Set(4, throttleSpeedBits[0]);
            // Positions 5 and 6 carry no setting. Writing false here matches the default the
            // constructor already gave them.
            flagBits.Set(5, false);
            flagBits.Set(6, false);
            flagBits.Set(7, this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            // PedalType is a 2-bit field at 8–9, high bit at 8. A value of 2 sets flag 8 only.
            BitArray pedalTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flagBits.Set(8, pedalTypeBits[1]);
            flagBits.Set(9, pedalTypeBits[0]);
            // Throttle_1_Type takes 3 bits at 10–12, and Throttle_2_Type the same width at 17–19.
            // The calibration and wire-inversion booleans for both throttles sit between them at
            // 13–16.
            BitArray throttle1TypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flagBits.Set(10, throttle1TypeBits[2]);
            flagBits.Set(11, throttle1TypeBits[1]);
            flagBits.Set(12, throttle1TypeBits[0]);
            flagBits.Set(13, this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flagBits.Set(14, this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flagBits.Set(15, this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flagBits.Set(16, this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            BitArray throttle2TypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flagBits.Set(17, throttle2TypeBits[2]);
            flagBits.Set(18, throttle2TypeBits[1]);
            flagBits.Set(19, throttle2TypeBits[0]);
            // PedalMode is 3 bits at 20–22. For 4 (binary 100), only flag 20 is set.
            BitArray pedalModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flagBits.Set(20, pedalModeBits[2]);
            flagBits.Set(21, pedalModeBits[1]);
            flagBits.Set(22, pedalModeBits[0]);
            // The last two enums take 2 bits each, at 23–24 and 25–26, each high bit first.
            BitArray throttleInputModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });
            flagBits.Set(23, throttleInputModeBits[1]);
            flagBits.Set(24, throttleInputModeBits[0]);
            BitArray throttleSENTModelBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel) });
            flagBits.Set(25, throttleSENTModelBits[1]);
            flagBits.Set(26, throttleSENTModelBits[0]);
            // The 32-bit array is converted as a whole, unused tail included, and appended as the
            // only content of the buffer.
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

        //-------------------------------------------------------------//
        //--> Configurações: IdleFlags <------------------------------//
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Sixteen positions. Indices 0–14 are written, and 15 is never set, so it stays false.
            BitArray flagBits = new BitArray(16, false);
            flagBits.Set(0, this.Ajuste.Config.IdleFlags.IdleEnabled);
            // ActuatorType fills 1–3 and StepMotorType fills 5–7, each 3 bits high bit first, with
            // the ActuatorAutomatic boolean between them at 4. ActuatorType 6 (binary 110) sets
            // flags 1 and 2 and clears flag 3.
            BitArray actuatorTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.ActuatorType) });
            flagBits.Set(1, actuatorTypeBits[2]);
            flagBits.Set(2, actuatorTypeBits[1]);
            flagBits.Set(3, actuatorTypeBits[0]);
            flagBits.Set(4, this.Ajuste.Config.IdleFlags.ActuatorAutomatic);
            BitArray stepMotorTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.StepMotorType) });
            flagBits.Set(5, stepMotorTypeBits[2]);
            flagBits.Set(6, stepMotorTypeBits[1]);
            flagBits.Set(7, stepMotorTypeBits[0]);
            // Flags 8–14 are independent booleans, one per index, with no multi-bit fields after
            // this point.
            flagBits.Set(8, this.Ajuste.Config.IdleFlags.OpenTps_EN);
            flagBits.Set(9, this.Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flagBits.Set(10, this.Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flagBits.Set(11, this.Ajuste.Config.IdleFlags.ACCorrection_EN);
            flagBits.Set(12, this.Ajuste.Config.IdleFlags.IgnitionExitRamp);
            flagBits.Set(13, this.Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            flagBits.Set(14, this.Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);
            // The same conversion as the other blocks: the whole 16-bit array becomes the buffer's
            // only content.
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

        //-------------------------------------------------------------//
        //--> Configurações: AuxOutFlags <----------------------------//
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All 64 positions are written below, so this block has no spare bits, and any new
            // setting would need a different size or a freed index.
            BitArray AuxOutFlags_Bits = new BitArray(64, false);
            // EletroMode_1 and EletroMode_2 each take 2 bits (0–1 and 4–5), and each is followed
            // by its AC and temperature enable booleans. The two groups therefore share the same
            // 4-bit shape at 0–3 and 4–7.
            BitArray eletroMode1Bits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_1) });
            AuxOutFlags_Bits.Set(0, eletroMode1Bits[1]);
            AuxOutFlags_Bits.Set(1, eletroMode1Bits[0]);
            AuxOutFlags_Bits.Set(2, this.Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            AuxOutFlags_Bits.Set(3, this.Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            BitArray eletroMode2Bits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_2) });
            AuxOutFlags_Bits.Set(4, eletroMode2Bits[1]);
            AuxOutFlags_Bits.Set(5, eletroMode2Bits[0]);
            AuxOutFlags_Bits.Set(6, this.Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            AuxOutFlags_Bits.Set(7, this.Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            // FuelPumpMode takes 2 bits at 8–9. ShiftOutputEN sits at 10, and AC_Actuation follows
            // with 2 bits at 11–12.
            BitArray fuelPumpModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            AuxOutFlags_Bits.Set(8, fuelPumpModeBits[1]);
            AuxOutFlags_Bits.Set(9, fuelPumpModeBits[0]);
            AuxOutFlags_Bits.Set(10, this.Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            BitArray acActuationBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.AC_Actuation) });
            AuxOutFlags_Bits.Set(11, acActuationBits[1]);
            AuxOutFlags_Bits.Set(12, acActuationBits[0]);
            AuxOutFlags_Bits.Set(13, this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            AuxOutFlags_Bits.Set(14, this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            AuxOutFlags_Bits.Set(15, this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            AuxOutFlags_Bits.Set(16, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            AuxOutFlags_Bits.Set(17, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            // BOOST_Mode here and NITRO_Mode at 25–27 each take 3 bits, high bit first. Each is
            // followed by its progressive-output boolean and an output-signal bit.
            BitArray boostModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            AuxOutFlags_Bits.Set(18, boostModeBits[2]);
            AuxOutFlags_Bits.Set(19, boostModeBits[1]);
            AuxOutFlags_Bits.Set(20, boostModeBits[0]);
            AuxOutFlags_Bits.Set(21, this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // Bit 22 is set only when BOOST_SinalSaida equals Invertida, and any other member
            // clears it. Bit 29 does the same for NITRO_SinalSaida against the same enum.
            AuxOutFlags_Bits.Set(22, this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            AuxOutFlags_Bits.Set(23, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Speed sets bit 24, and every other LaunchRevLimiterModeEnum value clears it.
            AuxOutFlags_Bits.Set(24, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            BitArray nitroModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            AuxOutFlags_Bits.Set(25, nitroModeBits[2]);
            AuxOutFlags_Bits.Set(26, nitroModeBits[1]);
            AuxOutFlags_Bits.Set(27, nitroModeBits[0]);
            AuxOutFlags_Bits.Set(28, this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            AuxOutFlags_Bits.Set(29, this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            AuxOutFlags_Bits.Set(30, this.Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            AuxOutFlags_Bits.Set(31, this.Ajuste.Config.AuxOutFlags.MapOut_EN);
            AuxOutFlags_Bits.Set(32, this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            AuxOutFlags_Bits.Set(33, this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            AuxOutFlags_Bits.Set(34, this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            AuxOutFlags_Bits.Set(35, this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            AuxOutFlags_Bits.Set(36, this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            AuxOutFlags_Bits.Set(37, this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            AuxOutFlags_Bits.Set(38, this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            AuxOutFlags_Bits.Set(39, this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            // GearDetectionMode takes 3 bits at 40–42. For 3 (binary 011), flags 41 and 42 are set
            // and flag 40 is clear.
            BitArray gearDetectionModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            AuxOutFlags_Bits.Set(40, gearDetectionModeBits[2]);
            AuxOutFlags_Bits.Set(41, gearDetectionModeBits[1]);
            AuxOutFlags_Bits.Set(42, gearDetectionModeBits[0]);
            AuxOutFlags_Bits.Set(43, this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            AuxOutFlags_Bits.Set(44, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            AuxOutFlags_Bits.Set(45, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            // The two drive-shaft modes take 2 bits each, at 46–47 and 48–49, both high bit first.
            BitArray driveShaftTimeBasedRetardModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            AuxOutFlags_Bits.Set(46, driveShaftTimeBasedRetardModeBits[1]);
            AuxOutFlags_Bits.Set(47, driveShaftTimeBasedRetardModeBits[0]);
            BitArray driveShaftTimeBasedRevLimiterModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            AuxOutFlags_Bits.Set(48, driveShaftTimeBasedRevLimiterModeBits[1]);
            AuxOutFlags_Bits.Set(49, driveShaftTimeBasedRevLimiterModeBits[0]);
            AuxOutFlags_Bits.Set(50, this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            AuxOutFlags_Bits.Set(51, this.Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is compared against ShiftAlertModeEnum.PorMarcha, the same enum
            // and member that bit 59 uses for ShiftAlertMode. PorMarcha sets the bit and anything
            // else clears it.
            AuxOutFlags_Bits.Set(52, this.Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            AuxOutFlags_Bits.Set(53, this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            AuxOutFlags_Bits.Set(54, this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            AuxOutFlags_Bits.Set(55, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            AuxOutFlags_Bits.Set(56, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            AuxOutFlags_Bits.Set(57, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            AuxOutFlags_Bits.Set(58, this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            AuxOutFlags_Bits.Set(59, this.Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            AuxOutFlags_Bits.Set(60, this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            AuxOutFlags_Bits.Set(61, this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            AuxOutFlags_Bits.Set(62, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Subida sets the last position, 63, and any other GearDetectionPulseModeEnum value
            // clears it.
            AuxOutFlags_Bits.Set(63, this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);
            // All 64 bits are converted together and appended as the buffer's only content.
            byte[] flagBytes = BitMisc.FromReverseBitArray(AuxOutFlags_Bits);
            buffer.Add(flagBytes);
            return buffer;
        }

        //-------------------------------------------------------------//
        //--> Configurações: AlertasFlags <---------------------------//
        private ByteArray AlertasFlags_GetBuffer()
        {
            // The section is a fixed-order concatenation: the enabled-flags block, then the
            // action-flags block, then twelve 16-bit thresholds. Changing the order or the count
            // shifts every later byte.
            ByteArray buffer = new ByteArray();
            // The two bit-packed blocks come first, and their lengths depend on their SIZE_BITS
            // constants.
            buffer.Add(this.AlertEnabledFlags_GetBuffer());
            buffer.Add(this.AlertActionsFlags_GetBuffer());
            // ExcessRPM is stored unscaled. If the value is fractional, Convert.ToInt16 rounds it
            // to the nearest integer, with ties to even. Any value outside -32768..32767 throws
            // OverflowException, which ends the whole section.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 multiplies by ten, so the percentage is stored in tenths: 85.5
            // becomes 855. The rounding in Convert.ToInt16 absorbs the small floating-point error
            // of dividing by 0.1. The largest value that fits is 3276.7.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are divided by 0.001, so they are stored in thousandths: 2.5 becomes 2500.
            // Anything above 32.767 overflows the short and throws. The same scale applies to the
            // MAP, oil, fuel and differential-pressure thresholds below.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // The RPM paired with the minimum oil pressure is stored unscaled, like ExcessRPM.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is stored in tenths, like the injector percentage: 105.3 becomes 1053.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // Unlike the other thresholds, this one is multiplied by 0.001, so it is stored in
            // thousands. For example, 150000 becomes 150, and 1499 becomes 1 after rounding.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));
            return buffer;
        }

        /// <summary>
        /// Packs one enable bit per alert at indices 0–22. The alert order is the same one
        /// AlertActionsFlags_GetBuffer and AlertOutputEnable_GetBuffer follow.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // SIZE_BITS must be at least 23, because BitArray.Set throws
            // ArgumentOutOfRangeException for an index past the end. Any positions beyond 22 stay
            // false.
            BitArray Bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            Bits.Set(0, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            Bits.Set(1, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            Bits.Set(2, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            Bits.Set(3, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            Bits.Set(4, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            Bits.Set(5, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            Bits.Set(6, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            Bits.Set(7, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            Bits.Set(8, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            Bits.Set(9, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            Bits.Set(10, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            Bits.Set(11, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            Bits.Set(12, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            Bits.Set(13, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            Bits.Set(14, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            Bits.Set(15, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            Bits.Set(16, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            Bits.Set(17, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            Bits.Set(18, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            Bits.Set(19, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            Bits.Set(20, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            Bits.Set(21, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn);
            Bits.Set(22, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload);


            // The whole SIZE_BITS array, including any unused tail, is handed over for conversion.
            byte[] bytes = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Packs a 3-bit action code for each alert, in the same alert order as the enabled flags,
        /// into AlertActionsFlagsType.SIZE_BITS positions.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The highest index written is 72, so SIZE_BITS must be at least 73, or Set throws
            // ArgumentOutOfRangeException.
            BitArray flagBits = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            // Each action code keeps its low 3 bits, copied most significant first. An ExcessRPM
            // action of 5 (binary 101) sets flags 0 and 2 and clears flag 1. An action of 8 or
            // more loses its upper bits.
            BitArray excessRPMBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            flagBits.Set(0, excessRPMBits[2]);
            flagBits.Set(1, excessRPMBits[1]);
            flagBits.Set(2, excessRPMBits[0]);
            BitArray injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            flagBits.Set(3, injectionOpenBits[2]);
            flagBits.Set(4, injectionOpenBits[1]);
            flagBits.Set(5, injectionOpenBits[0]);
            BitArray minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            flagBits.Set(6, minOilPressRPMBits[2]);
            flagBits.Set(7, minOilPressRPMBits[1]);
            flagBits.Set(8, minOilPressRPMBits[0]);
            BitArray excessMAPBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            flagBits.Set(9, excessMAPBits[2]);
            flagBits.Set(10, excessMAPBits[1]);
            flagBits.Set(11, excessMAPBits[0]);
            BitArray highOilPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            flagBits.Set(12, highOilPressBits[2]);
            flagBits.Set(13, highOilPressBits[1]);
            flagBits.Set(14, highOilPressBits[0]);
            BitArray lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            flagBits.Set(15, lowOilPressBits[2]);
            flagBits.Set(16, lowOilPressBits[1]);
            flagBits.Set(17, lowOilPressBits[0]);
            BitArray lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            flagBits.Set(18, lowFuelPressBits[2]);
            flagBits.Set(19, lowFuelPressBits[1]);
            flagBits.Set(20, lowFuelPressBits[0]);
            BitArray highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            flagBits.Set(21, highEngineTempBits[2]);
            flagBits.Set(22, highEngineTempBits[1]);
            flagBits.Set(23, highEngineTempBits[0]);
            BitArray diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            flagBits.Set(24, diferentialFuelPressBits[2]);
            flagBits.Set(25, diferentialFuelPressBits[1]);
            flagBits.Set(26, diferentialFuelPressBits[0]);
            BitArray injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            flagBits.Set(27, injectorsFailBits[2]);
            flagBits.Set(28, injectorsFailBits[1]);
            flagBits.Set(29, injectorsFailBits[0]);
            // Indices 30 and 31 are skipped and left false, so EGT_HI starts at 32 and no 3-bit
            // group crosses index 32. From here, each group takes the next three positions.
            BitArray egtHiBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            flagBits.Set(32, egtHiBits[2]);
            flagBits.Set(33, egtHiBits[1]);
            flagBits.Set(34, egtHiBits[0]);
            BitArray egtLoBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            flagBits.Set(35, egtLoBits[2]);
            flagBits.Set(36, egtLoBits[1]);
            flagBits.Set(37, egtLoBits[0]);
            BitArray mfLimitBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            flagBits.Set(38, mfLimitBits[2]);
            flagBits.Set(39, mfLimitBits[1]);
            flagBits.Set(40, mfLimitBits[0]);
            BitArray flexFuelMaxPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            flagBits.Set(41, flexFuelMaxPressBits[2]);
            flagBits.Set(42, flexFuelMaxPressBits[1]);
            flagBits.Set(43, flexFuelMaxPressBits[0]);
            BitArray flexFuelSensorBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            flagBits.Set(44, flexFuelSensorBits[2]);
            flagBits.Set(45, flexFuelSensorBits[1]);
            flagBits.Set(46, flexFuelSensorBits[0]);
            BitArray rpmReadErrorBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            flagBits.Set(47, rpmReadErrorBits[2]);
            flagBits.Set(48, rpmReadErrorBits[1]);
            flagBits.Set(49, rpmReadErrorBits[0]);
            BitArray turboOverspeedBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            flagBits.Set(50, turboOverspeedBits[2]);
            flagBits.Set(51, turboOverspeedBits[1]);
            flagBits.Set(52, turboOverspeedBits[0]);
            BitArray panVacuummPressLostBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            flagBits.Set(53, panVacuummPressLostBits[2]);
            flagBits.Set(54, panVacuummPressLostBits[1]);
            flagBits.Set(55, panVacuummPressLostBits[0]);
            BitArray egtCylOverheatBits= new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            flagBits.Set(56, egtCylOverheatBits[2]);
            flagBits.Set(57, egtCylOverheatBits[1]);
            flagBits.Set(58, egtCylOverheatBits[0]);
            BitArray eGateOvertemperatureBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            flagBits.Set(59, eGateOvertemperatureBits[2]);
            flagBits.Set(60, eGateOvertemperatureBits[1]);
            flagBits.Set(61, eGateOvertemperatureBits[0]);
            // Indices 62 and 63 are likewise left false, and InjectorDriver starts at 64, so no
            // group crosses index 64 either.
            BitArray injectorDriverBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            flagBits.Set(64, injectorDriverBits[2]);
            flagBits.Set(65, injectorDriverBits[1]);
            flagBits.Set(66, injectorDriverBits[0]);
            BitArray wmiLevelAlertActionBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction) });
            flagBits.Set(67, wmiLevelAlertActionBits[2]);
            flagBits.Set(68, wmiLevelAlertActionBits[1]);
            flagBits.Set(69, wmiLevelAlertActionBits[0]);
            BitArray eGateOverloadActionBits= new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction) });
            flagBits.Set(70, eGateOverloadActionBits[2]);
            flagBits.Set(71, eGateOverloadActionBits[1]);
            flagBits.Set(72, eGateOverloadActionBits[0]);
            // The full action array, including the skipped gaps, is converted and appended as one
            // block.
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

        /// <summary>
        /// Packs the per-alert output enables, reading AlertOutputFlags, using the same 23 indices
        /// and alert order as AlertEnabledFlags_GetBuffer.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // As with the enabled flags, SIZE_BITS must cover index 22, and any positions above it
            // stay false.
            BitArray flagBits = new BitArray(AlertOutputEnableFlagsType.SIZE_BITS, false);
            flagBits.Set(0, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            flagBits.Set(1, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            flagBits.Set(2, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            flagBits.Set(3, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            flagBits.Set(4, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            flagBits.Set(5, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            flagBits.Set(6, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            flagBits.Set(7, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            flagBits.Set(8, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            flagBits.Set(9, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            flagBits.Set(10, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            flagBits.Set(11, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            flagBits.Set(12, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            flagBits.Set(13, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            flagBits.Set(14, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            flagBits.Set(15, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            flagBits.Set(16, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            flagBits.Set(17, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            flagBits.Set(18, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            flagBits.Set(19, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            flagBits.Set(20, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            flagBits.Set(21, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut);
            flagBits.Set(22, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut);
            // The converted bytes form the buffer's only content.
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

    }
}
