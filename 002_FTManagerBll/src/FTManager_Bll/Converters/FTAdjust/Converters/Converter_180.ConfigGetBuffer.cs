/*
 * Flattens the settings held in Ajuste.Config into one ByteArray by appending values one after
 * another in a fixed sequence, so each value's position in the result is set purely by the order
 * of the Add calls. Scalar settings are either divided by a resolution step (0.1, 0.01 or 0.001)
 * to get a whole number or taken as they are, then converted to Int16, UInt16 or Byte, which picks
 * the ByteArray.Add overload used. Grouped settings such as flag sets, tables and repeated
 * sub-structures go through the *_GetBuffer helpers, and their results are spliced in at that
 * point in the sequence. Arrays are written element by element, so the total length grows with
 * their sizes. Nothing is kept between calls: each call starts from a new ByteArray and reads
 * Ajuste.Config as it stands at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {
        /// <summary>
        /// Builds the configuration block for this converter. Every Convert call throws
        /// OverflowException when a scaled value falls outside the target type (for Int16, -32768
        /// to 32767), and NaN fails too, so one bad setting aborts the whole build and no partial
        /// buffer is returned. Convert.ToInt16(double) rounds to the nearest integer, sending
        /// halves to the even one, rather than truncating.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Created per call and not stored anywhere by this method, so every call yields an
            // independent buffer.
            ByteArray buffer = new ByteArray();
            // The engine flag group comes first and the injection angle table second; moving
            // either one shifts every later offset in the result.
            buffer.Add(EngineFlags_GetBuffer());
            buffer.Add(InjAngleTable_GetBuffer());
            // Settings kept with a resolution step are divided by that step to get an integer
            // count, so a RotaryTimeSplit of 1.25 becomes 1.25 / 0.01, which rounds to 125. Since
            // 0.1 and 0.01 have no exact binary form, a quotient can land just below the integer
            // (0.3 / 0.1 is 2.9999999999999996), and the rounding in Convert.ToInt16 brings it
            // back to 3 where a plain cast would give 2.
            buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Whole-number settings such as this RPM limit are written unscaled, so a HardCutRPM
            // above 32767 cannot be represented and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buffer.Add(IgnAngleTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth go through ToUInt16 instead, which selects the unsigned Add
            // overload, accepts up to 65535 and rejects negative values with OverflowException.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Angles here use 0.1 steps and GapThreshold uses 0.001 steps, so an
            // AdditionalToothAngle of 7.5 is sent as 75 and a GapThreshold of 1.5 as 1500; at a
            // 0.001 step the largest magnitude that fits is about 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // The wheel gap table and the edition mode flags are appended as whole blocks produced
            // by their helpers, between the wheel scalars and the pressure and RPM limits.
            buffer.Add(WheelGapTable_GetBuffer());
            buffer.Add(EditionModeFlags_GetBuffer());
            // Pressures use a 0.001 step, so a MaxPress of 2.5 becomes 2500 and anything above
            // 32.767 overflows.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            // The two-step retard, ignition and enrichment values use 0.1 steps, while the cut RPM
            // before them is raw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            buffer.Add(LaunchControlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // The firing order is written as one Int16 per entry with no count placed before it,
            // so the offsets of everything after it shift with FiringOrder.Length.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            // The ETC flag group comes before its opening limit, which uses 0.1 steps; the PID
            // gains and the code that follow are sent unscaled.
            buffer.Add(ThrottleEtcFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The Borb and pedal limits are written raw in A max, A min, B max, B min order for
            // each item; swapping any pair changes what sits at those offsets.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // Idle flags precede the idle scalar block; IdleIgnMax and IdleIgnMin use 0.1 steps,
            // so 12.5 becomes 125.
            buffer.Add(IdleFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Injector dead times use a 0.001 step, so 0.85 becomes 850 and values past 32.767
            // overflow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // The auxiliary output flags are followed by the two Eletro temperature and fuel
            // compensation triples, all in 0.1 steps.
            buffer.Add(AuxOutFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four values go through ToByte and the byte overload of Add; each must lie
            // within 0 to 255 or the conversion throws.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            // The cylinder trim MAP points use 0.001 steps like the other pressure values.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            // The AC settings mix units: the TPS threshold and enrichment use 0.1 steps, while the
            // RPM thresholds and the delay go out unscaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            // Boost and nitro TPS outputs use 0.1 steps and their PWM values are raw; the cut-off
            // delay between them also uses 0.1 steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // Alert flags, then the idle position and load compensation values; position and
            // advance compensation use 0.1 steps, and RPM compensation and the PID gains are raw.
            buffer.Add(AlertasFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // Wheel flags start a block of wheel and shaft geometry in which teeth counts,
            // heights, rims and slick heights use 0.1 steps while widths, blade counts and
            // dividers do not, so a WheelFrontTeeths of 40 is sent as 400.
            buffer.Add(WheelFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio uses a 0.01 step, so 3.73 becomes 373.
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths / 0.1));
            // GearRPMDrop, GearSpeedRatio and GearAnalogLevels are each written in full with one
            // Int16 per element, and the two gear delays sit between the first two arrays; the
            // length of each array moves every later offset.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each ratio is scaled by 0.01, so 2.85 becomes 285.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp block from its helper sits between the ignition timing limits and the
            // three-step settings.
            buffer.Add(GearRamps_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // These low peak levels are single bytes placed here, apart from WheelPeak and CamPeak
            // earlier, and have the same 0 to 255 limit.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // One raw RPM per gear entry, followed by the first gear time in 0.01 steps.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            // The closed loop temperature and PID gains use 0.1 steps, and the cut target uses
            // 0.001 steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // Starting the multipliers at 1 means the bank flows are sent as whole numbers unless
            // a decimal count is configured.
            var tempBankMultA = 1d;
            var tempBankMultB = 1d;
            // The decimal count of each bank picks a power of ten: 2 selects 100, 1 selects 10,
            // and any other value, 0 included, leaves 1. Bank A and bank B are chosen
            // independently.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) { tempBankMultA = 100d; }
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) { tempBankMultA = 10d; }
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) { tempBankMultB = 100d; }
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) { tempBankMultB = 10d; }
            // Here the flow is multiplied rather than divided, so an InjBankA_TotalFlow of 123.4
            // with a decimal count of 1 gives 1234. With a count of 2, a flow of 400 would reach
            // 40000 and throw, so a higher decimal count lowers the largest flow that fits.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * tempBankMultA));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * tempBankMultB));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // Per-gear shift alert RPMs, raw, one per element, after the single ShiftAlertRPM.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor uses ToUInt16 and the unsigned overload, like WheelType, while
            // TwoStepSensorValue beside it is signed.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            buffer.Add(ProNitroFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The injection and ignition stage delay arrays are written back to back in 0.01
            // steps, with every injection delay placed before any ignition delay.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // The packed AuxOutFlags2 group lands here, well after the bank flows whose
            // multipliers were taken from two of its fields above.
            buffer.Add(AuxOutFlags2_GetBuffer());
            // Timeouts, pulse times and ramp times in this run use 0.01 steps, TPS values and the
            // PWM and enrichment figures use 0.1 steps, and RPM, drive shaft and speed values are
            // raw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // One 0.01-step entry per ProNitro return delay.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            // The wheelie heights, yaw rates and retard use 0.1 steps, and the ramp and duration
            // use 0.01 steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            // Cut levels and ranges are raw, and so are the RPM and speed ranges that follow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // The injector lambda sensor flags begin the power reduction group, whose delay and
            // duration use 0.01 steps and timing 0.1 steps.
            buffer.Add(InjLambdaSensorsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            buffer.Add(WstgtFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three gear controller arrays follow one another: cut durations and levels are
            // raw, while the ignition entries use 0.1 steps.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            // The gain is raw, the lock time uses 0.01 steps and both force thresholds use 0.001
            // steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // After the AuxOutFlags3 group, the launch delay uses 0.001 steps and the PWM and EGT
            // alert values use 0.1 steps.
            buffer.Add(AuxOutFlags3_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Packs up to 16 ProNitro stage enables into two bytes: element i sets bit i, and bits
            // past the array length stay false. An array longer than 16 makes BitArray.Set throw
            // ArgumentOutOfRangeException.
            BitArray bitArray = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bitArray.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            var tempArray = new Byte[2];
            // BitArray.CopyTo fills bytes least significant bit first, so bits 0 to 7 land in
            // tempArray[0] and bits 8 to 15 in tempArray[1].
            bitArray.CopyTo(tempArray, 0);
            // Reversing puts the high byte first: with only stages 0 and 2 enabled the copy gives
            // {0x05, 0x00}, and {0x00, 0x05} is appended.
            buffer.Add(tempArray.Reverse().ToArray());

            // The gain uses 0.01 steps, while the MAP minimum and the fast single target use 0.001
            // steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // One fast target per gear entry, each in 0.001 steps.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // The same two-byte packing is applied to Adjust_Changer_EN, with the same 16-entry
            // limit and high byte first.
            BitArray bitArray1 = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                bitArray1.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            var tempArray1 = new Byte[2];
            bitArray1.CopyTo(tempArray1, 0);
            buffer.Add(tempArray1.Reverse().ToArray());

            // The power reduction arrays use the per-element pattern: durations and cut levels
            // raw, ignition values in 0.1 steps, then the gear detect delays raw.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            // Pit limit speed and cut are raw, and the ETC maximum uses 0.1 steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // The filter quality factor uses 0.01 steps while the sample count and the cutoff
            // value are raw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // AuxOutFlags4 comes before the fast protection time (raw) and the wheel lock speed
            // (0.01 steps).
            buffer.Add(AuxOutFlags4_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction control flags open its block; slip and the lock times use 0.1 steps
            // while the RPM, speeds and table count are raw.
            buffer.Add(TractionCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // This loop runs to the fixed Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than the
            // array's own length, so exactly that many values are written; an array shorter than
            // the constant throws IndexOutOfRangeException, and entries past it are left out. Each
            // level uses 0.001 steps.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs are serialized by the same helper in order 1 to 8, each
            // call appending the block for one output.
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // Traction control PID gains for cut, retard and ETC use 0.001 steps, in P, I, D order
            // per group, followed by the raw loop time.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            // The three-step lock time and the two-step retard limit use 0.1 steps, while the RPM,
            // level and range values are raw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            // The analog window uses 0.001 steps, the safe mixture 0.1, and the four flow
            // constants are raw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // Eight mechanical fuel stages, each packed by the same helper, in order 1 to 8.
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            // The TPS dead zones use 0.1 steps and the last gear timeout uses 0.01 steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            // The second nitro block follows the first one's unit pattern: TPS outputs,
            // temperature and two-step values in 0.1 steps, PWM and RPM raw, and ramp and delay
            // times in 0.01 steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            // The launch block time uses 0.01 steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // Four VVTI blocks in Intake_1, Exaust_1, Intake_2, Exaust_2 order.
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            // The tooth counts and timeout are raw, and the ETC opening uses 0.1 steps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync teeth table precedes its tolerance, which uses 0.1 steps.
            buffer.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // The four cam sensor blocks follow the same Intake and Exaust order as the VVTI
            // blocks and are the last data appended.
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));
            // Returned exactly as built, with no length, header or checksum added by this method.
            return buffer;
        }
    }
}
