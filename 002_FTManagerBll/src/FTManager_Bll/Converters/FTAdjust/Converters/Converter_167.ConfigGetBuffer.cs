/*
 * Serializes the tuning configuration in Ajuste.Config into one flat ByteArray by appending its
 * settings in a fixed sequence, so each value's place in the output is set only by the order of
 * the Add calls. Real-valued settings become integer counts by dividing by their resolution (0.1,
 * 0.01 or 0.001) and passing the result through Convert.ToInt16. For floating-point input, that
 * call rounds to the nearest integer, with ties going to even, and it throws OverflowException
 * outside -32768..32767. Grouped settings such as flag sets, angle tables, generic outputs, fuel
 * stages, VVTI and cam sensors come from the class's *_GetBuffer helpers, whose output is spliced
 * in at that slot. Arrays are written element by element, so their lengths decide where every
 * later field lands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        /// <summary>
        /// Builds the buffer in one pass with no branching on content, apart from the two flow
        /// multipliers. If any conversion throws (overflow, a negative value into an unsigned type,
        /// an index past an array's end), the exception leaves the method and no buffer is
        /// returned.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // A new buffer is made on every call, so repeated calls never pile data onto an
            // earlier result.
            ByteArray gtBuffer = new ByteArray();

            // The flag segment and the injection angle table come first. Their bytes are whatever
            // the helpers return, and everything after them is positioned relative to that.
            gtBuffer.Add(EngineFlags_GetBuffer());
            gtBuffer.Add(InjAngleTable_GetBuffer());
            // Divides by 0.01 to send hundredths as an integer. For example, 1.25 / 0.01 gives
            // about 125, which rounds to 125. The largest value that fits is 327.67, because
            // 327.68 / 0.01 = 32768 overflows Int16.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Settings without a divisor are sent as whole units. A value of 40000 would still
            // throw OverflowException, because Int16 stops at 32767.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            gtBuffer.Add(IgnAngleTable_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // These two go through Convert.ToUInt16, so they must lie in 0..65535. A negative
            // value throws instead of wrapping.
            gtBuffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            gtBuffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths scaling. A quotient such as 12.3 / 0.1 can land a hair off 123 in binary
            // floating point. Convert.ToInt16 rounds it to 123, where a plain (short) cast of a
            // value just below would truncate to 122.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths scaling limits the usable range to about -32.768..32.767. For example,
            // 1.5 becomes 1500.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            gtBuffer.Add(WheelGapTable_GetBuffer());
            gtBuffer.Add(EditionModeFlags_GetBuffer());
            // Pressure is also sent in thousandths. A MaxPress of 40 would produce 40000 and
            // throw, so the largest accepted value is 32.767.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            gtBuffer.Add(LaunchControlFlags_GetBuffer());
            // The bank output numbers are written just before the firing order they presumably go
            // with. Nothing here checks them against NoCilindros.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // Writes one Int16 per FiringOrder entry, and the count is the array's Length. An
            // empty array adds nothing, and a longer or shorter array moves every field that
            // follows.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            }
            // The throttle flag block opens the electronic-throttle group. The gains that follow
            // are sent unscaled as whole numbers, while ETC_MaxTpsOpen alone is scaled to tenths.
            gtBuffer.Add(ThrottleEtcFlags_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The sensor calibration limits are sent unscaled in Max/Min pairs. Their order (1A,
            // 1B, 2A, 2B, then pedal A and B) is part of the layout and must not be shuffled.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            gtBuffer.Add(IdleFlags_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // The signed Int16 lets negative tenths through. For example, an IdleIgnMin of -5.5
            // becomes -55.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times use thousandths. A value of 1.2 becomes 1200, and anything above 32.767
            // overflows.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            gtBuffer.Add(AuxOutFlags_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four go through Convert.ToByte, so each must fit 0..255 or an
            // OverflowException is thrown. A fractional floating-point value is rounded first.
            gtBuffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            gtBuffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            gtBuffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            gtBuffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            // The AC RPM thresholds are sent in whole RPM, while the neighbouring TPS limit and
            // enrichment are scaled to tenths. Each field keeps its own scale.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            // This increment is scaled to tenths, unlike the RPM limits just before it.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // The alert flag block goes here, between the boost increment and the idle reference.
            // Moving it would shift every idle setting after it.
            gtBuffer.Add(AlertasFlags_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // The wheel flags are followed by front and rear tyre geometry. Tooth counts and
            // widths are sent unscaled, while heights, rims and slick heights are scaled to
            // tenths.
            gtBuffer.Add(WheelFlags_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // The drive-shaft ratio is sent in hundredths. For example, 3.73 becomes 373.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // Each GearRPMDrop entry becomes one unscaled Int16, as many as the array holds.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            }
            // Gear timing delays are in hundredths, so 0.25 becomes 25.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Gear speed ratios are scaled per element by 0.01. An entry of 2.5 becomes 250, and
            // an entry above 327.67 throws.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            }
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The ramp segment from GearRamps_GetBuffer sits between the ignition limits and the
            // three-step settings.
            gtBuffer.Add(GearRamps_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Analog levels are written in hundredths, one per array element.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            }
            // These two single-byte peaks are sent far from WheelPeak and CamPeak. They follow the
            // same 0..255 rule.
            gtBuffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            gtBuffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // The shift-alert output RPMs are written per gear without scaling. A second per-gear
            // RPM array, ShiftAlertRpmGear, comes later after ShiftAlertRPM.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            }
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // Cut target in thousandths, so 0.85 becomes 850.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // The total-flow multipliers default to 1. A DecQtty of 2 sets 100 and a DecQtty of 1
            // sets 10; any other value keeps 1 and drops the fraction. For example, a TotalFlow of
            // 12.3 with DecQtty 1 gives 12.3 × 10, about 123, which is sent as 123.
            double multA = 1;
            double multB = 1;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) multA = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) multA = 10.0;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) multB = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) multB = 10.0;
            // Each bank uses its own multiplier from its own DecQtty setting. With DecQtty 2, any
            // flow at or above 327.68 gives 32768 or more and throws OverflowException.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * multA));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * multB));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            }
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // The sensor selector is converted unsigned, as WheelType is, while its threshold
            // value next to it is signed.
            gtBuffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            gtBuffer.Add(ProNitroFlags_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The injection stage delays are written first, then the ignition stage delays in the
            // next loop, each in hundredths. The two lengths are independent and each is taken
            // from its own array.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            }
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            }
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // AuxOutFlags2 is serialized here, though its DecQtty fields already set the flow
            // multipliers used above. The flags and the flow values are written in separate
            // places.
            gtBuffer.Add(AuxOutFlags2_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // Return delays are written one per element in hundredths. Their count comes from the
            // array's Length, as with the other stage arrays.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            }
            // The wheelie stage settings mix scales. Height, yaw rate and retard are in tenths,
            // while the retard ramp and cut duration are in hundredths.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            // The cut level and range values are sent as whole numbers, with no divisor.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // The injector and lambda sensor flag block separates the two-step cut settings from
            // the gear-change power-reduction group.
            gtBuffer.Add(InjLambdaSensorsFlags_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // The wastegate targets, pressures and PID gains are in thousandths, so a gain or
            // pressure above 32.767 overflows. The frequency is sent unscaled, and the TPS limits
            // and off delay use their own tenths and hundredths.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            gtBuffer.Add(WstgtFlags_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three GearCtrl arrays are written one after another, not interleaved per gear:
            // all durations, then all ignition values in tenths, then all cut levels.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            }
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            // The force thresholds use thousandths, so 1.25 becomes 1250.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            gtBuffer.Add(AuxOutFlags3_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // Packs the stage enable booleans into 16 bits, with entry i at bit i. Unset bits stay
            // false, so a shorter array leaves the top bits clear. An array longer than 16 makes
            // BitArray.Set throw ArgumentOutOfRangeException.
            BitArray bits = new BitArray(16);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
            {
                bits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            }
            Byte[] AInjEnabled = new Byte[2];
            // BitArray.CopyTo puts bits 0–7 into byte 0 and bits 8–15 into byte 1, with the lowest
            // index in each byte's least significant bit.
            bits.CopyTo(AInjEnabled, 0);
            // Reversing the two bytes writes the high byte first. For example, with stages 0 and 9
            // enabled, byte 0 is 0x01 and byte 1 is 0x02, and the pair is sent as 0x02, 0x01.
            gtBuffer.Add(AInjEnabled.Reverse().ToArray());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            }
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // A fresh BitArray is required here. Reusing the previous one would carry set bits
            // from the stage enables into any position that Adjust_Changer_EN does not overwrite.
            bits = new BitArray(16);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
            {
                bits.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            }
            // A new two-byte array gets the same CopyTo-then-Reverse treatment, so this mask is
            // also sent high byte first.
            AInjEnabled = new Byte[2];
            bits.CopyTo(AInjEnabled, 0);
            gtBuffer.Add(AInjEnabled.Reverse().ToArray());

            // The power-reduction durations, ignition values in tenths and cut levels are again
            // written as three whole arrays in sequence, followed by the gear-detect delays.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            }

            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            }

            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // The Q factor is sent in hundredths, so 0.71 becomes 71, while the filter cut-off and
            // sample count are unscaled.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            gtBuffer.Add(AuxOutFlags4_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            gtBuffer.Add(TractionCtrlFlags_GetBuffer());
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // The loop count is the Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant, not the
            // array's Length. An array shorter than the constant throws IndexOutOfRangeException,
            // and entries past the constant are not sent.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
            {
                gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            }
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs are serialized in numeric order, 1 to 8, each by the same
            // helper, and they are concatenated with nothing between them.
            gtBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            gtBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            gtBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            gtBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            gtBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            gtBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            gtBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            gtBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The traction PID gains for cut, retard and ETC are in thousandths, so each must stay
            // within about ±32.767.
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // The eight mechanical fuel stages are appended in numeric order through
            // MechFuelStage_GetBuffer.
            gtBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            gtBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            gtBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            gtBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            gtBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            gtBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            gtBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            gtBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // The VVTI blocks go in this order: intake 1, exhaust 1, intake 2, exhaust 2. The cam
            // sensor blocks further down repeat this order.
            gtBuffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            gtBuffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            gtBuffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            gtBuffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync tooth table is passed to its helper, and its tolerance follows in
            // tenths.
            gtBuffer.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            gtBuffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // The cam sensor blocks are the last segment, so their combined length sets where the
            // buffer ends.
            gtBuffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            gtBuffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            gtBuffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            gtBuffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // Returns the assembled buffer. Its length is the sum of all scalar fields, every
            // array element, the two packed masks and each helper's output.
            return gtBuffer;
        }
        
    }
}
