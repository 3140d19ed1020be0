/*
 * Serializes the whole configuration held in Ajuste.Config into one ByteArray for Converter_184,
 * writing each value in a fixed sequence. Many numeric settings are divided by a resolution step
 * (0.1, 0.01 or 0.001) and rounded into signed 16-bit integers. A few go out as unsigned 16-bit
 * values or single bytes, and grouped settings are built by the class's *_GetBuffer helpers, whose
 * output is appended where they are called. Arrays contribute one value per element, and two
 * boolean arrays are packed into 16-bit bit masks. Where each value lands depends only on the
 * order of the Add calls, so inserting, removing or reordering a line moves everything after it.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_184 : IConverter {

        /// <summary>
        /// Builds a new buffer on each call and only reads Ajuste.Config, changing no state. Any
        /// Convert call that gets a value outside its target range, or NaN, throws
        /// OverflowException, so the method either returns a complete buffer or none.
        /// </summary>
        private ByteArray ConfigGetBuffer() {
            // A fresh buffer per call keeps repeated calls from piling data onto an earlier
            // result.
            ByteArray config = new ByteArray();

            // Flag and table blocks come from helper methods and are appended exactly here,
            // between the scalar fields. Their length is whatever the helper returns, so a change
            // inside a helper also moves every later field.
            config.Add(EngineFlags_GetBuffer());
            config.Add(InjAngleTable_GetBuffer());
            // The usual scaling step: the value is divided by its resolution and rounded to the
            // nearest Int16, with ties going to the even neighbour. For example, 1.25 becomes 125.
            // Rounding rather than casting matters: 0.3 / 0.1 is 2.9999999999999996 in double
            // arithmetic, which Convert turns into 3, while a cast would give 2.
            config.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Unscaled fields are still rounded, so 7000.4 goes out as 7000. The valid range is
            // -32768 to 32767; anything beyond that throws.
            config.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            config.Add(IgnAngleTable_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // These two go out as unsigned 16-bit values, so the range is 0 to 65535 and a
            // negative value throws instead of wrapping.
            config.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            config.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            config.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            config.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths resolution limits the source value to about ±32.767. For example, 0.5
            // becomes 500, while 40.0 would overflow Int16 and throw.
            config.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            config.Add(WheelGapTable_GetBuffer());
            config.Add(EditionModeFlags_GetBuffer());
            // Same thousandths scaling as above: 2.5 becomes 2500, and the largest value that fits
            // is 32.767.
            config.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            config.Add(LaunchControlFlags_GetBuffer());
            // Output counts are written as plain integers with no scaling.
            config.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            config.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

            // Writes one Int16 per firing-order entry. The number of fields here follows the
            // array's current length, so a longer or shorter array moves every later field. A null
            // array throws before anything is returned.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            // The throttle flag block sits directly before the ETC settings that follow it.
            config.Add(ThrottleEtcFlags_GetBuffer());
            // Tenths scaling: 85.5 becomes 855.
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            config.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            config.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            config.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            config.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            config.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            config.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            config.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            config.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            config.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            config.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            config.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            config.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flag block comes before the idle values in this run.
            config.Add(IdleFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // Tenths again, so a negative input such as -5.0 becomes -50. Signed Int16 keeps the
            // sign.
            config.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times use thousandths, so 1.234 becomes 1234.
            config.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // Appends the first auxiliary-output flag block.
            config.Add(AuxOutFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four fields are single bytes, not Int16. Values must lie in 0 to 255, and each
            // one advances the layout by one byte, not two.
            config.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            config.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            config.Add(Convert.ToByte(Ajuste.Config.CamBias));
            config.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            config.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            config.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            // Tenths scaling: 100.0 becomes 1000.
            config.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            config.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // The alert flag block sits between the boost button value and the idle position
            // fields.
            config.Add(AlertasFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // The wheel flag block comes before the wheel and drive-shaft dimensions.
            config.Add(WheelFlags_GetBuffer());
            // Tenths scaling turns 12.5 into 125. Width fields such as the next one are written
            // unscaled.
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // Hundredths scaling: 3.73 becomes 373. The ratio must stay below about 327.67.
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths / 0.1));

            // Writes one unscaled Int16 per gear, so the field count depends on the array's
            // length.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            // Hundredths scaling: 0.25 becomes 25.
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

            // Each gear ratio is scaled by hundredths, so 2.85 becomes 285. The element count sets
            // how many fields appear here.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // Appends the gear ramp block, whose size comes from its helper.
            config.Add(GearRamps_GetBuffer());
            // Pressure in thousandths, so 1.8 becomes 1800.
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

            // Each analog level is scaled by hundredths, one Int16 per element.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            // Two more single-byte fields, each limited to 0 to 255.
            config.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            config.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            // Writes one RPM value per element of ShiftAlertOutRpmGear.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

            config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // The cut target uses thousandths, so 0.85 becomes 850.
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // The multiplier stays 1, leaving the flow unscaled, unless the bank's
            // decimal-quantity setting is 1 or 2.
            double decayBankA = 1;
            double decayBankB = 1;
            // A decimal quantity of 2 multiplies by 100 and 1 multiplies by 10. Any other value
            // keeps 1, so the flow goes out as a whole number.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                decayBankA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                decayBankA = 10;

            // Bank B gets its own multiplier from its own setting, so the two banks can use
            // different precision.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                decayBankB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                decayBankB = 10;

            // Multiplies by the chosen factor instead of dividing. For example, 12.34 with factor
            // 100 becomes 1234, and with factor 10 it becomes 123.4, which rounds to 123. With
            // factor 100, any flow above 327.67 overflows and throws.
            config.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * decayBankA));
            config.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * decayBankB));
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            config.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            // A single shift-alert RPM comes first, followed by one value per gear in the loop
            // below.
            config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            // Thousandths scaling: 0.95 becomes 950.
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // Written as unsigned 16-bit, so a negative value throws. The sensor value after it is
            // signed.
            config.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            // Appends the pro-nitro flag block ahead of its TPS thresholds.
            config.Add(ProNitroFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

            // Injection stage delays come first, then ignition stage delays, each in hundredths,
            // one Int16 per element. Both array lengths move the following fields.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            config.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // Appends the second auxiliary-output flag block here, even though its
            // decimal-quantity fields were already read above for the flow scaling.
            config.Add(AuxOutFlags2_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            config.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            // Writes one return delay per element, in hundredths.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            // Tenths scaling: 45.5 becomes 455.
            config.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            // This ramp uses hundredths while the stage values before it use tenths.
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            config.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            config.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // Appends the injector and lambda sensor flag block.
            config.Add(InjLambdaSensorsFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Pressure targets and gains in this run use thousandths, so 1.5 becomes 1500.
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flag block sits between the CO2 bottle pressure and the maximum MAP
            // values.
            config.Add(WstgtFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

            // The three loops write durations, ignition values and levels as three consecutive
            // runs, not interleaved per gear. Only the ignition run is scaled, by tenths.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // Appends the third auxiliary-output flag block.
            config.Add(AuxOutFlags3_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            config.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Packs the stage enable booleans into a 16-bit mask, with element i setting bit i.
            // Bits with no element stay false. An array longer than 16 makes Set throw
            // ArgumentOutOfRangeException.
            BitArray ProNitro_Stages_EN_BA = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                ProNitro_Stages_EN_BA.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);

            byte[] ProNitro_Stages_EN_BY = new byte[2];
            // CopyTo puts bits 0 to 7 into the first byte and bits 8 to 15 into the second, with
            // lower indices in lower-order bits. For example, stages 0 and 9 enabled give bytes
            // 0x01 and 0x02.
            ProNitro_Stages_EN_BA.CopyTo(ProNitro_Stages_EN_BY, 0);
            // Reversing puts the byte holding bits 8 to 15 first. The earlier example is therefore
            // written as 0x02 then 0x01.
            config.Add(ProNitro_Stages_EN_BY.Reverse().ToArray());

            config.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

            // Writes one fast wastegate target per gear, in thousandths.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            config.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            config.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            config.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            config.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // Same 16-bit packing and byte reversal as the stage mask, applied to
            // Adjust_Changer_EN. The array must have at most 16 entries.
            BitArray Adjust_Changer_EN_BA = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                Adjust_Changer_EN_BA.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);

            byte[] Adjust_Changer_EN_BY = new byte[2];
            Adjust_Changer_EN_BA.CopyTo(Adjust_Changer_EN_BY, 0);
            config.Add(Adjust_Changer_EN_BY.Reverse().ToArray());

            // Power-reduction durations, ignition values and cut levels go out as three separate
            // runs, followed by the gear-detect delays. Only the ignition run is scaled, by
            // tenths.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            config.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            config.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            config.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            config.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // Q factor in hundredths: 0.71 becomes 71.
            config.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            config.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            config.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // Appends the fourth auxiliary-output flag block.
            config.Add(AuxOutFlags4_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            // Hundredths scaling: 1.5 becomes 150.
            config.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction-control flag block precedes its numeric limits.
            config.Add(TractionCtrlFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));

            // The loop bound is the fixed Config constant, not the array length. The field count
            // stays constant, but an array shorter than the constant throws
            // IndexOutOfRangeException, and entries beyond it are never written.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));

            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // Each generic output is serialized by the same helper in order 1 to 8. Swapping two
            // calls swaps their positions in the layout.
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            config.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // Traction-control PID gains use thousandths, so 0.125 becomes 125.
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            // Tenths scaling: 30.0 becomes 300.
            config.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // The eight mechanical fuel stages are appended in order 1 to 8, each through the same
            // helper.
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            // The dead zones use tenths, while the timeout after them uses hundredths.
            config.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            // The second nitro output repeats the first nitro output's field set, with the same
            // scale for each field.
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // The four VVTI blocks follow a fixed order: intake 1, exhaust 1, intake 2, exhaust 2.
            // The cam sensor blocks below use the same order.
            config.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            config.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            config.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            config.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            config.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            config.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            // Tenths scaling, while the blip timeout is written unscaled.
            config.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync teeth table block is followed by its tolerance in tenths.
            config.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            config.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // Cam sensor blocks are the last fields, so changes here move nothing else.
            config.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            config.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            config.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            config.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // Returns the buffer; the caller receives the complete serialized configuration in the
            // order built above.
            return config;
        }
    }
}
