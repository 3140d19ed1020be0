/*
 * Serializes the settings in Ajuste.Config into one byte buffer for Converter_128. ConfigGetBuffer
 * works through the configuration in a fixed sequence. Each real-valued setting is divided by its
 * resolution and converted to a 16-bit or 8-bit integer, and blocks built by helper methods such
 * as EngineFlags_GetBuffer and the table builders are spliced in between. EngineFlags_GetBuffer
 * packs the engine options into a 64-bit flag field, with one bit for each two-way option and two
 * or three bits for each multi-valued option. Both methods build a new ByteArray on every call.
 * Any failure while building is rethrown from ConfigGetBuffer inside a wrapper exception that
 * carries a location report.
 */
using System;
using System.Collections;
using System.Text;
using System.Diagnostics;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_128 : IConverter
    {


        //Utiliza o objeto Ajuste e gera um buffer de bytes
        private Util.ByteArray ConfigGetBuffer()
        {
            // A new buffer is created on every call, so repeated calls never accumulate data. It
            // is returned only when every step succeeds, because any exception leaves through the
            // catch below.
            var configBytes = new Util.ByteArray();

            // Every conversion below can throw. Convert.ToInt16 throws OverflowException when the
            // scaled value falls outside -32768..32767; for example, a setting of 3300 divided by
            // 0.1 gives 33000. Convert.ToByte throws outside 0..255, and a null array makes its
            // loop throw. All of these are caught and rewrapped below.
            try
            {
                // The engine flag block goes first, so the position of every later field depends
                // on how many bytes FromReverseBitArray produces for it.
                configBytes.Add(EngineFlags_GetBuffer());

                configBytes.Add(InjAngleTable_GetBuffer());

                // Real-valued settings are stored as integer counts of their resolution. The value
                // is divided by the step, and Convert.ToInt16 rounds to the nearest integer, with
                // midpoints going to even. A RotaryTimeSplit of 12.34 becomes 1234, and the
                // rounding also absorbs the tiny binary error of dividing by 0.01.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));

                // Settings without a divisor, such as this RPM value, are sent as whole numbers. A
                // fractional value is rounded rather than truncated, so 7000.6 becomes 7001.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));

                configBytes.Add(IgnAngleTable_GetBuffer());

                configBytes.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));

                // WheelType and WheelTeeth go through Convert.ToUInt16, which accepts 0..65535 and
                // throws on negative values, unlike the signed fields around them.
                configBytes.Add(Convert.ToUInt16(Ajuste.Config.WheelType));

                configBytes.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));

                // A divisor of 0.1 stores tenths. An AdditionalToothAngle of 7.5 becomes 75, and
                // the representable range shrinks to about -3276.8..3276.7.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));

                // A divisor of 0.001 leaves the narrowest range, roughly -32.768..32.767. A
                // GapThreshold of 1.5 becomes 1500, while 40 would overflow and throw.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));

                // Blocks returned by the helper methods are added whole at this fixed point
                // between the scalar fields.
                configBytes.Add(WheelGapTable_GetBuffer());

                configBytes.Add(EditionModeFlags_GetBuffer());

                // MaxPress shares the 0.001 resolution, so it must stay within about ±32.767. For
                // example, 2.5 is written as 2500.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.StartRPM));

                // The two-step cut RPM is sent unscaled, while the retard, ignition and enrichment
                // settings that follow are sent in tenths.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));

                configBytes.Add(LaunchControlFlags_GetBuffer());

                configBytes.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

                // FiringOrder contributes one 16-bit entry per element. The buffer length and the
                // position of every later field therefore change with the array length, and an
                // empty array writes nothing here.
                for (int n = 0; n < Ajuste.Config.FiringOrder.Length; n++)
                    configBytes.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[n]));

                configBytes.Add(ThrottleEtcFlags_GetBuffer());

                // The throttle opening limit is in tenths, but the two sets of PID gains and
                // ETC_Code that follow are written unscaled, so fractional gains are rounded to
                // whole numbers.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));

                // The Borb and Pedal minimum and maximum values are passed unscaled as signed
                // 16-bit integers.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));

                configBytes.Add(IdleFlags_GetBuffer());

                configBytes.Add(Convert.ToInt16(Ajuste.Config.MaxStep));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));

                // The idle ignition limits and the fast-injection settings after them are all sent
                // in tenths. For example, an IdleIgnMax of 15.5 is written as 155.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));

                // Injector dead times use 0.001 resolution. A dead time of 1.2 becomes 1200, and
                // anything above about 32.767 overflows.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));

                configBytes.Add(AuxOutFlags_GetBuffer());

                configBytes.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));

                // Both MapOutput limits use 0.001 resolution, with the same ±32.767 bound as the
                // dead times.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

                // The sensor bias and peak settings are written as single bytes through
                // Convert.ToByte. After rounding they must lie in 0..255, so 256 or -1 throws.
                configBytes.Add(Convert.ToByte(Ajuste.Config.WheelBias));

                configBytes.Add(Convert.ToByte(Ajuste.Config.WheelPeak));

                configBytes.Add(Convert.ToByte(Ajuste.Config.CamBias));

                configBytes.Add(Convert.ToByte(Ajuste.Config.CamPeak));

                // Cylinder trim limits use 0.001 resolution. A trim of 0.05 becomes 50.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

                // The AC block mixes a TPS threshold in tenths with RPM limits and a delay sent as
                // whole numbers.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));

                // The boost and nitro TPS output points are in tenths, while their PWM values are
                // sent unscaled.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));

                // Alert flags are inserted as a block before the idle control parameters.
                configBytes.Add(AlertasFlags_GetBuffer());

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));

                // Unlike its neighbours, IdleLoadRPMComp is unscaled, and so are the idle PID
                // gains, the approach rate and the RPM limits below it.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

                // Wheel flags precede the tyre and drive-shaft geometry. In that geometry, tooth
                // counts and widths are sent whole, while heights and rims are in tenths.
                configBytes.Add(WheelFlags_GetBuffer());

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));

                // DriveShaftRatio is stored in hundredths. A ratio of 3.73 becomes 373, with a
                // maximum of about 327.67.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

                // l is declared outside the loops because it is reused as the counter for both
                // GearRPMDrop and GearSpeedRatio.
                int l;
                // One unscaled entry is written for each GearRPMDrop element, so this section's
                // length follows the array.
                for (l = 0; l < Ajuste.Config.GearRPMDrop.Length; l++)
                    configBytes.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[l]));

                // Gear change and launch delays are in hundredths. A delay of 0.25 becomes 25.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

                // Each gear ratio is stored in hundredths. For example, 2.85 becomes 285, and the
                // number of entries equals GearSpeedRatio.Length.
                for (l = 0; l < Ajuste.Config.GearSpeedRatio.Length; l++)
                    configBytes.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[l] / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));

                // The gear ramp block is spliced in between the ignition timing limits and the
                // three-step settings.
                configBytes.Add(GearRamps_GetBuffer());

                // The three-step start pressure uses 0.001 resolution, as MaxPress does.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));

                // GearQtde is written as its own field, independent of the lengths of the gear
                // arrays written before and after it.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.GearQtde));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

                // GearAnalogLevels entries are in hundredths. A level of 1.23 becomes 123.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    configBytes.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

                // The low peak thresholds are bytes, like WheelPeak and CamPeak, and must round to
                // 0..255.
                configBytes.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));

                configBytes.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

                // One unscaled RPM entry is written per element of ShiftAlertOutRpmGear.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    configBytes.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

                // The closed-loop lambda temperature and PID gains are in tenths. The cut target
                // is in hundredths, so a target of 0.85 becomes 85.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.FuelType));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

                // ShiftAlertRpmGear adds one entry per element, after the single ShiftAlertRPM
                // value.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    configBytes.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.01));

                // TwoStepSensor goes through Convert.ToUInt16, so negative values throw.
                // TwoStepSensorValue, which follows it, is signed.
                configBytes.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

                configBytes.Add(ProNitroFlags_GetBuffer());

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

                // Each injection stage delay is in hundredths. A delay of 0.35 becomes 35. This
                // loop and the ignition-stage loop below each add one entry per array element.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    configBytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    configBytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));

                // The second auxiliary output flag block comes before the time-based output
                // settings.
                configBytes.Add(AuxOutFlags2_GetBuffer());

                configBytes.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));

                // Time-based output time and pulse are in hundredths, and TPS is in tenths. RPM,
                // drive shaft and speed are sent unscaled.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

                // One entry in hundredths is written per ProNitroReturnDelay element, just before
                // the cam sync position.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    configBytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

                // The wheelie stages use tenths for height, yaw rate and retard, and hundredths
                // for the ramp and duration times.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

                // The nitro injection and ignition off delays and ramps are all in hundredths.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

                // The limiter range settings are sent unscaled as signed 16-bit values.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));

                configBytes.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
                
                // The two-step lock time is in tenths. The lock RPM and cut level and range after
                // it are unscaled, and these four fields end the buffer.
                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
                configBytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            }
            catch (Exception ex)
            {
                // The report describes where the exception was handled, not where it was thrown.
                // m_strFilePath only labels it as coming from the configuration block.
                var m_strFilePath = "Config";
                StringBuilder str = new StringBuilder();
                // A StackTrace built from a single StackFrame(true) holds just that frame, the
                // current position in ConfigGetBuffer. File and line data come from debug symbols;
                // without them, GetFileName returns null and the numbers are 0.
                StackTrace st = new StackTrace(new StackFrame(true));
                str.Append(string.Format(" Stack trace with frame: {0}{1}", m_strFilePath, Environment.NewLine));
                // FrameCount is 1 here, so the loop appends the file, line and column of that one
                // frame.
                for (int i = 0; i < st.FrameCount; i++)
                {
                    StackFrame sf = st.GetFrame(i);
                    str.Append(" File: " + sf.GetFileName() + Environment.NewLine);
                    str.Append(" Line Number: " + sf.GetFileLineNumber() + Environment.NewLine);
                    str.Append(" Column Number: " + sf.GetFileColumnNumber() + Environment.NewLine);
                }
                // The closing lines end the text that becomes the message of the new exception.
                // The caught exception is kept as its InnerException, so the original cause and
                // stack stay available.
                str.Append(string.Format("{0}", Environment.NewLine));
                str.Append(string.Format("   ... throwing exception to next level ...{0}", Environment.NewLine));
                str.Append(string.Format("-------------------------------------------------", Environment.NewLine));

                //Em caso de exceçao a mesma eh centralizada aqui e repassada para o proximo nivel
                throw new Exception(str.ToString(), ex);
            }


            // This point is reached only when every field was added. Callers therefore get either
            // the complete buffer or an exception, never a partial buffer.
            return configBytes;
        }


        /// <summary>
        /// Este metodo devera gerar os flags de configuracoes. O mesmo eh usado dentro do ConfigGetBuffer
        /// </summary>
        private Util.ByteArray EngineFlags_GetBuffer()
        {
            // The flags go into their own ByteArray so that ConfigGetBuffer can add them in a
            // single call.
            var engineFlagsBytes = new Util.ByteArray();

            // All 64 bits start false. Positions 0 to 53 are assigned below, and 54 to 63 are
            // never touched, so they stay 0 in the output, as do the fixed-false positions 19, 30
            // and 31.
            var engFlags = new BitArray(64, false);
            // Each two-way option is compared with one enum member: that member gives false and
            // any other value gives true. For example, EngineType Pistao clears position 0. For
            // TpsIdleMap, the member that clears the bit is Enabled. Plain boolean options are
            // copied directly.
            BitArray bitTemp;

            //Defines the engine type, if it's rotary or piston.
            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                engFlags.Set(0, false);
            else
                engFlags.Set(0, true);

            //Defines the map used as the main reference to injection
            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                engFlags.Set(1, false);
            else
                engFlags.Set(1, true);

            //Set the flag for the TPS Idle map usage
            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                engFlags.Set(2, false);
            else
                engFlags.Set(2, true);

            //Defines the map used for Fast injection calculations
            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                engFlags.Set(3, false);
            else
                engFlags.Set(3, true);

            //Wheel Sensor
            bitTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // Two-bit fields take the low bits of the option's numeric value, with BitArray index
            // 0 as the least significant bit, and write the most significant bit first. A
            // WheelSensor value of 2 (binary 10) sets position 4 and clears position 5. Any higher
            // bits of the value are dropped.
            engFlags.Set(4, bitTemp[1]);
            engFlags.Set(5, bitTemp[0]);

            //Wheel Sensor Edge
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                engFlags.Set(6, false);
            else
                engFlags.Set(6, true);

            //Cam Sensor
            bitTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // Three-bit fields follow the same order. A CamSensor value of 5 (binary 101) sets
            // positions 7 and 9 and clears 8. A value of 9 (binary 1001) is cut to its low three
            // bits, 001.
            engFlags.Set(7, bitTemp[2]);
            engFlags.Set(8, bitTemp[1]);
            engFlags.Set(9, bitTemp[0]);

            //Cam Sensor Edge
            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                engFlags.Set(10, false);
            else
                engFlags.Set(10, true);

            //Bit da Faisca
            engFlags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            //Wasted Spark/Normal
            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                engFlags.Set(12, false);
            else
                engFlags.Set(12, true);

            //Single/Multi coil
            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                engFlags.Set(13, false);
            else
                engFlags.Set(13, true);

            //Distributor
            engFlags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            //Ignition Output Edge

            bitTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            // IgnOutputEdge fills positions 15 to 17, with the top bit of three at the lowest
            // position. A value of 3 gives false, true, true.
            engFlags.Set(15, bitTemp[2]);
            engFlags.Set(16, bitTemp[1]);
            engFlags.Set(17, bitTemp[0]);

            //Bit Enable Carga/RPM
            engFlags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            //Bit Aux Adjust
            engFlags.Set(19, false);

            //Banco A Habilitado
            engFlags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            //Modo de Funcionamento do Bank A
            bitTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            // Bank A mode fills positions 21 to 23. A value of 4 gives true, false, false.
            engFlags.Set(21, bitTemp[2]);
            engFlags.Set(22, bitTemp[1]);
            engFlags.Set(23, bitTemp[0]);

            //Banco B Habilitado
            engFlags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            //Modo de Funcionamento do Bank B
            bitTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            // Bank B mode uses the same three-bit layout at positions 25 to 27.
            engFlags.Set(25, bitTemp[2]);
            engFlags.Set(26, bitTemp[1]);
            engFlags.Set(27, bitTemp[0]);

            //Modo do Angulo
            bitTemp = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            // From here on, fields go through Convert.ToByte and a byte array instead of an int
            // array. Bit reading is unchanged, but values outside 0..255 throw, and within
            // ConfigGetBuffer that exception is wrapped by its catch. AngleMode 1 gives false,
            // true at positions 28 and 29.
            engFlags.Set(28, bitTemp[1]);
            engFlags.Set(29, bitTemp[0]);

            //Reserved
            engFlags.Set(30, false);
            //Reserved
            engFlags.Set(31, false);

            //Bit do Start Up Banco A
            engFlags.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            //Bit do Start Up Banco B
            engFlags.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            //Bit First Pulse Banco A
            engFlags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            //Bit First Pulse Banco B
            engFlags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            //Wheel/Cam Sensor Cond.Mode
            bitTemp = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            // WheelCamSensorCondMode fills positions 36 and 37. A value of 2 gives true, false.
            engFlags.Set(36, bitTemp[1]);
            engFlags.Set(37, bitTemp[0]);

            //Cylinder Trim por Hi Map Habilitado
            engFlags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            //Wheel Type
            bitTemp = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            // EngineFlags.WheelType is packed into positions 39 to 41 using only its low three
            // bits. It is separate from the Config.WheelType that ConfigGetBuffer writes as a full
            // 16-bit value.
            engFlags.Set(39, bitTemp[2]);
            engFlags.Set(40, bitTemp[1]);
            engFlags.Set(41, bitTemp[0]);

            //Hard Cut Habilitado
            engFlags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            //Hard Cut Modo de Funcionamento
            bitTemp = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            // HardCutMode fills positions 43 and 44, so only values 0 to 3 are kept intact.
            engFlags.Set(43, bitTemp[1]);
            engFlags.Set(44, bitTemp[0]);

            //Cut Off Habilitado
            engFlags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            //Ignition Max/Min Timing Habilitados
            engFlags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            // The maximum and minimum timing enables are independent bits, so either, both or
            // neither may be set.
            engFlags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            //MSD Cut Habilitado
            engFlags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            //MSD Cut Tipo
            bitTemp = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            // MSDCutType fills positions 49 and 50, with the top bit first, like the other two-bit
            // fields.
            engFlags.Set(49, bitTemp[1]);
            engFlags.Set(50, bitTemp[0]);

            //Cylinder Trim Bancos A e B
            engFlags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            // Each bank has its own cylinder trim enable, separate from InjCylTrim_HiMap_Enabled
            // at position 38.
            engFlags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            //Output Pins
            engFlags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // The bit order inside each output byte is decided by
            // Util.BitMisc.FromReverseBitArray. Positions here are numbered as the BitArray sees
            // them, so moving an option to another index changes which output bit it controls.
            byte[] engBytes = Util.BitMisc.FromReverseBitArray(engFlags);

            engineFlagsBytes.Add(engBytes);
            return engineFlagsBytes;
        }
    }
}
