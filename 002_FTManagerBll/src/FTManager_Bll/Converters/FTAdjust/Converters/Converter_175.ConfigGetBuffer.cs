/*
 * Serializes the settings in Ajuste.Config into one ByteArray, one Add call per field, so the
 * order of the calls is the layout of the block. Most decimal settings become signed 16-bit
 * fixed-point integers: the value is divided by a step of 0.1, 0.01 or 0.001, and Convert rounds
 * the result. A few fields go out as bytes. Flag groups and repeated sub-structures come from the
 * *_GetBuffer helpers of the same partial class, and arrays are written element by element. Two
 * boolean arrays are packed into 16-bit masks. If any value does not fit its target type, the
 * build throws before anything is returned.
 */
using System;
using System.Linq;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_175 : IConverter
	{
        // Constroi o bloco de configuração
        ByteArray ConfigGetBuffer()
        {
            // convData is local, so each call starts from an empty buffer. A conversion that
            // throws partway leaves no half-built block visible to the caller.
            ByteArray convData = new ByteArray();
            // auxMulti is used only for the two injector-bank total flows further down. Their
            // scale comes from a per-bank decimal-places setting instead of a fixed step.
            double auxMulti;

            // Nothing in the buffer labels a field, so a field is found only by its position.
            // Inserting, removing or reordering any Add call, or switching a value between byte
            // and 16-bit, shifts every field after it.
            convData.Add(EngineFlags_GetBuffer());
            convData.Add(InjAngleTable_GetBuffer());
            // Dividing by 0.01 stores hundredths, so 1.25 becomes 125. Convert.ToInt16 rounds to
            // the nearest integer instead of truncating, so a floating-point quotient such as
            // 124.99999 still lands on 125. Exact halves round to the even neighbour: 2.5 would
            // become 2.
            convData.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Whole-unit values are converted without a step, and any fraction is still rounded. A
            // result outside −32768..32767, or NaN, raises OverflowException.
            convData.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            convData.Add(IgnAngleTable_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth use Convert.ToUInt16, so they accept 0..65535 and throw on
            // negatives, unlike the signed fields around them.
            convData.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            convData.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            convData.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // With a 0.1 step the representable range is −3276.8..3276.7. A value of 3500.0 would
            // give 35000 and throw.
            convData.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // With a 0.001 step only −32.768..32.767 fits. For example 0.5 becomes 500, while 40.0
            // would become 40000 and throw OverflowException.
            convData.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            convData.Add(WheelGapTable_GetBuffer());
            convData.Add(EditionModeFlags_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            // The two-step TPS retard, ignition and enrichment values all use tenths, so 12.5 is
            // sent as 125.
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            convData.Add(LaunchControlFlags_GetBuffer());
            convData.Add(Convert.ToInt16( Ajuste.Config.BankAOutNum ));
            convData.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // The count written equals FiringOrder.Length at the time of the call, so the length
            // of the whole block follows this array. A length other than the one the receiver
            // expects moves every later field.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                convData.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            // Flag groups like this one are built by a helper and appended in place. The bytes the
            // helper returns are part of the fixed layout, just like the scalar fields.
            convData.Add(ThrottleEtcFlags_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            convData.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            convData.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            convData.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            convData.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            convData.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            convData.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The eight Borb and Pedal limits are sent in raw units with no step, max before min
            // for each channel.
            convData.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            convData.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            convData.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            convData.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            convData.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            convData.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            convData.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            convData.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            convData.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            convData.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            convData.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            convData.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flag group comes first, and the idle settings follow it. The ignition
            // limits below are in tenths, the stepper, frequency and reaction values unscaled.
            convData.Add(IdleFlags_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Injector dead times are in thousandths, so 1.2 is sent as 1200. Anything above
            // 32.767 throws.
            convData.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            convData.Add(AuxOutFlags_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four values are passed to Add as bytes, not 16-bit values. They must lie in
            // 0..255, and 256 or −1 throws OverflowException.
            convData.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            convData.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            convData.Add(Convert.ToByte(Ajuste.Config.CamBias));
            convData.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            convData.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            // RPM thresholds such as these VTEC limits are whole numbers, so a limit up to 32767
            // fits.
            convData.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            convData.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // The alert flag group sits between the boost button value and the idle position
            // reference. Its size from the helper fixes where the idle fields start.
            convData.Add(AlertasFlags_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            convData.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            convData.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // The front wheel, rear wheel and driveshaft wheel groups share one pattern. Tooth
            // count and width are unscaled, while height, rim and slick height are in tenths, so a
            // rim of 17.0 is sent as 170.
            convData.Add(WheelFlags_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            convData.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            convData.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            convData.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            convData.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // The driveshaft ratio is in hundredths, so 3.73 is sent as 373.
            convData.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            convData.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // Each gear array is written in full, in index order. GearRPMDrop is unscaled, while
            // GearSpeedRatio below uses hundredths, so a ratio of 2.85 becomes 285.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                convData.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                convData.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp data from the helper comes after the ignition timing limits and before
            // the three-step fields.
            convData.Add(GearRamps_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            convData.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // GearAnalogLevels are in hundredths, so a level of 4.5 is sent as 450. The number of
            // entries again follows the array length.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                convData.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // WheelPeakLo and CamPeakLo are bytes like WheelPeak and CamPeak, so they also must
            // fit 0..255. They sit far from those two in the layout.
            convData.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            convData.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                convData.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            convData.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            // The lambda closed-loop temperature and gains use tenths, so a gain of 2.5 is sent as
            // 25. The cut target uses thousandths.
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // The multiplier is reset to 1 before each bank, so a scale chosen for bank A never
            // carries over to bank B.
            auxMulti = 1;
            // The decimal-places setting picks the multiplier: 2 gives 100, 1 gives 10, and any
            // other value leaves 1. The flow is thus stored with that many decimal places.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) auxMulti = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) auxMulti = 10;
            // Here the scale multiplies instead of dividing by a step. A flow of 12.5 with one
            // decimal gives 125. With zero decimals 12.5 stays 12.5 and rounds to the even 12.
            // With two decimals, a flow of 400 becomes 40000 and throws.
            convData.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * auxMulti));
            auxMulti = 1;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) auxMulti = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) auxMulti = 10;
            // Bank B uses its own decimal setting, so the two flows can be sent at different
            // scales in the same block.
            convData.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * auxMulti));
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            convData.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            convData.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                convData.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            convData.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor is unsigned like the wheel type, so a negative value throws while the
            // sensor value after it is signed.
            convData.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            convData.Add(ProNitroFlags_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The injection delays and then the ignition delays of the ProNitro stages are written
            // back to back, each in hundredths. Their combined length sets where
            // IdlePositionReferenceHot lands.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                convData.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                convData.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // Ajuste.Config.AuxOutFlags2 already chose the flow scaling above. Its own buffer is
            // appended only at this position.
            convData.Add(AuxOutFlags2_GetBuffer());
            convData.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            convData.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            convData.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            convData.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            convData.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            convData.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                convData.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            // CamSyncPosition is in tenths, so 90.5 is sent as 905. The wheelie heights and yaw
            // rates also use tenths, and the ramps use hundredths.
            convData.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            convData.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            convData.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            // The limiter ranges are whole numbers written without a step, and the two-step lock
            // time in between uses tenths.
            convData.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            convData.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
	    	convData.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
			convData.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
			convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
	    	convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
			convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
			convData.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
			convData.Add(InjLambdaSensorsFlags_GetBuffer());
			convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
			convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
			convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

	    	// In the wastegate group, targets, pressures and PID gains are in thousandths, so none
	    	// may exceed 32.767. TPS values are in tenths, the off delay is in hundredths, and the
	    	// output frequency is unscaled.
	    	convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
			// The wastegate flag group sits inside the wastegate fields, between the CO2 bottle
			// pressure and the maximum MAP pressures.
			convData.Add(WstgtFlags_GetBuffer());
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

	    	convData.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
			// The three GearCtrl arrays are written one after another, not interleaved per gear.
			// With two entries each, the order is duration 0, duration 1, ignition 0, ignition 1,
			// level 0, level 1. Only ignition is scaled, in tenths.
			for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
				convData.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
			for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
				convData.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
			for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
				convData.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
			convData.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
			convData.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
			convData.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
			// The third auxiliary-output flag group precedes the launch delay, which is in
			// thousandths, and the transbrake pulse settings.
			convData.Add(AuxOutFlags3_GetBuffer());
			convData.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
			convData.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

			// Mapa de 'flag', mais simples assim.
			BitArray bits16Array;
			// bits16Array and bytes are reused for both 16-bit masks below. Each use assigns fresh
			// instances, so no bit from the first mask leaks into the second.
			byte[] bytes;

			// Tratamento SPECIAL 16bits at first.
			bits16Array = new BitArray(16, false);												// 16bits na queue para o MAP.
			// Element i of ProNitro_Stages_EN sets bit i, and bits past the end of the array stay
			// false. An array longer than 16 makes BitArray.Set throw ArgumentOutOfRangeException.
			for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
				bits16Array.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);		// set Map.
			bytes = new byte[2];																// 16bits resultantes.
			// CopyTo packs bit 0 into the least significant bit of bytes[0], and bits 8..15 into
			// bytes[1].
			bits16Array.CopyTo(bytes, 0);
			// Reversing emits the high byte first. With elements 0 and 9 true, bytes holds 0x01,
			// 0x02 and the block receives 0x02 0x01. Read as a big-endian word that is 0x0201,
			// with bit i set for each enabled element i.
			convData.Add(bytes.Reverse().ToArray());
			// - o Reverse (BE/LE)

			convData.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
			// The PWM map minimum and the fast wastegate targets are in thousandths, so 1.2 is
			// sent as 1200.
			convData.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
			// One fast target is written per entry of WSTGT_Target_Fast_Gear, so this array's
			// length also shifts every later field.
			for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
				convData.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
			convData.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
			convData.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
			convData.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
			convData.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
			convData.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
			// Tratamento SPECIAL 16bits at first.
			bits16Array = new BitArray(16, false);													// 16bits na queue para o MAP.
			// Adjust_Changer_EN is packed exactly like the ProNitro mask: bit i per element, at
			// most 16 elements, high byte emitted first.
			for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
				bits16Array.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);			// set Map.
			bytes = new byte[2];																	// 16bits resultantes.
			// A fresh two-byte array receives the packed bits, so exactly two bytes are appended
			// for this mask regardless of how many elements are enabled.
			bits16Array.CopyTo(bytes, 0);
			convData.Add(bytes.Reverse().ToArray());
			// - o Reverse (BE/LE)

			for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
				convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
			// The power-reduction arrays follow the GearCtrl pattern: durations, then ignition in
			// tenths, then cut levels, each array written in full.
			for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
				convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
			for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
				convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
			// GearDetect_Delay entries are unscaled, one per element.
			for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
				convData.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
			convData.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
			convData.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
			convData.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
			convData.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
			// The MAP filter Q factor is in hundredths, so 0.71 is sent as 71, while the cutoff
			// frequency and sample count are whole numbers.
			convData.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
			convData.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
			convData.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
			convData.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
			// The fourth auxiliary-output flag group comes before the lambda fast-protection time
			// and the wheel-lock speed, which is in hundredths.
			convData.Add(AuxOutFlags4_GetBuffer());
			convData.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
			convData.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
			// The traction-control flag group precedes its scalar settings. Slip and the lock
			// times use tenths, and the RPM and speed limits are unscaled.
			convData.Add(TractionCtrlFlags_GetBuffer());
			convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
			convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min/ 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
			convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
			convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
			// Unlike the other array loops, this one is bounded by a constant, not by the array's
			// Length. Exactly that many levels are always written, in thousandths. The array must
			// hold at least that many elements or indexing throws IndexOutOfRangeException.
			for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
				convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
			convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
			convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
			convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
			convData.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // Generic outputs 1 to 8 go through the same helper in numeric order. The byte length
            // the helper returns for each one is part of the layout.
            convData.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            convData.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            convData.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            convData.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            convData.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            convData.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            convData.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            convData.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            convData.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The traction-control PID gains are in thousandths, so any gain above 32.767 throws
            // OverflowException.
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            convData.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            convData.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            convData.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
			convData.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
			convData.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
			convData.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
			// The eight mechanical fuel stages are serialized in order 1 to 8 by one helper, right
			// after the four flow constants.
			convData.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
			convData.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
			convData.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
			convData.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
			convData.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
			convData.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
			convData.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
			convData.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            convData.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            convData.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            // The launch block time is in hundredths, so 0.75 is sent as 75.
            convData.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // The VVTI order is intake 1, exhaust 1, intake 2, exhaust 2. The cam sensors at the
            // end repeat that order.
            convData.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            convData.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            convData.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            convData.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            convData.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            convData.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            convData.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            convData.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync teeth table helper is followed by the tooth tolerance in tenths.
            convData.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            convData.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // The four cam sensor structures close the block, in the same intake and exhaust order
            // as the VVTI entries.
            convData.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            convData.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            convData.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            convData.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));
            // No header, length prefix or checksum is added here. The returned buffer is only the
            // concatenated fields.
            return convData;
        }

	}
}
