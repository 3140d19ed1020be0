/*
 * Builds one flat ByteArray holding the whole configuration read from Ajuste.Config, appending
 * every setting in a fixed sequence. Scaled settings become signed 16-bit fixed-point integers:
 * each is divided by its resolution step (0.1, 0.01 or 0.001) and then passed to Convert.ToInt16.
 * A few settings go out as UInt16 values or single bytes instead. Flag sets and grouped settings
 * come from companion *_GetBuffer methods of the same partial class and are spliced in at their
 * slot. The order of the Add calls fixes where each setting lands, so inserting, removing or
 * reordering a call shifts every later value.
 */
#region using standard library

using System;
using System.Linq;
using System.IO.Ports;

#region FTManager_Bll

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;

#endregion using FTManager_Bll

#endregion using standard library

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_157 : IConverter {
        /// <summary>
        /// Returns a freshly built buffer on every call. If any value falls outside its target
        /// type's range, the Convert call throws OverflowException and the whole build stops
        /// without returning a partial buffer.
        /// </summary>
        private ByteArray ConfigGetBuffer() {
            // Every segment accumulates in this one ByteArray. Helper blocks are added whole, so
            // their internal layout and length are decided inside each helper.
            ByteArray config = new ByteArray();

            // The engine flags block opens the buffer and the injection angle table follows right
            // after it. Both helpers return their own encoded blocks, and the size of each block
            // moves the position of everything appended later.
            config.Add(EngineFlags_GetBuffer());
            config.Add(InjAngleTable_GetBuffer());
            // Dividing by the step turns a decimal into a count of steps: a RotaryTimeSplit of
            // 12.5 gives 12.5 / 0.01 = 1250. Convert.ToInt16 rounds to nearest, with halves going
            // to even, instead of truncating. A quotient that lands a hair off a whole number,
            // because 0.01 has no exact binary form, still rounds to the intended integer.
            config.Add(Convert.ToInt16((Ajuste.Config.RotaryTimeSplit) / 0.01));
            // Settings without a divisor are sent at whole-unit resolution. A fractional value
            // here is rounded to the nearest integer, not rejected.
            config.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            config.Add(IgnAngleTable_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth use the unsigned conversion. They accept 0 to 65535 and
            // throw on negative values, unlike the signed settings around them.
            config.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            config.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            config.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Resolution differs per setting. A divisor of 0.1 keeps one decimal and caps the
            // magnitude at 3276.7, 0.01 caps it at 327.67, and 0.001 caps it at 32.767. An
            // AdditionalToothAngle of 6.5 is sent as 65.
            config.Add(Convert.ToInt16((Ajuste.Config.AdditionalToothAngle) / 0.1));
            // GapThreshold is sent in thousandths, so 1.5 becomes 1500 and anything above 32.767
            // overflows.
            config.Add(Convert.ToInt16((Ajuste.Config.GapThreshold) / 0.001));
            config.Add(Convert.ToInt16((Ajuste.Config.TeethOneAlignment) / 0.1));
            // The wheel gap table block sits between the tooth alignment value and the
            // edition-mode flags, and its helper decides how many bytes it takes.
            config.Add(WheelGapTable_GetBuffer());
            config.Add(EditionModeFlags_GetBuffer());
            // MaxPress is sent in thousandths, so 2.5 / 0.001 = 2500. Because the target is
            // signed, negative values down to -32.768 are also representable.
            config.Add(Convert.ToInt16((Ajuste.Config.MaxPress) / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            config.Add(Convert.ToInt16((Ajuste.Config.TwoStepTPSRetard) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.TwoStepIgnDeg) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.TwoStepEnrich) / 0.1));
            config.Add(LaunchControlFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            config.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

            // This loop writes one Int16 per element with no count written ahead of it. The
            // array's current Length decides how many slots are emitted, so a FiringOrder of a
            // different size moves every later setting.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            // The throttle ETC flags block precedes the ETC opening limit and the two gain sets.
            config.Add(ThrottleEtcFlags_GetBuffer());
            config.Add(Convert.ToInt16((Ajuste.Config.ETC_MaxTpsOpen) / 0.1));
            // The PID gains of both ETC channels are sent unscaled, so any fractional gain is
            // rounded to a whole number here. Each channel's gains go out as KP, KI, KD, with
            // ETC_Code placed between the two channels.
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The Borb and pedal limits are sent unscaled, each pair as max then min: Borb1 A and
            // B, then Borb2 A and B, then pedal A and B.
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

            // The idle block starts with its flags block, followed by step, frequency and reaction
            // settings sent as whole numbers, then ignition limits in tenths.
            config.Add(IdleFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            config.Add(Convert.ToInt16((Ajuste.Config.IdleIgnMax) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.IdleIgnMin) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.FastInjDeltaMaxTps_0) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.FastInjDeltaMaxTps_50) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.FastInjColdPercent) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.StartUpIgnition) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.StartUpInjectionTpsMax) / 0.1));
            // Injector dead times use thousandths, so a dead time of 0.85 becomes 850 and anything
            // above 32.767 overflows.
            config.Add(Convert.ToInt16((Ajuste.Config.InjDeadTime_A) / 0.001));
            config.Add(Convert.ToInt16((Ajuste.Config.InjDeadTime_B) / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            config.Add(AuxOutFlags_GetBuffer());
            config.Add(Convert.ToInt16((Ajuste.Config.EletroHiTemp_1) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.EletroLoTemp_1) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.EletroFuelComp_1) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.EletroHiTemp_2) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.EletroLoTemp_2) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.EletroFuelComp_2) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.MapOutputHi) / 0.001));
            config.Add(Convert.ToInt16((Ajuste.Config.MapOutputLo) / 0.001));
            // These four settings go out as single bytes through Convert.ToByte. After rounding,
            // each must lie within 0 to 255; a value of 256 or any negative value throws.
            config.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            config.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            config.Add(Convert.ToByte(Ajuste.Config.CamBias));
            config.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            config.Add(Convert.ToInt16((Ajuste.Config.InjCylTrim_LoMap) / 0.001));
            config.Add(Convert.ToInt16((Ajuste.Config.InjCylTrim_HiMap) / 0.001));
            config.Add(Convert.ToInt16((Ajuste.Config.AC_DeligarAcimaDe_TPS) / 0.1));
            // The AC cut-off RPM bounds are whole numbers, while the TPS threshold before them and
            // the enrichment after them are in tenths.
            config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            config.Add(Convert.ToInt16((Ajuste.Config.AC_Enrich) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            config.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            config.Add(Convert.ToInt16((Ajuste.Config.Boost_TpsOut_0) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.Boost_TpsOut_100) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            config.Add(Convert.ToInt16((Ajuste.Config.CutOff_Delay) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.Nitro_TpsOut_0) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.Nitro_TpsOut_100) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            config.Add(Convert.ToInt16((Ajuste.Config.Nitro_TempMin) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            config.Add(Convert.ToInt16((Ajuste.Config.Burnout_IgnDeg) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.Burnout_Enrich) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            config.Add(Convert.ToInt16((Ajuste.Config.BOOST_IncreaseButtonValue) / 0.1));

            // The alert flags block separates the burnout and boost settings from the idle control
            // block that follows.
            config.Add(AlertasFlags_GetBuffer());

            // These idle position and load compensation values are in tenths. The PID gains,
            // approach rate and RPM bands after them are sent unscaled.
            config.Add(Convert.ToInt16((Ajuste.Config.IdlePositionReference) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.IdleLoadPosComp) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            config.Add(Convert.ToInt16((Ajuste.Config.IdleLoadAdvanceComp) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            config.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));

            config.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleStartUp) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleTemp) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            config.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleEnrich) / 0.1));

            // IdleControlSpeed sits between the auxiliary-output idle group and the idle load
            // compensations, and it is sent as a whole number.
            config.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));

            config.Add(Convert.ToInt16((Ajuste.Config.IdleEletro1LoadComp) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.IdleEletro2LoadComp) / 0.1));

            config.Add(Convert.ToInt16((Ajuste.Config.IgnSystemDelay) / 0.1));

            // The wheel flags block leads the wheel geometry block. The front and rear groups that
            // follow use the same order: teeth, width, height, rim, slick height.
            config.Add(WheelFlags_GetBuffer());

            config.Add(Convert.ToInt16((Ajuste.Config.WheelFrontTeeths)));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            // Height, rim and slick height are sent in tenths while teeth and width stay whole
            // numbers, so a rim of 17.5 becomes 175.
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.WheelFrontRim / 0.1)));
            config.Add(Convert.ToInt16((Ajuste.Config.WheelFrontSlickHeight) / 0.1));

            config.Add(Convert.ToInt16((Ajuste.Config.WheelRearTeeths)));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.WheelRearRim / 0.1)));
            config.Add(Convert.ToInt16((Ajuste.Config.WheelRearSlickHeight) / 0.1));

            // DriveShaftTeeths comes between the rear wheel group and the two boost sensor pairs,
            // and each pair is sent as blade quantity then RPM divider.
            config.Add(Convert.ToInt16((Ajuste.Config.DriveShaftTeeths)));

            config.Add(Convert.ToInt16((Ajuste.Config.Boost1BladeQtde)));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            config.Add(Convert.ToInt16((Ajuste.Config.Boost2BladeQtde)));
            config.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));

            // The drive shaft ratio uses hundredths, so 3.5 becomes 350, while the drive shaft
            // wheel dimensions follow the same tenths and whole-number pattern as the front and
            // rear wheels.
            config.Add(Convert.ToInt16((Ajuste.Config.DriveShaftRatio) / 0.01));
            config.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelWidth)));
            config.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelHeight) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelRim / 0.1)));
            config.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelSlickHeight) / 0.1));

            config.Add(Convert.ToInt16((Ajuste.Config.InputShaftTeeths)));

            // GearRPMDrop entries are sent unscaled, one Int16 per element in array order, and the
            // array's length sets how many are sent.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            config.Add(Convert.ToInt16((Ajuste.Config.GearChangeDelay) / 0.01));
            config.Add(Convert.ToInt16((Ajuste.Config.GearLaunchDelay) / 0.01));

            // Gear speed ratios are stored in hundredths, so a ratio of 3.25 becomes 325 and any
            // ratio above 327.67 overflows.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));

            // The gear ramps block is followed by the three-step settings. GearQtde is placed in
            // the middle of that group.
            config.Add(GearRamps_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            config.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.TwoStepStartVelocity)));

            // Analog gear levels are sent in hundredths, one per element, so a level of 2.5
            // becomes 250.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                config.Add(Convert.ToInt16((Ajuste.Config.GearAnalogLevels[i]) / 0.01));

            // The low peak values are single bytes, each limited to 0 to 255 like the earlier bias
            // and peak bytes.
            config.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            config.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            // Per-gear shift output RPMs are sent unscaled, as many as the array holds.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                config.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertOutRpmGear[i])));

            config.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertOutFirstGearTime) / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            // The lambda closed-loop temperature and PID gains use tenths, while the cut target
            // uses thousandths, so a target of 0.85 becomes 850.
            config.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_Temp) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_KP) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_KI) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_KD) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_CutTarget) / 0.001));

            // Both multipliers start at 1, so a flow is sent as a whole number whenever its
            // decimal-count flag is neither 1 nor 2.
            double decQttyA = 1,
                decQttyB = 1;

            // The bank A decimal-count flag chooses how many decimals of the total flow survive: 2
            // multiplies by 100 and 1 multiplies by 10. Multiplying by a power of ten has the same
            // effect as dividing by the step used elsewhere.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                decQttyA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                decQttyA = 10;

            // Bank B has its own flag, so the two banks can be sent at different resolutions
            // within the same buffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                decQttyB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                decQttyB = 10;

            // Example: a total flow of 80.25 with flag 2 becomes 8025. With flag 1 it becomes
            // 802.5, which rounds half to even to 802. With two decimals the largest flow that
            // fits is 327.67.
            config.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * decQttyA));
            config.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * decQttyB));

            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));

            config.Add(Convert.ToInt16(Ajuste.Config.FuelType));

            // The single shift alert RPM is followed by the per-gear RPM array, and both are sent
            // unscaled.
            config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                config.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertRpmGear[i])));

            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            // The lambda TPS idle target is in thousandths, while the range divider before it is
            // sent unscaled.
            config.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_TpsIdleTarget) / 0.001));

            // TwoStepSensor uses the unsigned conversion, so it throws on negative values. Its
            // companion value right after it is signed.
            config.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

            // The pro nitro flags block comes first, then the on and off TPS thresholds in tenths.
            config.Add(ProNitroFlags_GetBuffer());
            config.Add(Convert.ToInt16((Ajuste.Config.ProNitroTpsOnAbove) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.ProNitroTpsOffBelow) / 0.1));

            // Injection and ignition stage delays go out as two consecutive runs: all injection
            // delays first, then all ignition delays, each in hundredths and each run sized by its
            // own array.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                config.Add(Convert.ToInt16((Ajuste.Config.ProNitroInjStagesDelay[i]) / 0.01));

            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                config.Add(Convert.ToInt16((Ajuste.Config.ProNitroIgnStagesDelay[i]) / 0.01));

            config.Add(Convert.ToInt16((Ajuste.Config.IdlePositionReferenceHot) / 0.1));
            
            // This is the same AuxOutFlags2 whose decimal-count flags scaled the bank flows above;
            // here its helper serialises the whole flag set.
            config.Add(AuxOutFlags2_GetBuffer());
            config.Add(Convert.ToInt16((Ajuste.Config.GearRpmDropTimeout) / 0.01));
            // The time-based output time and pulse use hundredths, RPM stays whole, and TPS uses
            // tenths. The drive shaft and speed triggers are sent unscaled.
            config.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_Time) / 0.01));
            config.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_Pulse) / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            config.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_TPS) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_DriveShaft)));
            config.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_Speed)));

            config.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            config.Add(Convert.ToInt16((Ajuste.Config.MapOutput_TPS) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepPWM) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.Boost2StepPWM) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.GearChangeTpsEnrich) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepEnrich) / 0.1));
            config.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepRetard) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            config.Add(Convert.ToInt16((Ajuste.Config.NitroRetRampTime) / 0.01));

            // The gear change output time and pulse use hundredths, so a 0.25 pulse becomes 25.
            config.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_Time) / 0.01));
            config.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_Pulse) / 0.01));

            // The per-stage return delays are in hundredths, one per element, and the array's
            // length decides the count.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                config.Add(Convert.ToInt16((Ajuste.Config.ProNitroReturnDelay[i]) / 0.01));
            
            // The cam sync position is in tenths. The wheelie stages after it mix tenths for
            // height, yaw rate and retard with hundredths for ramp and duration.
            config.Add(Convert.ToInt16((Ajuste.Config.CamSyncPosition) / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

            // The nitro off and start delays and ramps are in hundredths, while the ignition cut
            // level and range are whole numbers.
            config.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            config.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

            config.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

            // The rev and speed limiter ranges are sent unscaled. The two-step lock time that
            // follows uses tenths.
            config.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            config.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            // The injection lambda sensor flags block precedes the gear change power-reduction
            // settings: delay and duration in hundredths, timing in tenths, and cut level as a
            // whole number.
            config.Add(InjLambdaSensorsFlags_GetBuffer());

            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

            // Wastegate pressure targets and gains use thousandths, TPS limits use tenths, and the
            // off delay uses hundredths. A target of 1.2 becomes 1200.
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

            // The wastegate flags block sits between the CO2 bottle pressure and the two maximum
            // MAP pressures.
            config.Add(WstgtFlags_GetBuffer());

            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

            config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            
            // The three gear-control arrays are written as separate runs: all durations unscaled,
            // then all ignition values in tenths, then all cut levels unscaled.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            // The strain-gauge gear detection settings use different resolutions: gain is whole,
            // lock time is in hundredths, and the forward and backward forces are in thousandths.
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));

            // The AuxOutFlags3 block precedes the launch delay, transbrake pulse and EGT alert
            // settings.
            config.Add(AuxOutFlags3_GetBuffer());

            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            config.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));            
            config.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Packs the stage-enable booleans into a 16-bit mask, where element i sets bit i. Bits
            // at positions beyond the array's length stay false. An array longer than 16 elements
            // makes BitArray.Set throw ArgumentOutOfRangeException.
            System.Collections.BitArray bitArray = new System.Collections.BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bitArray.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            byte[] byteArray = new byte[2];
            // CopyTo packs bits least-significant first: bits 0 to 7 go into byteArray[0] and bits
            // 8 to 15 into byteArray[1].
            bitArray.CopyTo(byteArray, 0);
            // Reversing puts the byte holding bits 8 to 15 first, so the pair reads as a
            // big-endian 16-bit mask. Example: with stages 0 and 9 enabled, CopyTo gives {0x01,
            // 0x02}, and the buffer receives 0x02, 0x01.
            config.Add(byteArray.Reverse().ToArray());
            
            // The accelerometer gain is in hundredths, and the generic PWM MAP minimum uses
            // thousandths.
            config.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain/0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));

            config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

            // The fast wastegate targets per gear are in thousandths, one per element, following
            // the single fast target.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            config.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            config.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            config.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            config.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            config.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // A fresh BitArray and byte array are allocated, so no bits from the stage mask carry
            // into the changer mask. The changer mask uses the same bit order and byte reversal.
            bitArray = new System.Collections.BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                bitArray.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            byteArray = new byte[2];
            bitArray.CopyTo(byteArray, 0);
            config.Add(byteArray.Reverse().ToArray());

            // The gear change power-reduction arrays are written as three runs: durations
            // unscaled, ignition in tenths, then cut levels unscaled. The gear detect delays
            // follow them.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            // The pit limit speed and cut are whole numbers, while the ETC maximum is in tenths.
            config.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            config.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            config.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));

            config.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            config.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // The MAP filter Q factor is in hundredths, while the sample count and cutoff
            // frequency are whole numbers.
            config.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            config.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            config.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            config.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));

            // The AuxOutFlags4 block precedes the fast lambda protection time and the wheel lock
            // speed, which is in hundredths.
            config.Add(AuxOutFlags4_GetBuffer());

            config.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            config.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            
            // The traction control flags block opens the traction group. Its slip, lock and ETC
            // values are in tenths, and the RPM, speeds and table count are sent as whole numbers.
            config.Add(TractionCtrlFlags_GetBuffer());
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));

            // This loop runs to the Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant instead of
            // the array's Length, so exactly that many levels are sent in thousandths. A shorter
            // array throws IndexOutOfRangeException, and any extra elements are not sent.
            for (int i=0;i< FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH;i++)
                config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));

            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            // The eight generic outputs are encoded one after another by the same helper, in
            // numeric order, and each block's size comes from GenericOutput_GetBuffer.
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

            // The cold and hot idle ETC start positions are in tenths.
            config.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC/0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

            // The traction control PID gains for cut, retard and ETC use thousandths, so a gain of
            // 0.025 becomes 25 and a gain above 32.767 overflows.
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

            // The two-step retard level and range are whole numbers, while the retard limit is in
            // tenths.
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));

            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));

            config.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

            // The four flow constants for pump and return, A and B, are sent unscaled in that
            // order.
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));

            // The eight mechanical fuel stages are encoded by one helper, in stage order.
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            config.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));

            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));

            // The second nitro group repeats the first group's pattern: TPS and enrichment values
            // in tenths, PWM and RPM as whole numbers, delays and ramps in hundredths.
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
            
            // The valve timing blocks go in the order intake 1, Exaust 1, intake 2, Exaust 2. The
            // cam sensor blocks below use the same order.
            config.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            config.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            config.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            config.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));

            // The flywheel tooth counts are whole numbers, while the blip ETC opening is in
            // tenths.
            config.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            config.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            config.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            config.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            
            // The cam sync teeth table block is followed by its tolerance, which is in tenths.
            config.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            config.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));

            config.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            config.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            config.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            config.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The returned buffer's length is the sum of every fixed-size setting plus whatever
            // the arrays and helper blocks contributed.
            return config;
        }
    }    
}
