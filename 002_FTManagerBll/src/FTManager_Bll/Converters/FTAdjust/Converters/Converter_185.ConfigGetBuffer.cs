/*
 * Flattens the settings in Ajuste.Config into one ByteArray by appending each value in a fixed
 * sequence, so a value's place in the buffer is set only by where its Add call sits in the method.
 * Fractional quantities become integers by dividing by a fixed step of 0.1, 0.01 or 0.001 and
 * rounding through Convert.ToInt16, while whole-number settings go in unscaled. Flag groups and
 * compound settings are passed to *_GetBuffer helpers on the same partial class, and their output
 * is appended inline. Arrays are written one element after another. Any value that cannot be
 * converted throws and ends the method, so no partly built buffer is returned.
 */
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {
        /// <summary>
        /// The method reads Ajuste.Config directly and appends to a local buffer. No field names,
        /// tags or lengths are written between values, so inserting, removing or reordering any Add
        /// call shifts the position of every value after it.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // A new buffer is created on each call, so repeated calls do not accumulate bytes from
            // earlier ones.
            ByteArray _ret = new ByteArray();

            // The buffer opens with the engine flag block and the injection angle table. Their
            // size comes from the helpers, so any change in the length of their output moves every
            // field that follows.
            _ret.Add(EngineFlags_GetBuffer());
            _ret.Add(InjAngleTable_GetBuffer());
            // Values scaled by 0.01 travel as hundredths: a RotaryTimeSplit of 1.5 becomes 150.
            // Convert.ToInt16 rounds the quotient to the nearest integer, with midpoints going to
            // the even neighbour, instead of truncating. A quotient that binary floating point
            // leaves a hair under a whole number therefore still lands on it. Results outside
            // -32768..32767, or NaN, throw OverflowException, which caps hundredths fields at
            // ±327.67.
            _ret.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Unscaled fields are sent as whole numbers, and any fraction is rounded. For example,
            // 7000.5 becomes 7000 because the midpoint rounds to the even neighbour, and anything
            // above 32767 throws.
            _ret.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            _ret.Add(IgnAngleTable_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // Convert.ToUInt16 allows 0..65535 instead of the signed range, so a negative
            // WheelType or WheelTeeth throws OverflowException.
            _ret.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            _ret.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths scale: an AdditionalToothAngle of 12.5 becomes 125, and only values within
            // ±3276.7 fit.
            _ret.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths scale: a GapThreshold of 0.5 becomes 500. With this step only values
            // between -32.768 and 32.767 convert, so larger settings throw rather than wrap.
            _ret.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            _ret.Add(WheelGapTable_GetBuffer());
            _ret.Add(EditionModeFlags_GetBuffer());
            // Thousandths again: a MaxPress of 3.2 is written as 3200, and anything beyond 32.767
            // throws.
            _ret.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            _ret.Add(LaunchControlFlags_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            _ret.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

            // One Int16 is written per element with no count in front, so the number of words here
            // equals FiringOrder.Length at the time of the call. A longer or shorter array moves
            // every later field, and a null array throws NullReferenceException at .Length.
            for (int _i = 0; _i < Ajuste.Config.FiringOrder.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[_i]));

            // The bytes of this flag block come from ThrottleEtcFlags_GetBuffer and land exactly
            // between the firing order and the ETC values below.
            _ret.Add(ThrottleEtcFlags_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // ETC_1_KP through ETC_2_KD are sent unscaled, so any fraction in these gains is
            // rounded away; 2.4 would be written as 2.
            _ret.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The Borb and Pedal limits are unscaled and follow a fixed max-then-min order: 1A,
            // 1B, 2A, 2B, then Pedal A and Pedal B.
            _ret.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            _ret.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            _ret.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            _ret.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            _ret.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            _ret.Add(IdleFlags_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // Tenths scale with a signed result, so a negative setting such as -5.5 is stored as
            // -55 and keeps its sign.
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times use thousandths: an InjDeadTime_A of 0.85 becomes 850.
            _ret.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            _ret.Add(AuxOutFlags_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // WheelBias, WheelPeak, CamBias and CamPeak are passed to Add as a byte rather than an
            // Int16. Convert.ToByte accepts only 0..255 and throws OverflowException on anything
            // else, including negatives.
            _ret.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            _ret.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            _ret.Add(Convert.ToByte(Ajuste.Config.CamBias));
            _ret.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            // Both cylinder trims use thousandths, so each must stay within ±32.767.
            _ret.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            _ret.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            _ret.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            _ret.Add(AlertasFlags_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            _ret.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            _ret.Add(WheelFlags_GetBuffer());
            // Tooth counts in this group are divided by 0.1, so a count of 36 is written as 360.
            // The same tenths step applies to the other *Teeths fields below, which limits each
            // count to 3276.7.
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio uses hundredths: 3.73 becomes 373.
            _ret.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            _ret.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths / 0.1));
            // GearRPMDrop is written element by element, using its current length with no prefix,
            // and its values are unscaled.
            for (int _i = 0; _i < Ajuste.Config.GearRPMDrop.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[_i]));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each GearSpeedRatio element is scaled to hundredths, so a ratio of 2.97 goes in as
            // 297.
            for (int _i = 0; _i < Ajuste.Config.GearSpeedRatio.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[_i] / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            _ret.Add(GearRamps_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // GearAnalogLevels elements are hundredths: 1.25 becomes 125.
            for (int _i = 0; _i < Ajuste.Config.GearAnalogLevels.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[_i] / 0.01));
            // These two values are also passed as bytes, with the same 0..255 limit as the earlier
            // bias and peak bytes.
            _ret.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            _ret.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            for (int _i = 0; _i < Ajuste.Config.ShiftAlertOutRpmGear.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[_i]));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            // The LambdaClosedLoop gains use tenths, unlike the unscaled ETC gains, so a KP of 1.5
            // is written as 15.
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // CutTarget uses thousandths: 0.85 becomes 850.
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // Both multipliers default to 1, so a decimal count other than 1 or 2 sends the total
            // flow unscaled.
            double _BankA_Multipl = 1;
            double _BankB_Multipl = 1;
            // The decimal count read from AuxOutFlags2 picks the multiplier: 2 gives 100 and 1
            // gives 10. This is the only value in the method whose scale depends on another
            // setting rather than a fixed step.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) _BankA_Multipl = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) _BankA_Multipl = 10;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) _BankB_Multipl = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) _BankB_Multipl = 10;
            // The flow is multiplied rather than divided, and each bank uses its own multiplier.
            // An InjBankA_TotalFlow of 12.34 becomes 1234 with a decimal count of 2, 123 after
            // rounding with 1, and 12 with any other count. A larger multiplier lowers the largest
            // flow that fits, to 327.67 at two decimals.
            _ret.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * _BankA_Multipl));
            _ret.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * _BankB_Multipl));
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            _ret.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // ShiftAlertRpmGear follows the same pattern as ShiftAlertOutRpmGear above: one
            // unscaled Int16 per element, with the count taken from the array itself.
            for (int _i = 0; _i < Ajuste.Config.ShiftAlertRpmGear.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[_i]));
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            _ret.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor uses the unsigned conversion, like WheelType, so it must lie in
            // 0..65535.
            _ret.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            _ret.Add(ProNitroFlags_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The injection stage delays and then the ignition stage delays are written as two
            // consecutive runs of hundredths. The point where one run ends and the other begins
            // moves with the length of ProNitroInjStagesDelay.
            for (int _i = 0; _i < Ajuste.Config.ProNitroInjStagesDelay.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[_i] / 0.01));
            for (int _i = 0; _i < Ajuste.Config.ProNitroIgnStagesDelay.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[_i] / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            _ret.Add(AuxOutFlags2_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            _ret.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            _ret.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            _ret.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // ProNitroReturnDelay elements use hundredths, like the stage delays above.
            for (int _i = 0; _i < Ajuste.Config.ProNitroReturnDelay.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[_i] / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            _ret.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            _ret.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            _ret.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            _ret.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            _ret.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            _ret.Add(InjLambdaSensorsFlags_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            // The wastegate PID gains use thousandths, unlike the unscaled ETC and idle gains. A P
            // gain of 1.5 is written as 1500, and gains above 32.767 throw.
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            _ret.Add(WstgtFlags_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three GearCtrl_Cut arrays are written as whole runs one after another, not
            // interleaved per entry. Only the Ign run is scaled, by tenths.
            for (int _i = 0; _i < Ajuste.Config.GearCtrl_Cut_Duration.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[_i]));
            for (int _i = 0; _i < Ajuste.Config.GearCtrl_Cut_Ign.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[_i] / 0.1));
            for (int _i = 0; _i < Ajuste.Config.GearCtrl_Cut_Level.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[_i]));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            _ret.Add(AuxOutFlags3_GetBuffer());
            // TwoStep_Lauch_Delay is stored in thousandths: 0.25 becomes 250.
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // The mask is a fixed 16 bits, all false at first, so bits beyond the end of
            // ProNitro_Stages_EN stay 0. An array longer than 16 makes Set throw
            // ArgumentOutOfRangeException.
            System.Collections.BitArray _ProNitro_Stages_EN_bits = new System.Collections.BitArray(16, false); // 16 bits -> 2 bytes
            // Element i of the bool array becomes bit i of the mask.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                _ProNitro_Stages_EN_bits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            byte[] _ProNitro_Stages_EN_bytes = new byte[2];// 2 bytes 
            // BitArray.CopyTo packs bit 0 into the least significant bit of byte 0, and bits 8..15
            // into byte 1.
            _ProNitro_Stages_EN_bits.CopyTo(_ProNitro_Stages_EN_bytes, 0);
            // Reversing puts the byte holding bits 8..15 first. With only element 0 set, CopyTo
            // gives 01 00 and the buffer receives 00 01. With only element 9 set, CopyTo gives 00
            // 02 and the buffer receives 02 00.
            _ret.Add(_ProNitro_Stages_EN_bytes.Reverse().ToArray());
            _ret.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            for (int _i = 0; _i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[_i] / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            _ret.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            _ret.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            _ret.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            _ret.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Adjust_Changer_EN is packed the same way as the ProNitro mask: up to 16 flags,
            // element i to bit i, with unused bits left at 0 and more than 16 elements throwing.
            System.Collections.BitArray _Adjust_Changer_EN_bits = new System.Collections.BitArray(16, false); // 16 bits -> 2 bytes
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                _Adjust_Changer_EN_bits.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            byte[] _Adjust_Changer_EN_bytes = new byte[2];// 2 bytes 
            _Adjust_Changer_EN_bits.CopyTo(_Adjust_Changer_EN_bytes, 0);
            // The same byte swap applies, so bits 8..15 come before bits 0..7 in the buffer.
            _ret.Add(_Adjust_Changer_EN_bytes.Reverse().ToArray());
            // The PowerRed duration, ignition and cut arrays are written as three separate runs,
            // followed by the GearDetect_Delay run. Only the ignition run is scaled, by tenths.
            for (int _i = 0; _i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[_i]));
            for (int _i = 0; _i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[_i] / 0.1));
            for (int _i = 0; _i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[_i]));
            for (int _i = 0; _i < Ajuste.Config.GearDetect_Delay.Length; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[_i]));
            _ret.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            _ret.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            _ret.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            _ret.Add(AuxOutFlags4_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            _ret.Add(TractionCtrlFlags_GetBuffer());
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other loops, the count comes from the constant
            // TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than from the array. Exactly that many
            // words are always written, a shorter TractionCtrl_Analog_Levels throws
            // IndexOutOfRangeException, and extra elements are not sent. Each level is in
            // thousandths, so 2.5 becomes 2500.
            for (int _i = 0; _i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; _i++)
                _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[_i] / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs go through one helper in fixed order 1 to 8, and the
            // helper's output decides how many bytes each one occupies.
            _ret.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            _ret.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            _ret.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            _ret.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            _ret.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            _ret.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            _ret.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            _ret.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The traction control PID gains use thousandths, like the wastegate gains, so 0.05
            // becomes 50 and each gain is limited to ±32.767.
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            _ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            _ret.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // The eight MechFuelStage entries follow the same pattern as the generic outputs: one
            // helper call per entry, in order 1 to 8.
            _ret.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            _ret.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            _ret.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            _ret.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            _ret.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            _ret.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            _ret.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            _ret.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            _ret.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            _ret.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // VVTI_GetBuffer runs in the order Intake 1, Exaust 1, Intake 2, Exaust 2, and the
            // CamSensor_GetBuffer calls below repeat that same order.
            _ret.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            _ret.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            _ret.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            _ret.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            _ret.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            _ret.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            _ret.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync tooth table goes through its own helper and is followed by its
            // tolerance in tenths, so 1.5 becomes 15.
            _ret.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            _ret.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            _ret.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            _ret.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            _ret.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            _ret.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The caller gets the completed buffer. Because any failed conversion above throws
            // before this return, a returned buffer always holds every field.
            return _ret;
        }
    }
}
