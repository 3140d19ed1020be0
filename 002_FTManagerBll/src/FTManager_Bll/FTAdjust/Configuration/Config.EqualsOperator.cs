/*
 * Gives the partial Config class a value-based == operator, so two separate configuration objects
 * count as equal when their contents match rather than only when they are the same instance. The
 * comparison first handles the reference cases: the same instance, or a null on either side. It
 * then works through one long else-if chain over the members. Table-like members go through
 * Extensions.ItemsEqual from the Util namespace, and every other member uses its own type's !=
 * operator. The operator is static and keeps no state between calls.
 */
using System;
using System.IO.Ports;
using System.Xml.Serialization;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Configuration
{
    public partial class Config
    {
        /// <summary>
        /// Decides whether two configuration sets hold the same values by checking each calibration
        /// value, flag and table in a fixed order and returning false at the first one that
        /// differs. The tool uses this to notice unsaved or pending changes. Any member added to
        /// the class must also get a check here; otherwise a change to that member alone leaves the
        /// two sets comparing equal and the change goes unnoticed. Each check uses whatever !=
        /// means for that member's type, except the arrays, which are compared item by item. If a
        /// floating-point member holds NaN, two separate objects always compare unequal, because
        /// NaN != NaN is true. The order of the checks changes only how soon a
        /// mismatch is found, not the result.
        /// </summary>
        public static bool operator ==(Config objeto1, Config objeto2)
        {
            // Casting both sides to object makes these two checks compare references instead of
            // calling this operator again, which would recurse without end. In the first check,
            // two nulls give true, and so does the same instance passed twice, without reading any
            // member. In the second check, one null against a real object gives false before any
            // member is read, so the member checks below never dereference a null. For example,
            // with a = null and b = new Config(), the first check is false, the second is true,
            // and the result is false.
            if ((object)objeto1 == (object)objeto2)
                return true;
            else if ((object)objeto1 == null || (object)objeto2 == null)
                return false;
            else
                    if (objeto1.EngineFlags != objeto2.EngineFlags)
                return false;
            else
                    if (objeto1.InjAngleTable != objeto2.InjAngleTable)
                return false;
            else
                    if (objeto1.RotaryTimeSplit != objeto2.RotaryTimeSplit)
                return false;
            else
                    if (objeto1.HardCutRPM != objeto2.HardCutRPM)
                return false;
            else
                    if (objeto1.IgnAngleTable != objeto2.IgnAngleTable)
                return false;
            else
                    if (objeto1.NoCilindros != objeto2.NoCilindros)
                return false;
            else
                    if (objeto1.WheelType != objeto2.WheelType)
                return false;
            else
                    if (objeto1.WheelTeeth != objeto2.WheelTeeth)
                return false;
            else
                    if (objeto1.GapTeeth != objeto2.GapTeeth)
                return false;
            else
                    if (objeto1.AdditionalToothAngle != objeto2.AdditionalToothAngle)
                return false;
            else
                    if (objeto1.GapThreshold != objeto2.GapThreshold)
                return false;
            else
                    if (objeto1.TeethOneAlignment != objeto2.TeethOneAlignment)
                return false;
            else
                    if (objeto1.EditionModeFlags != objeto2.EditionModeFlags)
                return false;
            else
                    if (objeto1.MaxPress != objeto2.MaxPress)
                return false;
            else
                    if (objeto1.MaxRPM != objeto2.MaxRPM)
                return false;
            else
                    if (objeto1.StartRPM != objeto2.StartRPM)
                return false;
            else
                    if (objeto1.TwoStepCutRPM != objeto2.TwoStepCutRPM)
                return false;
            else
                    if (objeto1.TwoStepTPSRetard != objeto2.TwoStepTPSRetard)
                return false;
            else
                    if (objeto1.TwoStepIgnDeg != objeto2.TwoStepIgnDeg)
                return false;
            else
                    if (objeto1.TwoStepEnrich != objeto2.TwoStepEnrich)
                return false;
            else
                    if (objeto1.LaunchControlFlags != objeto2.LaunchControlFlags)
                return false;
            else
                    if (objeto1.WheelGapTable != objeto2.WheelGapTable)
                return false;
            else
                    if (objeto1.BankAOutNum != objeto2.BankAOutNum)
                return false;
            else
                    if (objeto1.BankBOutNum != objeto2.BankBOutNum)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.FiringOrder, objeto2.FiringOrder))
                return false;
            else
                    if (objeto1.ThrottleEtcFlags != objeto2.ThrottleEtcFlags)
                return false;
            else
                    if (objeto1.ETC_1_KP != objeto2.ETC_1_KP)
                return false;
            else
                    if (objeto1.ETC_1_KI != objeto2.ETC_1_KI)
                return false;
            else
                    if (objeto1.ETC_1_KD != objeto2.ETC_1_KD)
                return false;
            else
                    if (objeto1.ETC_Code != objeto2.ETC_Code)
                return false;
            else
                    if (objeto1.ETC_2_KP != objeto2.ETC_2_KP)
                return false;
            else
                    if (objeto1.ETC_2_KI != objeto2.ETC_2_KI)
                return false;
            else
                    if (objeto1.ETC_2_KD != objeto2.ETC_2_KD)
                return false;
            else
                    if (objeto1.ETC_MaxTpsOpen != objeto2.ETC_MaxTpsOpen)
                return false;
            else
                    if (objeto1.Borb1AMax != objeto2.Borb1AMax)
                return false;
            else
                    if (objeto1.Borb1AMin != objeto2.Borb1AMin)
                return false;
            else
                    if (objeto1.Borb1BMax != objeto2.Borb1BMax)
                return false;
            else
                    if (objeto1.Borb1BMin != objeto2.Borb1BMin)
                return false;
            else
                    if (objeto1.Borb2AMax != objeto2.Borb2AMax)
                return false;
            else
                    if (objeto1.Borb2AMin != objeto2.Borb2AMin)
                return false;
            else
                    if (objeto1.Borb2BMax != objeto2.Borb2BMax)
                return false;
            else
                    if (objeto1.Borb2BMin != objeto2.Borb2BMin)
                return false;
            else
                    if (objeto1.PedalAMax != objeto2.PedalAMax)
                return false;
            else
                    if (objeto1.PedalAMin != objeto2.PedalAMin)
                return false;
            else
                    if (objeto1.PedalBMax != objeto2.PedalBMax)
                return false;
            else
                    if (objeto1.PedalBMin != objeto2.PedalBMin)
                return false;
            else
                    if (objeto1.IdleFlags != objeto2.IdleFlags)
                return false;
            else
                    if (objeto1.MaxStep != objeto2.MaxStep)
                return false;
            else
                    if (objeto1.IdlePWMFrequency != objeto2.IdlePWMFrequency)
                return false;
            else
                    if (objeto1.IdleReactionLevel != objeto2.IdleReactionLevel)
                return false;
            else
                    if (objeto1.IdleIgnMax != objeto2.IdleIgnMax)
                return false;
            else
                    if (objeto1.IdleIgnMin != objeto2.IdleIgnMin)
                return false;
            else
                    if (objeto1.FastInjDeltaMaxTps_0 != objeto2.FastInjDeltaMaxTps_0)
                return false;
            else
                    if (objeto1.FastInjDeltaMaxTps_50 != objeto2.FastInjDeltaMaxTps_50)
                return false;
            else
                    if (objeto1.FastInjColdPercent != objeto2.FastInjColdPercent)
                return false;
            else
                    if (objeto1.StartUpIgnition != objeto2.StartUpIgnition)
                return false;
            else
                    if (objeto1.StartUpInjectionTpsMax != objeto2.StartUpInjectionTpsMax)
                return false;
            else
                    if (objeto1.InjDeadTime_A != objeto2.InjDeadTime_A)
                return false;
            else
                    if (objeto1.InjDeadTime_B != objeto2.InjDeadTime_B)
                return false;
            else
                    if (objeto1.AuxOutFlags != objeto2.AuxOutFlags)
                return false;
            else
                    if (objeto1.EletroHiTemp_1 != objeto2.EletroHiTemp_1)
                return false;
            else
                    if (objeto1.EletroLoTemp_1 != objeto2.EletroLoTemp_1)
                return false;
            else
                    if (objeto1.EletroFuelComp_1 != objeto2.EletroFuelComp_1)
                return false;
            else
                    if (objeto1.EletroHiTemp_2 != objeto2.EletroHiTemp_2)
                return false;
            else
                    if (objeto1.EletroLoTemp_2 != objeto2.EletroLoTemp_2)
                return false;
            else
                    if (objeto1.EletroFuelComp_2 != objeto2.EletroFuelComp_2)
                return false;
            else
                    if (objeto1.GearChangeOutRPM != objeto2.GearChangeOutRPM)
                return false;
            else
                    if (objeto1.MapOutputHi != objeto2.MapOutputHi)
                return false;
            else
                    if (objeto1.MapOutputLo != objeto2.MapOutputLo)
                return false;
            else
                    if (objeto1.WheelBias != objeto2.WheelBias)
                return false;
            else
                    if (objeto1.WheelPeak != objeto2.WheelPeak)
                return false;
            else
                    if (objeto1.CamBias != objeto2.CamBias)
                return false;
            else
                    if (objeto1.CamPeak != objeto2.CamPeak)
                return false;
            else
                    if (objeto1.InjCylTrim_LoMap != objeto2.InjCylTrim_LoMap)
                return false;
            else
                    if (objeto1.InjCylTrim_HiMap != objeto2.InjCylTrim_HiMap)
                return false;
            else
                    if (objeto1.AC_DeligarAcimaDe_TPS != objeto2.AC_DeligarAcimaDe_TPS)
                return false;
            else
                    if (objeto1.AC_DeligarAbaixoDe_RPM != objeto2.AC_DeligarAbaixoDe_RPM)
                return false;
            else
                    if (objeto1.AC_DeligarAcimaDe_RPM != objeto2.AC_DeligarAcimaDe_RPM)
                return false;
            else
                    if (objeto1.AC_Enrich != objeto2.AC_Enrich)
                return false;
            else
                    if (objeto1.AC_Delay != objeto2.AC_Delay)
                return false;
            else
                    if (objeto1.VTEC_AcionarAbaixoDe_RPM != objeto2.VTEC_AcionarAbaixoDe_RPM)
                return false;
            else
                    if (objeto1.VTEC_AcionarAcimaDe_RPM != objeto2.VTEC_AcionarAcimaDe_RPM)
                return false;
            else
                    if (objeto1.Boost_TpsOut_0 != objeto2.Boost_TpsOut_0)
                return false;
            else
                    if (objeto1.Boost_TpsOut_100 != objeto2.Boost_TpsOut_100)
                return false;
            else
                    if (objeto1.Boost_PWM != objeto2.Boost_PWM)
                return false;
            else
                    if (objeto1.TwoStepCutLag_RPM != objeto2.TwoStepCutLag_RPM)
                return false;
            else
                    if (objeto1.CutOff_RPM != objeto2.CutOff_RPM)
                return false;
            else
                    if (objeto1.CutOff_Delay != objeto2.CutOff_Delay)
                return false;
            else
                    if (objeto1.Nitro_TpsOut_0 != objeto2.Nitro_TpsOut_0)
                return false;
            else
                    if (objeto1.Nitro_TpsOut_100 != objeto2.Nitro_TpsOut_100)
                return false;
            else
                    if (objeto1.Nitro_PWM != objeto2.Nitro_PWM)
                return false;
            else
                    if (objeto1.Nitro_TempMin != objeto2.Nitro_TempMin)
                return false;
            else
                    if (objeto1.Burnout_CutRPM != objeto2.Burnout_CutRPM)
                return false;
            else
                    if (objeto1.Burnout_LimitRPM != objeto2.Burnout_LimitRPM)
                return false;
            else
                    if (objeto1.Burnout_IgnDeg != objeto2.Burnout_IgnDeg)
                return false;
            else
                    if (objeto1.Burnout_Enrich != objeto2.Burnout_Enrich)
                return false;
            else
                    if (objeto1.Burnout_DisableRPM != objeto2.Burnout_DisableRPM)
                return false;
            else
                    if (objeto1.SecureRPMLimit != objeto2.SecureRPMLimit)
                return false;
            else
                    if (objeto1.BOOST_IncreaseButtonValue != objeto2.BOOST_IncreaseButtonValue)
                return false;
            else
                    if (objeto1.AlertasFlags != objeto2.AlertasFlags)
                return false;
            else
                    if (objeto1.IdlePositionReference != objeto2.IdlePositionReference)
                return false;
            else
                    if (objeto1.IdleLoadPosComp != objeto2.IdleLoadPosComp)
                return false;
            else
                    if (objeto1.IdleLoadRPMComp != objeto2.IdleLoadRPMComp)
                return false;
            else
                    if (objeto1.IdleLoadAdvanceComp != objeto2.IdleLoadAdvanceComp)
                return false;
            else
                    if (objeto1.IdlePID_KP != objeto2.IdlePID_KP)
                return false;
            else
                    if (objeto1.IdlePID_KI != objeto2.IdlePID_KI)
                return false;
            else
                    if (objeto1.IdlePID_KD != objeto2.IdlePID_KD)
                return false;
            else
                    if (objeto1.IdleTargetAproachRate != objeto2.IdleTargetAproachRate)
                return false;
            else
                    if (objeto1.IdleRPMDeadBand != objeto2.IdleRPMDeadBand)
                return false;
            else
                    if (objeto1.IdleMaxDeltaTargetRpm != objeto2.IdleMaxDeltaTargetRpm)
                return false;
            else
                    if (objeto1.IdleBoundaryCtrlRpm != objeto2.IdleBoundaryCtrlRpm)
                return false;
            else
                    if (objeto1.AuxOutIdleStartUp != objeto2.AuxOutIdleStartUp)
                return false;
            else
                    if (objeto1.AuxOutIdleTemp != objeto2.AuxOutIdleTemp)
                return false;
            else
                    if (objeto1.AuxOutIdleRPM != objeto2.AuxOutIdleRPM)
                return false;
            else
                    if (objeto1.AuxOutIdleRPMRetry != objeto2.AuxOutIdleRPMRetry)
                return false;
            else
                    if (objeto1.AuxOutIdleEnrich != objeto2.AuxOutIdleEnrich)
                return false;
            else
                    if (objeto1.IdleControlSpeed != objeto2.IdleControlSpeed)
                return false;
            else
                    if (objeto1.IdleEletro1LoadComp != objeto2.IdleEletro1LoadComp)
                return false;
            else
                    if (objeto1.IdleEletro2LoadComp != objeto2.IdleEletro2LoadComp)
                return false;
            else
                    if (objeto1.IgnSystemDelay != objeto2.IgnSystemDelay)
                return false;
            else
                    if (objeto1.WheelFlags != objeto2.WheelFlags)
                return false;
            else
                    if (objeto1.WheelFrontTeeths != objeto2.WheelFrontTeeths)
                return false;
            else
                    if (objeto1.WheelFrontWidth != objeto2.WheelFrontWidth)
                return false;
            else
                    if (objeto1.WheelFrontHeight != objeto2.WheelFrontHeight)
                return false;
            else
                    if (objeto1.WheelFrontRim != objeto2.WheelFrontRim)
                return false;
            else
                    if (objeto1.WheelFrontSlickHeight != objeto2.WheelFrontSlickHeight)
                return false;
            else
                    if (objeto1.WheelRearTeeths != objeto2.WheelRearTeeths)
                return false;
            else
                    if (objeto1.WheelRearWidth != objeto2.WheelRearWidth)
                return false;
            else
                    if (objeto1.WheelRearHeight != objeto2.WheelRearHeight)
                return false;
            else
                    if (objeto1.WheelRearRim != objeto2.WheelRearRim)
                return false;
            else
                    if (objeto1.WheelRearSlickHeight != objeto2.WheelRearSlickHeight)
                return false;
            else
                    if (objeto1.DriveShaftTeeths != objeto2.DriveShaftTeeths)
                return false;
            else
                    if (objeto1.Boost1BladeQtde != objeto2.Boost1BladeQtde)
                return false;
            else
                    if (objeto1.Boost1RPMDivider != objeto2.Boost1RPMDivider)
                return false;
            else
                    if (objeto1.Boost2BladeQtde != objeto2.Boost2BladeQtde)
                return false;
            else
                    if (objeto1.Boost2RPMDivider != objeto2.Boost2RPMDivider)
                return false;
            else
                    if (objeto1.DriveShaftRatio != objeto2.DriveShaftRatio)
                return false;
            else
                    if (objeto1.DriveShaftWheelWidth != objeto2.DriveShaftWheelWidth)
                return false;
            else
                    if (objeto1.DriveShaftWheelHeight != objeto2.DriveShaftWheelHeight)
                return false;
            else
                    if (objeto1.DriveShaftWheelRim != objeto2.DriveShaftWheelRim)
                return false;
            else
                    if (objeto1.DriveShaftWheelSlickHeight != objeto2.DriveShaftWheelSlickHeight)
                return false;
            else
                    if (objeto1.InputShaftTeeths != objeto2.InputShaftTeeths)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearRPMDrop, objeto2.GearRPMDrop))
                return false;
            else
                    if (objeto1.GearChangeDelay != objeto2.GearChangeDelay)
                return false;
            else
                    if (objeto1.GearLaunchDelay != objeto2.GearLaunchDelay)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearSpeedRatio, objeto2.GearSpeedRatio))
                return false;
            else
                    if (objeto1.GearChangeRetardTPS != objeto2.GearChangeRetardTPS)
                return false;
            else
                    if (objeto1.IgnMaxTiming != objeto2.IgnMaxTiming)
                return false;
            else
                    if (objeto1.IgnMinTiming != objeto2.IgnMinTiming)
                return false;
            else
                    if (objeto1.GearRamps != objeto2.GearRamps)
                return false;
            else
                    if (objeto1.ThreeStepStartPress != objeto2.ThreeStepStartPress)
                return false;
            else
                    if (objeto1.ThreeStepCutRPM != objeto2.ThreeStepCutRPM)
                return false;
            else
                    if (objeto1.GearQtde != objeto2.GearQtde)
                return false;
            else
                    if (objeto1.ThreeStepCutLag_RPM != objeto2.ThreeStepCutLag_RPM)
                return false;
            else
                    if (objeto1.ThreeStepTPSRetard != objeto2.ThreeStepTPSRetard)
                return false;
            else
                    if (objeto1.ThreeStepIgnDeg != objeto2.ThreeStepIgnDeg)
                return false;
            else
                    if (objeto1.ThreeStepEnrich != objeto2.ThreeStepEnrich)
                return false;
            else
                    if (objeto1.TwoStepStartVelocity != objeto2.TwoStepStartVelocity)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearAnalogLevels, objeto2.GearAnalogLevels))
                return false;
            else
                    if (objeto1.WheelPeakLo != objeto2.WheelPeakLo)
                return false;
            else
                    if (objeto1.CamPeakLo != objeto2.CamPeakLo)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.ShiftAlertOutRpmGear, objeto2.ShiftAlertOutRpmGear))
                return false;
            else
                    if (objeto1.ShiftAlertOutFirstGearTime != objeto2.ShiftAlertOutFirstGearTime)
                return false;
            else
                    if (objeto1.ProNitro_Stages != objeto2.ProNitro_Stages)
                return false;
            else
                    if (objeto1.LambdaClosedLoop_Temp != objeto2.LambdaClosedLoop_Temp)
                return false;
            else
                    if (objeto1.LambdaClosedLoop_KP != objeto2.LambdaClosedLoop_KP)
                return false;
            else
                    if (objeto1.LambdaClosedLoop_KI != objeto2.LambdaClosedLoop_KI)
                return false;
            else
                    if (objeto1.LambdaClosedLoop_KD != objeto2.LambdaClosedLoop_KD)
                return false;
            else
                    if (objeto1.LambdaClosedLoop_CutTarget != objeto2.LambdaClosedLoop_CutTarget)
                return false;
            else
                    if (objeto1.InjBankA_TotalFlow != objeto2.InjBankA_TotalFlow)
                return false;
            else
                    if (objeto1.InjBankB_TotalFlow != objeto2.InjBankB_TotalFlow)
                return false;
            else
                    if (objeto1.LambdaClosedLoop_LoopTime != objeto2.LambdaClosedLoop_LoopTime)
                return false;
            else
                    if (objeto1.LambdaClosedLoop_RpmInf != objeto2.LambdaClosedLoop_RpmInf)
                return false;
            else
                    if (objeto1.LambdaClosedLoop_RpmSup != objeto2.LambdaClosedLoop_RpmSup)
                return false;
            else
                    if (objeto1.FuelType != objeto2.FuelType)
                return false;
            else
                    if (objeto1.ShiftAlertRPM != objeto2.ShiftAlertRPM)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.ShiftAlertRpmGear, objeto2.ShiftAlertRpmGear))
                return false;
            else
                    if (objeto1.LambdaClosedLoop_RangeDivider != objeto2.LambdaClosedLoop_RangeDivider)
                return false;
            else
                    if (objeto1.LambdaClosedLoop_TpsIdleTarget != objeto2.LambdaClosedLoop_TpsIdleTarget)
                return false;
            else
                    if (objeto1.TwoStepSensor != objeto2.TwoStepSensor)
                return false;
            else
                    if (objeto1.TwoStepSensorValue != objeto2.TwoStepSensorValue)
                return false;
            else
                    if (objeto1.ProNitroFlags != objeto2.ProNitroFlags)
                return false;
            else
                    if (objeto1.ProNitroTpsOnAbove != objeto2.ProNitroTpsOnAbove)
                return false;
            else
                    if (objeto1.ProNitroTpsOffBelow != objeto2.ProNitroTpsOffBelow)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.ProNitroInjStagesDelay, objeto2.ProNitroInjStagesDelay))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.ProNitroIgnStagesDelay, objeto2.ProNitroIgnStagesDelay))
                return false;
            else
                    if (objeto1.IdlePositionReferenceHot != objeto2.IdlePositionReferenceHot)
                return false;
            else
                    if (objeto1.AuxOutFlags2 != objeto2.AuxOutFlags2)
                return false;
            else
                    if (objeto1.GearRpmDropTimeout != objeto2.GearRpmDropTimeout)
                return false;
            else
                    if (objeto1.TimeBasedOutput_Time != objeto2.TimeBasedOutput_Time)
                return false;
            else
                    if (objeto1.TimeBasedOutput_Pulse != objeto2.TimeBasedOutput_Pulse)
                return false;
            else
                    if (objeto1.TimeBasedOutput_RPM != objeto2.TimeBasedOutput_RPM)
                return false;
            else
                    if (objeto1.TimeBasedOutput_TPS != objeto2.TimeBasedOutput_TPS)
                return false;
            else
                    if (objeto1.TimeBasedOutput_DriveShaft != objeto2.TimeBasedOutput_DriveShaft)
                return false;
            else
                    if (objeto1.TimeBasedOutput_Speed != objeto2.TimeBasedOutput_Speed)
                return false;
            else
                    if (objeto1.MapOutput_RPM != objeto2.MapOutput_RPM)
                return false;
            else
                    if (objeto1.MapOutput_TPS != objeto2.MapOutput_TPS)
                return false;
            else
                    if (objeto1.Nitro2StepPWM != objeto2.Nitro2StepPWM)
                return false;
            else
                    if (objeto1.Boost2StepPWM != objeto2.Boost2StepPWM)
                return false;
            else
                    if (objeto1.GearChangeTpsEnrich != objeto2.GearChangeTpsEnrich)
                return false;
            else
                    if (objeto1.Nitro2StepEnrich != objeto2.Nitro2StepEnrich)
                return false;
            else
                    if (objeto1.Nitro2StepRetard != objeto2.Nitro2StepRetard)
                return false;
            else
                    if (objeto1.NitroRpmMin != objeto2.NitroRpmMin)
                return false;
            else
                    if (objeto1.NitroRpmMax != objeto2.NitroRpmMax)
                return false;
            else
                    if (objeto1.NitroRetRampTime != objeto2.NitroRetRampTime)
                return false;
            else
                    if (objeto1.GearChangeOut_Time != objeto2.GearChangeOut_Time)
                return false;
            else
                    if (objeto1.GearChangeOut_Pulse != objeto2.GearChangeOut_Pulse)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.ProNitroReturnDelay, objeto2.ProNitroReturnDelay))
                return false;
            else
                    if (objeto1.CamSyncPosition != objeto2.CamSyncPosition)
                return false;
            else
                    if (objeto1.WheelieRetardStageHeight != objeto2.WheelieRetardStageHeight)
                return false;
            else
                    if (objeto1.WheelieRetardStageYawrate != objeto2.WheelieRetardStageYawrate)
                return false;
            else
                    if (objeto1.WheelieRetardStageRetard != objeto2.WheelieRetardStageRetard)
                return false;
            else
                    if (objeto1.WheelieRetardStageRetRamp != objeto2.WheelieRetardStageRetRamp)
                return false;
            else
                    if (objeto1.WheelieCutStageHeight != objeto2.WheelieCutStageHeight)
                return false;
            else
                    if (objeto1.WheelieCutStageYawrate != objeto2.WheelieCutStageYawrate)
                return false;
            else
                    if (objeto1.WheelieCutStageDuration != objeto2.WheelieCutStageDuration)
                return false;
            else
                    if (objeto1.NitroInjOffDelay != objeto2.NitroInjOffDelay)
                return false;
            else
                    if (objeto1.NitroInjOffRamp != objeto2.NitroInjOffRamp)
                return false;
            else
                    if (objeto1.NitroIgnOffDelay != objeto2.NitroIgnOffDelay)
                return false;
            else
                    if (objeto1.NitroIgnOffRamp != objeto2.NitroIgnOffRamp)
                return false;
            else
                    if (objeto1.IgnitionMaxCutLevel != objeto2.IgnitionMaxCutLevel)
                return false;
            else
                    if (objeto1.IgnitionMaxCutRange != objeto2.IgnitionMaxCutRange)
                return false;
            else
                    if (objeto1.NitroInjStartDelay != objeto2.NitroInjStartDelay)
                return false;
            else
                    if (objeto1.NitroIgnStartDelay != objeto2.NitroIgnStartDelay)
                return false;
            else
                    if (objeto1.CrankShaftRevLimiterRpmRange != objeto2.CrankShaftRevLimiterRpmRange)
                return false;
            else
                    if (objeto1.DriveShaftRevLimiterRpmRange != objeto2.DriveShaftRevLimiterRpmRange)
                return false;
            else
                    if (objeto1.DriveShaftSpdLimiterSpdRange != objeto2.DriveShaftSpdLimiterSpdRange)
                return false;
            else
                    if (objeto1.CrankShaftRevRetardRpmRange != objeto2.CrankShaftRevRetardRpmRange)
                return false;
            else
                    if (objeto1.TwoStepLockTime != objeto2.TwoStepLockTime)
                return false;
            else
                    if (objeto1.TwoStepLockRpmMin != objeto2.TwoStepLockRpmMin)
                return false;
            else
                    if (objeto1.TwoStepMaxCutLevel != objeto2.TwoStepMaxCutLevel)
                return false;
            else
                    if (objeto1.TwoStepMaxCutRange != objeto2.TwoStepMaxCutRange)
                return false;
            else
                    if (objeto1.InjLambdaSensorsFlags != objeto2.InjLambdaSensorsFlags)
                return false;
            else
                    if (objeto1.GearChangeOut_PowerRed_Delay != objeto2.GearChangeOut_PowerRed_Delay)
                return false;
            else
                    if (objeto1.GearChangeOut_PowerRed_Duration != objeto2.GearChangeOut_PowerRed_Duration)
                return false;
            else
                    if (objeto1.GearChangeOut_PowerRed_Timing != objeto2.GearChangeOut_PowerRed_Timing)
                return false;
            else
                    if (objeto1.GearChangeOut_PowerRed_CutLevel != objeto2.GearChangeOut_PowerRed_CutLevel)
                return false;
            else
                    if (objeto1.Wstgt_Target_Single != objeto2.Wstgt_Target_Single)
                return false;
            else
                    if (objeto1.Wstgt_MinTPS_Value != objeto2.Wstgt_MinTPS_Value)
                return false;
            else
                    if (objeto1.Wstgt_MinMAP_Value != objeto2.Wstgt_MinMAP_Value)
                return false;
            else
                    if (objeto1.Wstgt_Progout_MinTPS != objeto2.Wstgt_Progout_MinTPS)
                return false;
            else
                    if (objeto1.Wstgt_Progout_MaxTPS != objeto2.Wstgt_Progout_MaxTPS)
                return false;
            else
                    if (objeto1.Wstgt_Off_Delay != objeto2.Wstgt_Off_Delay)
                return false;
            else
                    if (objeto1.Wstgt_Target_Burnout != objeto2.Wstgt_Target_Burnout)
                return false;
            else
                    if (objeto1.Wstgt_Target_TwoStep != objeto2.Wstgt_Target_TwoStep)
                return false;
            else
                    if (objeto1.Wstgt_Target_ThreeStep != objeto2.Wstgt_Target_ThreeStep)
                return false;
            else
                    if (objeto1.Wstgt_Boostp_Increment != objeto2.Wstgt_Boostp_Increment)
                return false;
            else
                    if (objeto1.Wstgt_Output_Freq != objeto2.Wstgt_Output_Freq)
                return false;
            else
                    if (objeto1.Wstgt_P_Gain != objeto2.Wstgt_P_Gain)
                return false;
            else
                    if (objeto1.Wstgt_I_Gain != objeto2.Wstgt_I_Gain)
                return false;
            else
                    if (objeto1.Wstgt_D_Gain != objeto2.Wstgt_D_Gain)
                return false;
            else
                    if (objeto1.WstgtFlags != objeto2.WstgtFlags)
                return false;
            else
                    if (objeto1.Wstgt_Co2Bottle_Press != objeto2.Wstgt_Co2Bottle_Press)
                return false;
            else
                    if (objeto1.Wstgt_Max_MapPress != objeto2.Wstgt_Max_MapPress)
                return false;
            else
                    if (objeto1.Wstgt_Max_MapPress_TwoStep != objeto2.Wstgt_Max_MapPress_TwoStep)
                return false;
            else
                    if (objeto1.GearCtrl_MinTps_Val != objeto2.GearCtrl_MinTps_Val)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearCtrl_Cut_Duration, objeto2.GearCtrl_Cut_Duration))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearCtrl_Cut_Ign, objeto2.GearCtrl_Cut_Ign))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearCtrl_Cut_Level, objeto2.GearCtrl_Cut_Level))
                return false;
            else
                    if (objeto1.GearDetect_Stgage_Gain != objeto2.GearDetect_Stgage_Gain)
                return false;
            else
                    if (objeto1.GearDetect_Stgage_Lock_Time != objeto2.GearDetect_Stgage_Lock_Time)
                return false;
            else
                    if (objeto1.GearDetect_Stgage_Force_Forward != objeto2.GearDetect_Stgage_Force_Forward)
                return false;
            else
                    if (objeto1.GearDetect_Stgage_Force_Backwrd != objeto2.GearDetect_Stgage_Force_Backwrd)
                return false;
            else
                    if (objeto1.AuxOutFlags3 != objeto2.AuxOutFlags3)
                return false;
            else
                    if (objeto1.TwoStep_Lauch_Delay != objeto2.TwoStep_Lauch_Delay)
                return false;
            else
                    if (objeto1.TransbreakPulse_PWM != objeto2.TransbreakPulse_PWM)
                return false;
            else
                    if (objeto1.TransbreakPulse_FREQ != objeto2.TransbreakPulse_FREQ)
                return false;
            else
                    if (objeto1.ALERT_EGT_HI_VAL != objeto2.ALERT_EGT_HI_VAL)
                return false;
            else
                    if (objeto1.ALERT_EGT_LO_VAL != objeto2.ALERT_EGT_LO_VAL)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.ProNitro_Stages_EN, objeto2.ProNitro_Stages_EN))
                return false;
            else
                    if (objeto1.Accelerometer_Gain != objeto2.Accelerometer_Gain)
                return false;
            else
                    if (objeto1.GenPwmOut_MapMin_Val != objeto2.GenPwmOut_MapMin_Val)
                return false;
            else
                    if (objeto1.WSTGT_Target_Fast_Single != objeto2.WSTGT_Target_Fast_Single)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.WSTGT_Target_Fast_Gear, objeto2.WSTGT_Target_Fast_Gear))
                return false;
            else
                    if (objeto1.FuelPump_Pulse_Time != objeto2.FuelPump_Pulse_Time)
                return false;
            else
                    if (objeto1.RPMBasedOut_RPM_Value != objeto2.RPMBasedOut_RPM_Value)
                return false;
            else
                    if (objeto1.WSTGT_Target_PreLaunch != objeto2.WSTGT_Target_PreLaunch)
                return false;
            else
                    if (objeto1.Accel_Filter_Level != objeto2.Accel_Filter_Level)
                return false;
            else
                    if (objeto1.DiffCtrl_Speed_Max != objeto2.DiffCtrl_Speed_Max)
                return false;
            else
                    if (objeto1.LineLock_FREQ != objeto2.LineLock_FREQ)
                return false;
            else
                    if (objeto1.CamSync_Teeth_Window != objeto2.CamSync_Teeth_Window)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Adjust_Changer_EN, objeto2.Adjust_Changer_EN))
                return false;
            else
                    if (objeto1.AuxOutFlags4 != objeto2.AuxOutFlags4)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearChangeOut_PowerRed_Dur, objeto2.GearChangeOut_PowerRed_Dur))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearChangeOut_PowerRed_Ign, objeto2.GearChangeOut_PowerRed_Ign))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearChangeOut_PowerRed_Cut, objeto2.GearChangeOut_PowerRed_Cut))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearDetect_Delay, objeto2.GearDetect_Delay))
                return false;
            else
                    if (objeto1.PitLimit_Speed_Value != objeto2.PitLimit_Speed_Value)
                return false;
            else
                    if (objeto1.PitLimit_Cut_Value != objeto2.PitLimit_Cut_Value)
                return false;
            else
                    if (objeto1.PitLimit_Etc_Max != objeto2.PitLimit_Etc_Max)
                return false;
            else
                    if (objeto1.Map_Average_Samples != objeto2.Map_Average_Samples)
                return false;
            else
                    if (objeto1.Map_DigFilter_FC != objeto2.Map_DigFilter_FC)
                return false;
            else
                    if (objeto1.Map_DigFilter_QFactor != objeto2.Map_DigFilter_QFactor)
                return false;
            else
                    if (objeto1.Transbreak_Timeout_Value != objeto2.Transbreak_Timeout_Value)
                return false;
            else
                    if (objeto1.Transbreak_AddSafe_Attempts != objeto2.Transbreak_AddSafe_Attempts)
                return false;
            else
                    if (objeto1.Transbreak_AddSafe_PWM != objeto2.Transbreak_AddSafe_PWM)
                return false;
            else
                    if (objeto1.Eletro1_PWM_Freq != objeto2.Eletro1_PWM_Freq)
                return false;
            else
                    if (objeto1.Eletro1_PWM_Duty_AC != objeto2.Eletro1_PWM_Duty_AC)
                return false;
            else
                    if (objeto1.Inj_Lambda_FastProt_Time != objeto2.Inj_Lambda_FastProt_Time)
                return false;
            else
                    if (objeto1.Speed_Wheel_Lock != objeto2.Speed_Wheel_Lock)
                return false;
            else
                    if (objeto1.TractionCtrlFlags != objeto2.TractionCtrlFlags)
                return false;
            else
                    if (objeto1.TractionCtrl_RPM_Min != objeto2.TractionCtrl_RPM_Min)
                return false;
            else
                    if (objeto1.TractionCtrl_Slip_Min != objeto2.TractionCtrl_Slip_Min)
                return false;
            else
                    if (objeto1.TractionCtrl_Speed_Min != objeto2.TractionCtrl_Speed_Min)
                return false;
            else
                    if (objeto1.TractionCtrl_Speed_Max != objeto2.TractionCtrl_Speed_Max)
                return false;
            else
                    if (objeto1.TractionCtrl_GearChange_Lock != objeto2.TractionCtrl_GearChange_Lock)
                return false;
            else
                    if (objeto1.TractionCtrl_ValidLaunch_Lock != objeto2.TractionCtrl_ValidLaunch_Lock)
                return false;
            else
                    if (objeto1.TractionCtrl_Tables_Qtty != objeto2.TractionCtrl_Tables_Qtty)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.TractionCtrl_Analog_Levels, objeto2.TractionCtrl_Analog_Levels))
                return false;
            else
                    if (objeto1.TractionCtrl_Reaction_Level != objeto2.TractionCtrl_Reaction_Level)
                return false;
            else
                    if (objeto1.TractionCtrl_ActMax_Retard != objeto2.TractionCtrl_ActMax_Retard)
                return false;
            else
                    if (objeto1.TractionCtrl_ActMax_Cut != objeto2.TractionCtrl_ActMax_Cut)
                return false;
            else
                    if (objeto1.TractionCtrl_ActMax_ETC != objeto2.TractionCtrl_ActMax_ETC)
                return false;
            else
                    if (objeto1.TwoStep_Max_ETC != objeto2.TwoStep_Max_ETC)
                return false;
            else
                    if (objeto1.GenericOutput_1 != objeto2.GenericOutput_1)
                return false;
            else
                    if (objeto1.GenericOutput_2 != objeto2.GenericOutput_2)
                return false;
            else
                    if (objeto1.GenericOutput_3 != objeto2.GenericOutput_3)
                return false;
            else
                    if (objeto1.GenericOutput_4 != objeto2.GenericOutput_4)
                return false;
            else
                    if (objeto1.GenericOutput_5 != objeto2.GenericOutput_5)
                return false;
            else
                    if (objeto1.GenericOutput_6 != objeto2.GenericOutput_6)
                return false;
            else
                    if (objeto1.GenericOutput_7 != objeto2.GenericOutput_7)
                return false;
            else
                    if (objeto1.GenericOutput_8 != objeto2.GenericOutput_8)
                return false;
            else
                    if (objeto1.Idle_Start_Pos_Ref_Cold_ETC != objeto2.Idle_Start_Pos_Ref_Cold_ETC)
                return false;
            else
                    if (objeto1.Idle_Start_Pos_Ref_Hot_ETC != objeto2.Idle_Start_Pos_Ref_Hot_ETC)
                return false;
            else
                    if (objeto1.TractionCtrl_Cut_P != objeto2.TractionCtrl_Cut_P)
                return false;
            else
                    if (objeto1.TractionCtrl_Cut_I != objeto2.TractionCtrl_Cut_I)
                return false;
            else
                    if (objeto1.TractionCtrl_Cut_D != objeto2.TractionCtrl_Cut_D)
                return false;
            else
                    if (objeto1.TractionCtrl_Ret_P != objeto2.TractionCtrl_Ret_P)
                return false;
            else
                    if (objeto1.TractionCtrl_Ret_I != objeto2.TractionCtrl_Ret_I)
                return false;
            else
                    if (objeto1.TractionCtrl_Ret_D != objeto2.TractionCtrl_Ret_D)
                return false;
            else
                    if (objeto1.TractionCtrl_ETC_P != objeto2.TractionCtrl_ETC_P)
                return false;
            else
                    if (objeto1.TractionCtrl_ETC_I != objeto2.TractionCtrl_ETC_I)
                return false;
            else
                    if (objeto1.TractionCtrl_ETC_D != objeto2.TractionCtrl_ETC_D)
                return false;
            else
                    if (objeto1.TractionCtrl_PID_Loop_Time != objeto2.TractionCtrl_PID_Loop_Time)
                return false;
            else
                    if (objeto1.ThreeStep_LockTime != objeto2.ThreeStep_LockTime)
                return false;
            else
                    if (objeto1.ThreeStep_LockRPM_Min != objeto2.ThreeStep_LockRPM_Min)
                return false;
            else
                    if (objeto1.TwoStep_Ret_Level != objeto2.TwoStep_Ret_Level)
                return false;
            else
                    if (objeto1.TwoStep_Ret_Range != objeto2.TwoStep_Ret_Range)
                return false;
            else
                    if (objeto1.TwoStep_Ret_Limit != objeto2.TwoStep_Ret_Limit)
                return false;
            else
                    if (objeto1.GearDetect_Analog_Window != objeto2.GearDetect_Analog_Window)
                return false;
            else
                    if (objeto1.FlexFuel_Safe_Mixture != objeto2.FlexFuel_Safe_Mixture)
                return false;
            else
                    if (objeto1.Flow_Pump_A_K != objeto2.Flow_Pump_A_K)
                return false;
            else
                    if (objeto1.Flow_Pump_B_K != objeto2.Flow_Pump_B_K)
                return false;
            else
                    if (objeto1.Flow_Return_A_K != objeto2.Flow_Return_A_K)
                return false;
            else
                    if (objeto1.Flow_Return_B_K != objeto2.Flow_Return_B_K)
                return false;
            else
                    if (objeto1.MechFuelStage_1 != objeto2.MechFuelStage_1)
                return false;
            else
                    if (objeto1.MechFuelStage_2 != objeto2.MechFuelStage_2)
                return false;
            else
                    if (objeto1.MechFuelStage_3 != objeto2.MechFuelStage_3)
                return false;
            else
                    if (objeto1.MechFuelStage_4 != objeto2.MechFuelStage_4)
                return false;
            else
                    if (objeto1.MechFuelStage_5 != objeto2.MechFuelStage_5)
                return false;
            else
                    if (objeto1.MechFuelStage_6 != objeto2.MechFuelStage_6)
                return false;
            else
                    if (objeto1.MechFuelStage_7 != objeto2.MechFuelStage_7)
                return false;
            else
                    if (objeto1.MechFuelStage_8 != objeto2.MechFuelStage_8)
                return false;
            else
                    if (objeto1.InjFast_TPS_DeadZone != objeto2.InjFast_TPS_DeadZone)
                return false;
            else
                    if (objeto1.InjDecay_TPS_DeadZone != objeto2.InjDecay_TPS_DeadZone)
                return false;
            else
                    if (objeto1.GearChangeout_LastGear_Timeout != objeto2.GearChangeout_LastGear_Timeout)
                return false;
            else
                    if (objeto1.Nitro2_TpsOut_0 != objeto2.Nitro2_TpsOut_0)
                return false;
            else
                    if (objeto1.Nitro2_TpsOut_100 != objeto2.Nitro2_TpsOut_100)
                return false;
            else
                    if (objeto1.Nitro2_PWM != objeto2.Nitro2_PWM)
                return false;
            else
                    if (objeto1.Nitro2_Temp_Min != objeto2.Nitro2_Temp_Min)
                return false;
            else
                    if (objeto1.Nitro2_2stepPWM != objeto2.Nitro2_2stepPWM)
                return false;
            else
                    if (objeto1.Nitro2_2stepEnrich != objeto2.Nitro2_2stepEnrich)
                return false;
            else
                    if (objeto1.Nitro2_2stepRetard != objeto2.Nitro2_2stepRetard)
                return false;
            else
                    if (objeto1.Nitro2_RpmMin != objeto2.Nitro2_RpmMin)
                return false;
            else
                    if (objeto1.Nitro2_RpmMax != objeto2.Nitro2_RpmMax)
                return false;
            else
                    if (objeto1.Nitro2_RetRampTime != objeto2.Nitro2_RetRampTime)
                return false;
            else
                    if (objeto1.Nitro2_InjOffDelay != objeto2.Nitro2_InjOffDelay)
                return false;
            else
                    if (objeto1.Nitro2_InjOffRamp != objeto2.Nitro2_InjOffRamp)
                return false;
            else
                    if (objeto1.Nitro2_IgnOffDelay != objeto2.Nitro2_IgnOffDelay)
                return false;
            else
                    if (objeto1.Nitro2_IgnOffRamp != objeto2.Nitro2_IgnOffRamp)
                return false;
            else
                    if (objeto1.Nitro2_InjStartDelay != objeto2.Nitro2_InjStartDelay)
                return false;
            else
                    if (objeto1.Nitro2_IgnStartDelay != objeto2.Nitro2_IgnStartDelay)
                return false;
            else
                    if (objeto1.GearController_Launch_Block != objeto2.GearController_Launch_Block)
                return false;
            else
                    if (objeto1.VVTI_Intake_1 != objeto2.VVTI_Intake_1)
                return false;
            else
                    if (objeto1.VVTI_Exaust_1 != objeto2.VVTI_Exaust_1)
                return false;
            else
                    if (objeto1.VVTI_Intake_2 != objeto2.VVTI_Intake_2)
                return false;
            else
                    if (objeto1.VVTI_Exaust_2 != objeto2.VVTI_Exaust_2)
                return false;
            else
                    if (objeto1.FlyWheelRPM_Eng_Teeth != objeto2.FlyWheelRPM_Eng_Teeth)
                return false;
            else
                    if (objeto1.FlyWheelRPM_Main_Teeth != objeto2.FlyWheelRPM_Main_Teeth)
                return false;
            else
                    if (objeto1.Blip_ETC_Opening != objeto2.Blip_ETC_Opening)
                return false;
            else
                    if (objeto1.Blip_Timeout != objeto2.Blip_Timeout)
                return false;
            else
                    if (objeto1.CamSyncTeethTable != objeto2.CamSyncTeethTable)
                return false;
            else
                    if (objeto1.CamSync_Teeth_Tolerance != objeto2.CamSync_Teeth_Tolerance)
                return false;
            else
                    if (objeto1.CamSensor_Intake_1 != objeto2.CamSensor_Intake_1)
                return false;
            else
                    if (objeto1.CamSensor_Intake_2 != objeto2.CamSensor_Intake_2)
                return false;
            else
                    if (objeto1.CamSensor_Exaust_1 != objeto2.CamSensor_Exaust_1)
                return false;
            else
                    if (objeto1.CamSensor_Exaust_2 != objeto2.CamSensor_Exaust_2)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearRPMDrop_NEW, objeto2.GearRPMDrop_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearSpeedRatio_NEW, objeto2.GearSpeedRatio_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearAnalogLevels_NEW, objeto2.GearAnalogLevels_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearChangeOutRpm_NEW, objeto2.GearChangeOutRpm_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.ShiftAlertRpmGear_NEW, objeto2.ShiftAlertRpmGear_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearCtrl_Cut_Duration_NEW, objeto2.GearCtrl_Cut_Duration_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearCtrl_Cut_Ign_NEW, objeto2.GearCtrl_Cut_Ign_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearCtrl_Cut_Level_NEW, objeto2.GearCtrl_Cut_Level_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.WSTGT_Target_Fast_Gear_NEW, objeto2.WSTGT_Target_Fast_Gear_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearChangeOut_PowerRed_Dur_NEW, objeto2.GearChangeOut_PowerRed_Dur_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearChangeOut_PowerRed_Ign_NEW, objeto2.GearChangeOut_PowerRed_Ign_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearChangeOut_PowerRed_Cut_NEW, objeto2.GearChangeOut_PowerRed_Cut_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.GearDetect_Delay_NEW, objeto2.GearDetect_Delay_NEW))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.TractionCtrl_Gear_Map, objeto2.TractionCtrl_Gear_Map))
                return false;
            else
                    if (objeto1.BrakePressureOn != objeto2.BrakePressureOn)
                return false;
            else
                    if (objeto1.BrakePressureOff != objeto2.BrakePressureOff)
                return false;
            else
                    if (objeto1.ShifterFlags != objeto2.ShifterFlags)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Shifter_Analog_Volts, objeto2.Shifter_Analog_Volts))
                return false;
            else
                    if (objeto1.Shifter_Position_Map != objeto2.Shifter_Position_Map)
                return false;
            else
                    if (objeto1.AutoGearboxFlags != objeto2.AutoGearboxFlags)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Sol_1 != objeto2.AutoGearboxOut_Cfg_Sol_1)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Sol_2 != objeto2.AutoGearboxOut_Cfg_Sol_2)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Sol_3 != objeto2.AutoGearboxOut_Cfg_Sol_3)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Sol_4 != objeto2.AutoGearboxOut_Cfg_Sol_4)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Sol_5 != objeto2.AutoGearboxOut_Cfg_Sol_5)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Sol_6 != objeto2.AutoGearboxOut_Cfg_Sol_6)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Sol_7 != objeto2.AutoGearboxOut_Cfg_Sol_7)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Sol_8 != objeto2.AutoGearboxOut_Cfg_Sol_8)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_PRESS != objeto2.AutoGearboxOut_Cfg_PRESS)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_ACC != objeto2.AutoGearboxOut_Cfg_ACC)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Map_Up != objeto2.AutoGearboxOut_Map_Up)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Map_Down != objeto2.AutoGearboxOut_Map_Down)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.AutoGearbox_RPM_Max, objeto2.AutoGearbox_RPM_Max))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.AutoGearbox_Speed_Min, objeto2.AutoGearbox_Speed_Min))
                return false;
            else
                    if (objeto1.Lockup_DC_Min != objeto2.Lockup_DC_Min)
                return false;
            else
                    if (objeto1.Lockup_DC_Max != objeto2.Lockup_DC_Max)
                return false;
            else
                    if (objeto1.Lockup_Ramp_On != objeto2.Lockup_Ramp_On)
                return false;
            else
                    if (objeto1.Lockup_Ramp_Off != objeto2.Lockup_Ramp_Off)
                return false;
            else
                    if (objeto1.Lockup_Gear_Min != objeto2.Lockup_Gear_Min)
                return false;
            else
                    if (objeto1.Lockup_EngTemp_Min != objeto2.Lockup_EngTemp_Min)
                return false;
            else
                    if (objeto1.Lockup_TransTemp_Min != objeto2.Lockup_TransTemp_Min)
                return false;
            else
                    if (objeto1.Lockup_TransTemp_Force != objeto2.Lockup_TransTemp_Force)
                return false;
            else
                    if (objeto1.Lockup_Up_DisTime != objeto2.Lockup_Up_DisTime)
                return false;
            else
                    if (objeto1.Lockup_Down_DisTime != objeto2.Lockup_Down_DisTime)
                return false;
            else
                    if (objeto1.Lockup_Brake_RPM != objeto2.Lockup_Brake_RPM)
                return false;
            else
                    if (objeto1.LockupFlags != objeto2.LockupFlags)
                return false;
            else
                    if (objeto1.Lockup_Out_Frequency != objeto2.Lockup_Out_Frequency)
                return false;
            else
                    if (objeto1.AutoGearbox_Change_MinTmr != objeto2.AutoGearbox_Change_MinTmr)
                return false;
            else
                    if (objeto1.Shifter_Anl_Window != objeto2.Shifter_Anl_Window)
                return false;
            else
                    if (objeto1.GearChangeOut_Cut_RPM_Min != objeto2.GearChangeOut_Cut_RPM_Min)
                return false;
            else
                    if (objeto1.AutoGearbox_2step_OilPress_Ctrl != objeto2.AutoGearbox_2step_OilPress_Ctrl)
                return false;
            else
                    if (objeto1.AuxOutFlags5 != objeto2.AuxOutFlags5)
                return false;
            else
                    if (objeto1.MapOut2_HiVal != objeto2.MapOut2_HiVal)
                return false;
            else
                    if (objeto1.MapOut2_LoVal != objeto2.MapOut2_LoVal)
                return false;
            else
                    if (objeto1.MapOut2_RPM != objeto2.MapOut2_RPM)
                return false;
            else
                    if (objeto1.MapOut2_TPS != objeto2.MapOut2_TPS)
                return false;
            else
                    if (objeto1.Bracket_Bump_UP != objeto2.Bracket_Bump_UP)
                return false;
            else
                    if (objeto1.Bracket_Bump_DN != objeto2.Bracket_Bump_DN)
                return false;
            else
                    if (objeto1.Bracket_SuperBump != objeto2.Bracket_SuperBump)
                return false;
            else
                    if (objeto1.TwoStep_Launch_Delay_2 != objeto2.TwoStep_Launch_Delay_2)
                return false;
            else
                    if (objeto1.TwoStep_Cut_RPM_2 != objeto2.TwoStep_Cut_RPM_2)
                return false;
            else
                    if (objeto1.TwoStep_Cut_RPM_2_Time != objeto2.TwoStep_Cut_RPM_2_Time)
                return false;
            else
                    if (objeto1.Bracket_Self_Time != objeto2.Bracket_Self_Time)
                return false;
            else
                    if (objeto1.Bracket_Opp_Time != objeto2.Bracket_Opp_Time)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Shifter_PWM_Duty, objeto2.Shifter_PWM_Duty))
                return false;
            else
                    if (objeto1.AutoGearboxOut_Map_Transb != objeto2.AutoGearboxOut_Map_Transb)
                return false;
            else
                    if (objeto1.Idle_AutoGearbox_Corr != objeto2.Idle_AutoGearbox_Corr)
                return false;
            else
                    if (objeto1.Shifter_PWM_Window != objeto2.Shifter_PWM_Window)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.AutoGearbox_Downshift_Speed_Max, objeto2.AutoGearbox_Downshift_Speed_Max))
                return false;
            else
                    if (objeto1.TwoStep_Cut_P_Gain != objeto2.TwoStep_Cut_P_Gain)
                return false;
            else
                    if (objeto1.TwoStep_Cut_I_Gain != objeto2.TwoStep_Cut_I_Gain)
                return false;
            else
                    if (objeto1.TwoStep_Cut_D_Gain != objeto2.TwoStep_Cut_D_Gain)
                return false;
            else
                    if (objeto1.Nitro1_PedalingReturnPerc != objeto2.Nitro1_PedalingReturnPerc)
                return false;
            else
                    if (objeto1.Nitro2_PedalingReturnPerc != objeto2.Nitro2_PedalingReturnPerc)
                return false;
            else
                    if (objeto1.LineLock_Tps_Min != objeto2.LineLock_Tps_Min)
                return false;
            else
                    if (objeto1.VVTI_InitialDelay != objeto2.VVTI_InitialDelay)
                return false;
            else
                    if (objeto1.VVTI_AcionarAcimaDe_Temp != objeto2.VVTI_AcionarAcimaDe_Temp)
                return false;
            else
                    if (objeto1.Starter_Btn_RPM != objeto2.Starter_Btn_RPM)
                return false;
            else
                    if (objeto1.Starter_Btn_Timeout != objeto2.Starter_Btn_Timeout)
                return false;
            else
                    if (objeto1.AutoGearbox_Gear_Min_Timer != objeto2.AutoGearbox_Gear_Min_Timer)
                return false;
            else
                    if (objeto1.AutoGearbox_Gear_Sustain_Timer != objeto2.AutoGearbox_Gear_Sustain_Timer)
                return false;
            else
                    if (objeto1.AutoGearbox_Gear_Sustain_TPS != objeto2.AutoGearbox_Gear_Sustain_TPS)
                return false;
            else
                    if (objeto1.GearChange_Out_TPS_Min != objeto2.GearChange_Out_TPS_Min)
                return false;
            else
                    if (objeto1.P2P_ETC_Opening != objeto2.P2P_ETC_Opening)
                return false;
            else
                    if (objeto1.P2P_Timeout != objeto2.P2P_Timeout)
                return false;
            else
                    if (objeto1.Inj_Lambda_GearProt_Time != objeto2.Inj_Lambda_GearProt_Time)
                return false;
            else
                    if (objeto1.Wstgt2_Target_Single != objeto2.Wstgt2_Target_Single)
                return false;
            else
                    if (objeto1.Wstgt2_MinTPS_Value != objeto2.Wstgt2_MinTPS_Value)
                return false;
            else
                    if (objeto1.Wstgt2_MinMAP_Value != objeto2.Wstgt2_MinMAP_Value)
                return false;
            else
                    if (objeto1.Wstgt2_Progout_MinTPS != objeto2.Wstgt2_Progout_MinTPS)
                return false;
            else
                    if (objeto1.Wstgt2_Progout_MaxTPS != objeto2.Wstgt2_Progout_MaxTPS)
                return false;
            else
                    if (objeto1.Wstgt2_Off_Delay != objeto2.Wstgt2_Off_Delay)
                return false;
            else
                    if (objeto1.Wstgt2_Target_Burnout != objeto2.Wstgt2_Target_Burnout)
                return false;
            else
                    if (objeto1.Wstgt2_Target_TwoStep != objeto2.Wstgt2_Target_TwoStep)
                return false;
            else
                    if (objeto1.Wstgt2_Target_ThreeStep != objeto2.Wstgt2_Target_ThreeStep)
                return false;
            else
                    if (objeto1.Wstgt2_Boostp_Increment != objeto2.Wstgt2_Boostp_Increment)
                return false;
            else
                    if (objeto1.Wstgt2_Output_Freq != objeto2.Wstgt2_Output_Freq)
                return false;
            else
                    if (objeto1.Wstgt2_P_Gain != objeto2.Wstgt2_P_Gain)
                return false;
            else
                    if (objeto1.Wstgt2_I_Gain != objeto2.Wstgt2_I_Gain)
                return false;
            else
                    if (objeto1.Wstgt2_D_Gain != objeto2.Wstgt2_D_Gain)
                return false;
            else
                    if (objeto1.Wstgt2_Co2Bottle_Press != objeto2.Wstgt2_Co2Bottle_Press)
                return false;
            else
                    if (objeto1.Wstgt2_Max_MapPress != objeto2.Wstgt2_Max_MapPress)
                return false;
            else
                    if (objeto1.Wstgt2_Max_MapPress_TwoStep != objeto2.Wstgt2_Max_MapPress_TwoStep)
                return false;
            else
                    if (objeto1.Wstgt2_Target_Fast_Single != objeto2.Wstgt2_Target_Fast_Single)
                return false;
            else
                    if (objeto1.Wstgt2_Target_PreLaunch != objeto2.Wstgt2_Target_PreLaunch)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Wstgt2_Target_Fast_Gear_NEW, objeto2.Wstgt2_Target_Fast_Gear_NEW))
                return false;
            else
                    if (objeto1.Wstgt2Flags != objeto2.Wstgt2Flags)
                return false;
            else
                    if (objeto1.AuxOutFlags6 != objeto2.AuxOutFlags6)
                return false;
            else
                    if (objeto1.ALS_TPS_Max != objeto2.ALS_TPS_Max)
                return false;
            else
                    if (objeto1.ALS_RPM_Min != objeto2.ALS_RPM_Min)
                return false;
            else
                    if (objeto1.ALS_Ign_Timing != objeto2.ALS_Ign_Timing)
                return false;
            else
                    if (objeto1.ALS_Ign_Cut != objeto2.ALS_Ign_Cut)
                return false;
            else
                    if (objeto1.ALS_Inj_Comp != objeto2.ALS_Inj_Comp)
                return false;
            else
                    if (objeto1.ALS_ETC_Opening != objeto2.ALS_ETC_Opening)
                return false;
            else
                    if (objeto1.ALS_Timeout != objeto2.ALS_Timeout)
                return false;
            else
                    if (objeto1.ALS_Delay != objeto2.ALS_Delay)
                return false;
            else
                    if (objeto1.Lambda_ALS_Target != objeto2.Lambda_ALS_Target)
                return false;
            else
                    if (objeto1.Wstgt1_ALS_Target != objeto2.Wstgt1_ALS_Target)
                return false;
            else
                    if (objeto1.Wstgt2_ALS_Target != objeto2.Wstgt2_ALS_Target)
                return false;
            else
                    if (objeto1.ALS_Ramp_Time != objeto2.ALS_Ramp_Time)
                return false;
            else
                    if (objeto1.Alert_MinOilPress_RPM_Time != objeto2.Alert_MinOilPress_RPM_Time)
                return false;
            else
                    if (objeto1.Gearchgmngr_Lock_Time != objeto2.Gearchgmngr_Lock_Time)
                return false;
            else
                    if (objeto1.Gearchgmngr_Flags != objeto2.Gearchgmngr_Flags)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Gearchgmngr_UP_Auto_RPM_Gear, objeto2.Gearchgmngr_UP_Auto_RPM_Gear))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Gearchgmngr_UP_PwrRed_Dur, objeto2.Gearchgmngr_UP_PwrRed_Dur))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Gearchgmngr_UP_PwrRed_Ign, objeto2.Gearchgmngr_UP_PwrRed_Ign))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Gearchgmngr_UP_PwrRed_Cut, objeto2.Gearchgmngr_UP_PwrRed_Cut))
                return false;
            else
                    if (objeto1.Gearchgmngr_UP_PwrRed_Delay != objeto2.Gearchgmngr_UP_PwrRed_Delay)
                return false;
            else
                    if (objeto1.Gearchgmngr_UP_Out_Pulse != objeto2.Gearchgmngr_UP_Out_Pulse)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Gearchgmngr_DN_Auto_RPM_Gear, objeto2.Gearchgmngr_DN_Auto_RPM_Gear))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Gearchgmngr_DN_PwrRed_Dur, objeto2.Gearchgmngr_DN_PwrRed_Dur))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Gearchgmngr_DN_PwrRed_Ign, objeto2.Gearchgmngr_DN_PwrRed_Ign))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Gearchgmngr_DN_PwrRed_Cut, objeto2.Gearchgmngr_DN_PwrRed_Cut))
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_PwrRed_Delay != objeto2.Gearchgmngr_DN_PwrRed_Delay)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_Out_Pulse != objeto2.Gearchgmngr_DN_Out_Pulse)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_ETC_Opening != objeto2.Gearchgmngr_DN_ETC_Opening)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_ETC_Timeout != objeto2.Gearchgmngr_DN_ETC_Timeout)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_RPM_Max != objeto2.Gearchgmngr_DN_RPM_Max)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_TPS_Max != objeto2.Gearchgmngr_DN_TPS_Max)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_PwrRed_TPS_Min != objeto2.Gearchgmngr_DN_PwrRed_TPS_Min)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_PwrRed2_Ign != objeto2.Gearchgmngr_DN_PwrRed2_Ign)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_PwrRed2_Cut != objeto2.Gearchgmngr_DN_PwrRed2_Cut)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_PwrRed2_Dur != objeto2.Gearchgmngr_DN_PwrRed2_Dur)
                return false;
            else
                    if (objeto1.AirCompressor_Press_Min != objeto2.AirCompressor_Press_Min)
                return false;
            else
                    if (objeto1.AirCompressor_Press_Max != objeto2.AirCompressor_Press_Max)
                return false;
            else
                    if (objeto1.AirCompressor_ON_MinTime != objeto2.AirCompressor_ON_MinTime)
                return false;
            else
                    if (objeto1.AirCompressor_OFF_MinTime != objeto2.AirCompressor_OFF_MinTime)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_Schedule_TPS != objeto2.Gearchgmngr_DN_Schedule_TPS)
                return false;
            else
                    if (objeto1.Gearchgmngr_DN_Schedule_Timeout != objeto2.Gearchgmngr_DN_Schedule_Timeout)
                return false;
            else
                    if (objeto1.EGateCtrl_Flags != objeto2.EGateCtrl_Flags)
                return false;
            else
                    if (objeto1.EGateCtrl_IdlePos_TPS_Value != objeto2.EGateCtrl_IdlePos_TPS_Value)
                return false;
            else
                    if (objeto1.EGateCtrl_IdlePos_Value != objeto2.EGateCtrl_IdlePos_Value)
                return false;
            else
                    if (objeto1.EGateCtrl_Target_Single != objeto2.EGateCtrl_Target_Single)
                return false;
            else
                    if (objeto1.EGateCtrl_Target_Burnout != objeto2.EGateCtrl_Target_Burnout)
                return false;
            else
                    if (objeto1.EGateCtrl_Target_TwoStep != objeto2.EGateCtrl_Target_TwoStep)
                return false;
            else
                    if (objeto1.EGateCtrl_Target_ThreeStep != objeto2.EGateCtrl_Target_ThreeStep)
                return false;
            else
                    if (objeto1.EGateCtrl_BoostP_Increment != objeto2.EGateCtrl_BoostP_Increment)
                return false;
            else
                    if (objeto1.EGateCtrl_Target_PreLaunch != objeto2.EGateCtrl_Target_PreLaunch)
                return false;
            else
                    if (objeto1.EGateCtrl_Target_ALS != objeto2.EGateCtrl_Target_ALS)
                return false;
            else
                    if (objeto1.EGate1CtrlPos_Output_Freq != objeto2.EGate1CtrlPos_Output_Freq)
                return false;
            else
                    if (objeto1.EGate1CtrlPos_P_Gain != objeto2.EGate1CtrlPos_P_Gain)
                return false;
            else
                    if (objeto1.EGate1CtrlPos_I_Gain != objeto2.EGate1CtrlPos_I_Gain)
                return false;
            else
                    if (objeto1.EGate1CtrlPos_D_Gain != objeto2.EGate1CtrlPos_D_Gain)
                return false;
            else
                    if (objeto1.EGate1Ctrl_DeadBandPos != objeto2.EGate1Ctrl_DeadBandPos)
                return false;
            else
                    if (objeto1.EGate2CtrlPos_Output_Freq != objeto2.EGate2CtrlPos_Output_Freq)
                return false;
            else
                    if (objeto1.EGate2CtrlPos_P_Gain != objeto2.EGate2CtrlPos_P_Gain)
                return false;
            else
                    if (objeto1.EGate2CtrlPos_I_Gain != objeto2.EGate2CtrlPos_I_Gain)
                return false;
            else
                    if (objeto1.EGate2CtrlPos_D_Gain != objeto2.EGate2CtrlPos_D_Gain)
                return false;
            else
                    if (objeto1.EGate2Ctrl_DeadBandPos != objeto2.EGate2Ctrl_DeadBandPos)
                return false;
            else
                    if (objeto1.EGateCtrlMap_P_Gain != objeto2.EGateCtrlMap_P_Gain)
                return false;
            else
                    if (objeto1.EGateCtrlMap_I_Gain != objeto2.EGateCtrlMap_I_Gain)
                return false;
            else
                    if (objeto1.EGateCtrlMap_D_Gain != objeto2.EGateCtrlMap_D_Gain)
                return false;
            else
                    if (objeto1.Alert_EGate_Overheat_Val != objeto2.Alert_EGate_Overheat_Val)
                return false;
            else
                    if (objeto1.EGateCtrl_Target_Fast_Single != objeto2.EGateCtrl_Target_Fast_Single)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.EGateCtrl_Target_Fast_Gear, objeto2.EGateCtrl_Target_Fast_Gear))
                return false;
            else
                    if (objeto1.EGateCtrl_Offset_Value != objeto2.EGateCtrl_Offset_Value)
                return false;
            else
                    if (objeto1.EGateCtrl_CtrlInitPerc_Value != objeto2.EGateCtrl_CtrlInitPerc_Value)
                return false;
            else
                    if (objeto1.EGateCtrl_IntegralWindUp_Value != objeto2.EGateCtrl_IntegralWindUp_Value)
                return false;
            else
                    if (objeto1.EGateCtrl_D_Deadband_Value != objeto2.EGateCtrl_D_Deadband_Value)
                return false;
            else
                    if (objeto1.ExtCtrl_RPM != objeto2.ExtCtrl_RPM)
                return false;
            else
                    if (objeto1.ExtCtrl_MAP != objeto2.ExtCtrl_MAP)
                return false;
            else
                    if (objeto1.ExtCtrl_TPS != objeto2.ExtCtrl_TPS)
                return false;
            else
                    if (objeto1.TacoPwmPulses != objeto2.TacoPwmPulses)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.ExtIgn_Position, objeto2.ExtIgn_Position))
                return false;
            else
                    if (objeto1.EgateControlReactionAdv_Value != objeto2.EgateControlReactionAdv_Value)
                return false;
            else
                    if (objeto1.EgateControlPreLoadClosedRPMMin_Value != objeto2.EgateControlPreLoadClosedRPMMin_Value)
                return false;
            else
                    if (objeto1.EgateControlPreLoadClosedTPSMin_Value != objeto2.EgateControlPreLoadClosedTPSMin_Value)
                return false;
            else
                    if (objeto1.EgateControlPreLoadClosedMAPMin_Value != objeto2.EgateControlPreLoadClosedMAPMin_Value)
                return false;
            else
                    if (objeto1.FuelTankCapacity_Value != objeto2.FuelTankCapacity_Value)
                return false;
            else
                    if (objeto1.EngineFlags2 != objeto2.EngineFlags2)
                return false;
            else
                    if (objeto1.FuelCalc_Consu_Factor != objeto2.FuelCalc_Consu_Factor)
                return false;
            else
                    if (objeto1.FuelCalc_Consu_Total != objeto2.FuelCalc_Consu_Total)
                return false;
            else
                    if (objeto1.FuelCalc_Odometer_Initial != objeto2.FuelCalc_Odometer_Initial)
                return false;
            else
                    if (objeto1.FuelCalc_Fuel_Density != objeto2.FuelCalc_Fuel_Density)
                return false;
            else
                    if (objeto1.AuxOutFlags7 != objeto2.AuxOutFlags7)
                return false;
            else
                    if (objeto1.FuelCalc_BFSC != objeto2.FuelCalc_BFSC)
                return false;
            else
                    if (objeto1.Bracket_PreStagingTimer != objeto2.Bracket_PreStagingTimer)
                return false;
            else
                    if (objeto1.ThrottleStop_LaunchDelay != objeto2.ThrottleStop_LaunchDelay)
                return false;
            else
                    if (objeto1.ThrottleStop_Timer1On != objeto2.ThrottleStop_Timer1On)
                return false;
            else
                    if (objeto1.ThrottleStop_Timer2Off != objeto2.ThrottleStop_Timer2Off)
                return false;
            else
                    if (objeto1.ThrottleStop_TimerBumpDown != objeto2.ThrottleStop_TimerBumpDown)
                return false;
            else
                    if (objeto1.ThrottleStop_TimerBumpUp != objeto2.ThrottleStop_TimerBumpUp)
                return false;
            else
                    if (objeto1.ThrottleStop_TimerSuperBump != objeto2.ThrottleStop_TimerSuperBump)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Interm_Map_Up != objeto2.AutoGearboxOut_Interm_Map_Up)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Interm_Map_Down != objeto2.AutoGearboxOut_Interm_Map_Down)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.AutoGearBox_Gear_Comp_Timer, objeto2.AutoGearBox_Gear_Comp_Timer))
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.AutoGearBox_Gear_Detect_Timer, objeto2.AutoGearBox_Gear_Detect_Timer))
                return false;
            else
                    if (objeto1.HardCut_Ign_FixedValue != objeto2.HardCut_Ign_FixedValue)
                return false;
            else
                    if (objeto1.Alert_DTC_BatVMin != objeto2.Alert_DTC_BatVMin)
                return false;
            else
                    if (objeto1.Alert_DTC_BatVMax != objeto2.Alert_DTC_BatVMax)
                return false;
            else
                    if (objeto1.Alert_DTC_Delta_RPM != objeto2.Alert_DTC_Delta_RPM)
                return false;
            else
                    if (objeto1.Alert_DTC_Delta_MAP != objeto2.Alert_DTC_Delta_MAP)
                return false;
            else
                    if (objeto1.Alert_DTC_EngineTemp_Min != objeto2.Alert_DTC_EngineTemp_Min)
                return false;
            else
                    if (objeto1.Alert_DTC_EngineTemp_Max != objeto2.Alert_DTC_EngineTemp_Max)
                return false;
            else
                    if (objeto1.Alert_DTC_EngineTemp_Time != objeto2.Alert_DTC_EngineTemp_Time)
                return false;
            else
                    if (objeto1.Alert_DTC_AirTemp_Min != objeto2.Alert_DTC_AirTemp_Min)
                return false;
            else
                    if (objeto1.Alert_DTC_AirTemp_Max != objeto2.Alert_DTC_AirTemp_Max)
                return false;
            else
                    if (objeto1.MAFSetupTable != objeto2.MAFSetupTable)
                return false;
            else
                    if (objeto1.MAF_RowQtt != objeto2.MAF_RowQtt)
                return false;
            else
                    if (objeto1.NoWake_ETC_Comp != objeto2.NoWake_ETC_Comp)
                return false;
            else
                    if (objeto1.ETCMaxTPSOpen_Rev != objeto2.ETCMaxTPSOpen_Rev)
                return false;
            else
                    if (objeto1.ETCMaxOpen_Mode1 != objeto2.ETCMaxOpen_Mode1)
                return false;
            else
                    if (objeto1.ETCMaxOpen_Mode2 != objeto2.ETCMaxOpen_Mode2)
                return false;
            else
                    if (objeto1.ETCMaxOpen_Mode3 != objeto2.ETCMaxOpen_Mode3)
                return false;
            else
                    if (objeto1.DtLoggerStartTPS != objeto2.DtLoggerStartTPS)
                return false;
            else
                    if (objeto1.TractionCtrlAddBoost != objeto2.TractionCtrlAddBoost)
                return false;
            else
                    if (objeto1.TractionCtrlRemoveBoost != objeto2.TractionCtrlRemoveBoost)
                return false;
            else
                    if (objeto1.PWC_ForwardDelay != objeto2.PWC_ForwardDelay)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_1 != objeto2.AutoGearboxOut_Cfg_Time_Sol_1)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_2 != objeto2.AutoGearboxOut_Cfg_Time_Sol_2)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_3 != objeto2.AutoGearboxOut_Cfg_Time_Sol_3)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_4 != objeto2.AutoGearboxOut_Cfg_Time_Sol_4)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_5 != objeto2.AutoGearboxOut_Cfg_Time_Sol_5)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_6 != objeto2.AutoGearboxOut_Cfg_Time_Sol_6)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_7 != objeto2.AutoGearboxOut_Cfg_Time_Sol_7)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_8 != objeto2.AutoGearboxOut_Cfg_Time_Sol_8)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_PRESS != objeto2.AutoGearboxOut_Cfg_Time_Sol_PRESS)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Cfg_Time_Sol_ACC != objeto2.AutoGearboxOut_Cfg_Time_Sol_ACC)
                return false;
            else
                    if (objeto1.AutoGearBox_Pwm_Table != objeto2.AutoGearBox_Pwm_Table)
                return false;
            else
                    if (objeto1.LaunchCtrl_MinTPS != objeto2.LaunchCtrl_MinTPS)
                return false;
            else
                    if (objeto1.LaunchCtrl_MinBrakePress != objeto2.LaunchCtrl_MinBrakePress)
                return false;
            else
                    if (objeto1.TractionCtrl_ActMax_Torque != objeto2.TractionCtrl_ActMax_Torque)
                return false;
            else
                    if (objeto1.EV_Inv_Max_Amp != objeto2.EV_Inv_Max_Amp)
                return false;
            else
                    if (objeto1.EV_Eng_Nom_Amp != objeto2.EV_Eng_Nom_Amp)
                return false;
            else
                    if (objeto1.EV_Regen_Max_Slip != objeto2.EV_Regen_Max_Slip)
                return false;
            else
                    if (objeto1.EV_Regen_Only_Speed != objeto2.EV_Regen_Only_Speed)
                return false;
            else
                    if (objeto1.EV_UTVMaps != objeto2.EV_UTVMaps)
                return false;
            else
                    if (objeto1.EV_EPedalPos_TimeTrig != objeto2.EV_EPedalPos_TimeTrig)
                return false;
            else
                    if (objeto1.EV_ClutchPedalPressToDetect != objeto2.EV_ClutchPedalPressToDetect)
                return false;
            else
                    if (objeto1.EV_BattChargeMinToAllowTorque != objeto2.EV_BattChargeMinToAllowTorque)
                return false;
            else
                    if (objeto1.EV_BattChargeMaxToAllowRegen != objeto2.EV_BattChargeMaxToAllowRegen)
                return false;
            else
                    if (objeto1.EV_MaxPosTorque != objeto2.EV_MaxPosTorque)
                return false;
            else
                    if (objeto1.EV_MaxNegTorque != objeto2.EV_MaxNegTorque)
                return false;
            else
                    if (objeto1.EV_DcDcFlags != objeto2.EV_DcDcFlags)
                return false;
            else
                    if (objeto1.EV_InverterModels != objeto2.EV_InverterModels)
                return false;
            else
                    if (objeto1.EV_BmsModels != objeto2.EV_BmsModels)
                return false;
            else
                    if (objeto1.EV_WaterPumpFlags != objeto2.EV_WaterPumpFlags)
                return false;
            else
                    if (objeto1.EV_WaterPumpMaxTemp != objeto2.EV_WaterPumpMaxTemp)
                return false;
            else
                    if (objeto1.EV_WaterPumpMinTemp != objeto2.EV_WaterPumpMinTemp)
                return false;
            else
                    if (objeto1.EV_EnablaDisplayFlags != objeto2.EV_EnablaDisplayFlags)
                return false;
            else
                    if (objeto1.EV_DCDCMinHVBatSOC != objeto2.EV_DCDCMinHVBatSOC)
                return false;
            else
                    if (objeto1.EV_DCDCMinVoltage != objeto2.EV_DCDCMinVoltage)
                return false;
            else
                    if (objeto1.EV_DCDCMaxVoltage != objeto2.EV_DCDCMaxVoltage)
                return false;
            else
                    if (objeto1.EV_MovingAverageSampleQty != objeto2.EV_MovingAverageSampleQty)
                return false;
            else
                    if (objeto1.EV_MovingAverageSampleTimeMs != objeto2.EV_MovingAverageSampleTimeMs)
                return false;
            else
                    if (objeto1.EV_CreepingTorqueLimit != objeto2.EV_CreepingTorqueLimit)
                return false;
            else
                    if (objeto1.EV_CreepingSpeedTarget != objeto2.EV_CreepingSpeedTarget)
                return false;
            else
                    if (objeto1.EV_CreepingRPMTarget != objeto2.EV_CreepingRPMTarget)
                return false;
            else
                    if (objeto1.EV_CreepingFlags != objeto2.EV_CreepingFlags)
                return false;
            else
                    if (objeto1.EV_CreepingPID_Proportional != objeto2.EV_CreepingPID_Proportional)
                return false;
            else
                    if (objeto1.EV_CreepingPID_Integral != objeto2.EV_CreepingPID_Integral)
                return false;
            else
                    if (objeto1.EV_CreepingPID_Derivative != objeto2.EV_CreepingPID_Derivative)
                return false;
            else
                    if (objeto1.EV_ReverseCtrlFlags != objeto2.EV_ReverseCtrlFlags)
                return false;
            else
                    if (objeto1.EV_ServoBrakeFlags != objeto2.EV_ServoBrakeFlags)
                return false;
            else
                    if (objeto1.EV_ReverseTorqueLimit != objeto2.EV_ReverseTorqueLimit)
                return false;
            else
                    if (objeto1.EV_ReverseSpeedTarget != objeto2.EV_ReverseSpeedTarget)
                return false;
            else
                    if (objeto1.EV_ReverseRPMTarget != objeto2.EV_ReverseRPMTarget)
                return false;
            else
                    if (objeto1.EV_ReverseSpeedToAllowDirectionChange != objeto2.EV_ReverseSpeedToAllowDirectionChange)
                return false;
            else
                    if (objeto1.EV_ReversePID_Proportional != objeto2.EV_ReversePID_Proportional)
                return false;
            else
                    if (objeto1.EV_ReversePID_Integral != objeto2.EV_ReversePID_Integral)
                return false;
            else
                    if (objeto1.EV_ReversePID_Derivative != objeto2.EV_ReversePID_Derivative)
                return false;
            else
                    if (objeto1.ServoBrakePressLo != objeto2.ServoBrakePressLo)
                return false;
            else
                    if (objeto1.ServoBrakePressHi != objeto2.ServoBrakePressHi)
                return false;
            else
                    if (objeto1.ServoBrakeTimeBeforePedalRelease != objeto2.ServoBrakeTimeBeforePedalRelease)
                return false;
            else
                    if (objeto1.EV_BrakeLightFlags != objeto2.EV_BrakeLightFlags)
                return false;
            else
                    if (objeto1.BrakelightEvRegenHi != objeto2.BrakelightEvRegenHi)
                return false;
            else
                    if (objeto1.BrakelightEvRegenLo != objeto2.BrakelightEvRegenLo)
                return false;
            else
                    if (objeto1.EV_TailLightFlags != objeto2.EV_TailLightFlags)
                return false;
            else
                    if (objeto1.EV_Flags != objeto2.EV_Flags)
                return false;
            else
                    if (objeto1.EV_Creeping_RampupTime != objeto2.EV_Creeping_RampupTime)
                return false;
            else
                    if (objeto1.EV_ObcModels != objeto2.EV_ObcModels)
                return false;
            else
                    if (objeto1.EV_BattFixedDCL != objeto2.EV_BattFixedDCL)
                return false;
            else
                    if (objeto1.EV_BattFixedCCL != objeto2.EV_BattFixedCCL)
                return false;
            else
                    if (objeto1.EV_PrechargeTime != objeto2.EV_PrechargeTime)
                return false;
            else
                    if (objeto1.EV_TorquePer_PWM_Out_Freq != objeto2.EV_TorquePer_PWM_Out_Freq)
                return false;
            else
                    if (objeto1.EV_AuxOutFlags1 != objeto2.EV_AuxOutFlags1)
                return false;
            else
                    if (objeto1.EV_PowertrainMaxPower != objeto2.EV_PowertrainMaxPower)
                return false;
            else
                    if (objeto1.EV_BatteryEnergy_kWh != objeto2.EV_BatteryEnergy_kWh)
                return false;
            else
                    if (objeto1.EV_AlertasFlags != objeto2.EV_AlertasFlags)
                return false;
            else
                    if (objeto1.EV_RegenSPDTrigger != objeto2.EV_RegenSPDTrigger)
                return false;
            else
                    if (objeto1.EV_TorqueMinTPS != objeto2.EV_TorqueMinTPS)
                return false;
            else
                    if (objeto1.EV_DCDC_DCL_Min != objeto2.EV_DCDC_DCL_Min)
                return false;
            else
                    if (objeto1.EV_BatteryMinVoltage != objeto2.EV_BatteryMinVoltage)
                return false;
            else
                    if (objeto1.EV_BatteryMaxVoltage != objeto2.EV_BatteryMaxVoltage)
                return false;
            else
                    if (objeto1.EV_BatteryNomVoltage != objeto2.EV_BatteryNomVoltage)
                return false;
            else
                    if (objeto1.EV_ServobrakeSafeWorkPress != objeto2.EV_ServobrakeSafeWorkPress)
                return false;
            else
                    if (objeto1.EV_BrakeBoostHiPressAlert != objeto2.EV_BrakeBoostHiPressAlert)
                return false;
            else
                    if (objeto1.EV_BrakeBoostPressDeltaAlert != objeto2.EV_BrakeBoostPressDeltaAlert)
                return false;
            else
                    if (objeto1.EV_BrakeBoostTimeDeltaAlert != objeto2.EV_BrakeBoostTimeDeltaAlert)
                return false;
            else
                    if (objeto1.EV_HV_Batt_OCV_Max != objeto2.EV_HV_Batt_OCV_Max)
                return false;
            else
                    if (objeto1.EV_HV_Batt_OCV_Min != objeto2.EV_HV_Batt_OCV_Min)
                return false;
            else
                    if (objeto1.EV_HV_Batt_Capacity != objeto2.EV_HV_Batt_Capacity)
                return false;
            else
                    if (objeto1.EV_HV_Batt_ChargeCapacity != objeto2.EV_HV_Batt_ChargeCapacity)
                return false;
            else
                    if (objeto1.TCU_Torque_Max != objeto2.TCU_Torque_Max)
                return false;
            else
                    if (objeto1.AuxOutFlags8 != objeto2.AuxOutFlags8)
                return false;
            else
                    if (objeto1.ThreStep_RollStart_RPMRange != objeto2.ThreStep_RollStart_RPMRange)
                return false;
            else
                    if (objeto1.AutoGearbox_Gear_Min_Timer_DownShift != objeto2.AutoGearbox_Gear_Min_Timer_DownShift)
                return false;
            else
                    if (objeto1.AutoGearbox_Transbrake_GearSelect != objeto2.AutoGearbox_Transbrake_GearSelect)
                return false;
            else
                    if (objeto1.AutoGearBox_Timers_Table != objeto2.AutoGearBox_Timers_Table)
                return false;
            else
                    if (objeto1.ElecBlowOff_DeltaTPS_Neg != objeto2.ElecBlowOff_DeltaTPS_Neg)
                return false;
            else
                    if (objeto1.ElecBlowOff_DeltaTPS_Pos != objeto2.ElecBlowOff_DeltaTPS_Pos)
                return false;
            else
                    if (objeto1.ElecBlowOff_MAP_ToAct != objeto2.ElecBlowOff_MAP_ToAct)
                return false;
            else
                    if (objeto1.ElecBlowOff_Tmr != objeto2.ElecBlowOff_Tmr)
                return false;
            else
                    if (objeto1.DialBoard_Blue != objeto2.DialBoard_Blue)
                return false;
            else
                    if (objeto1.DialBoard_Red != objeto2.DialBoard_Red)
                return false;
            else
                    if (objeto1.DialBoard_Green != objeto2.DialBoard_Green)
                return false;
            else
                    if (objeto1.DialBoard_BackColor_Blue != objeto2.DialBoard_BackColor_Blue)
                return false;
            else
                    if (objeto1.DialBoard_BackColor_Red != objeto2.DialBoard_BackColor_Red)
                return false;
            else
                    if (objeto1.DialBoard_BackColor_Green != objeto2.DialBoard_BackColor_Green)
                return false;
            else
                    if (objeto1.GCM_Stgage_Force_Forward != objeto2.GCM_Stgage_Force_Forward)
                return false;
            else
                    if (objeto1.GCM_Stgage_Force_backward != objeto2.GCM_Stgage_Force_backward)
                return false;
            else
                    if (objeto1.GCM_Stgage_Gain != objeto2.GCM_Stgage_Gain)
                return false;
            else
                    if (objeto1.MainRelay_Time != objeto2.MainRelay_Time)
                return false;
            else
                    if (objeto1.WMI_Tps_Out_0 != objeto2.WMI_Tps_Out_0)
                return false;
            else
                    if (objeto1.WMI_Tps_Out_100 != objeto2.WMI_Tps_Out_100)
                return false;
            else
                    if (objeto1.WMI_Tps_Min_Out != objeto2.WMI_Tps_Min_Out)
                return false;
            else
                    if (objeto1.WMI_Pump_Freq_PWM != objeto2.WMI_Pump_Freq_PWM)
                return false;
            else
                    if (objeto1.WMI_2Step_PWM != objeto2.WMI_2Step_PWM)
                return false;
            else
                    if (objeto1.WMI_2Step_Enrich != objeto2.WMI_2Step_Enrich)
                return false;
            else
                    if (objeto1.WMI_2Step_Retard != objeto2.WMI_2Step_Retard)
                return false;
            else
                    if (objeto1.WMI_RPM_Min != objeto2.WMI_RPM_Min)
                return false;
            else
                    if (objeto1.WMI_RPM_Max != objeto2.WMI_RPM_Max)
                return false;
            else
                    if (objeto1.WMI_Return_Ramp_Time != objeto2.WMI_Return_Ramp_Time)
                return false;
            else
                    if (objeto1.WMI_Return_Ramp_Pwm != objeto2.WMI_Return_Ramp_Pwm)
                return false;
            else
                    if (objeto1.WMI_Inj_OFF_Delay != objeto2.WMI_Inj_OFF_Delay)
                return false;
            else
                    if (objeto1.WMI_Inj_OFF_Ramp != objeto2.WMI_Inj_OFF_Ramp)
                return false;
            else
                    if (objeto1.WMI_Inj_Stage_Delay != objeto2.WMI_Inj_Stage_Delay)
                return false;
            else
                    if (objeto1.WMI_Ign_OFF_Ramp != objeto2.WMI_Ign_OFF_Ramp)
                return false;
            else
                    if (objeto1.WMI_Ign_Stage_Delay != objeto2.WMI_Ign_Stage_Delay)
                return false;
            else
                    if (objeto1.WMI_Ign_OFF_Delay != objeto2.WMI_Ign_OFF_Delay)
                return false;
            else
                    if (objeto1.WMI_EngineTemp_Min_Prot != objeto2.WMI_EngineTemp_Min_Prot)
                return false;
            else
                    if (objeto1.WMI_AirTemp_Min_Prot != objeto2.WMI_AirTemp_Min_Prot)
                return false;
            else
                    if (objeto1.WMI_EgtTemp_Min_Prot != objeto2.WMI_EgtTemp_Min_Prot)
                return false;
            else
                    if (objeto1.GCM_TPS_Min_AtmUpshift != objeto2.GCM_TPS_Min_AtmUpshift)
                return false;
            else
                    if (objeto1.GCM_TPS_Min_PowerRed_UpShift != objeto2.GCM_TPS_Min_PowerRed_UpShift)
                return false;
            else
                    if (objeto1.GCM_RPM_Min_PowerRed_UpShift != objeto2.GCM_RPM_Min_PowerRed_UpShift)
                return false;
            else
                    if (objeto1.GCM_RPM_Min_PowerRed_DnShift != objeto2.GCM_RPM_Min_PowerRed_DnShift)
                return false;
            else
                    if (objeto1.Blip_EtcClose_Table != objeto2.Blip_EtcClose_Table)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Blip_EtcCloseHeader, objeto2.Blip_EtcCloseHeader))
                return false;
            else
                    if (objeto1.Blip_EtcOpen_Table != objeto2.Blip_EtcOpen_Table)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.Blip_EtcOpenHeader, objeto2.Blip_EtcOpenHeader))
                return false;
            else
                    if (objeto1.FuelDiffPressureReference != objeto2.FuelDiffPressureReference)
                return false;
            else
                    if (objeto1.TCU_GCM_Cut_Trg != objeto2.TCU_GCM_Cut_Trg)
                return false;
            else
                    if (objeto1.EGate_Overload_PWM != objeto2.EGate_Overload_PWM)
                return false;
            else
                    if (objeto1.EGate_Overload_Time != objeto2.EGate_Overload_Time)
                return false;
            else
                    if (objeto1.EGate_Max_PWM != objeto2.EGate_Max_PWM)
                return false;
            else
                    if (objeto1.Blip_Act_Delay != objeto2.Blip_Act_Delay)
                return false;
            else
                    if (objeto1.AutoGearBox_Hold_Corr_Table != objeto2.AutoGearBox_Hold_Corr_Table)
                return false;
            else
                    if (objeto1.Boost3BladeQtde != objeto2.Boost3BladeQtde)
                return false;
            else
                    if (objeto1.Boost3RPMDivider != objeto2.Boost3RPMDivider)
                return false;
            else
                    if (objeto1.Boost4BladeQtde != objeto2.Boost4BladeQtde)
                return false;
            else
                    if (objeto1.Boost4RPMDivider != objeto2.Boost4RPMDivider)
                return false;
            else
                    if (objeto1.Blip_Delay_Table != objeto2.Blip_Delay_Table)
                return false;
            else
                    if (objeto1.AutoGearBox_Gear_Config_Table != objeto2.AutoGearBox_Gear_Config_Table)
                return false;
            else
                    if (objeto1.AutoGearBox_High_Load != objeto2.AutoGearBox_High_Load)
                return false;
            else
                    if (objeto1.AutoGearBox_Low_Load != objeto2.AutoGearBox_Low_Load)
                return false;
            else
                    if (objeto1.AutoGearBox_GearShift_Config_Up_Table != objeto2.AutoGearBox_GearShift_Config_Up_Table)
                return false;
            else
                    if (objeto1.AutoGearBox_GearShift_Config_Dn_Table != objeto2.AutoGearBox_GearShift_Config_Dn_Table)
                return false;
            else
                    if (objeto1.AutoGearBox_Vitual_Clutch_Table != objeto2.AutoGearBox_Vitual_Clutch_Table)
                return false;
            else
                    if (objeto1.AutoGearBox_Vitual_Handbrake_Table != objeto2.AutoGearBox_Vitual_Handbrake_Table)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Interm_Map_Up_Full != objeto2.AutoGearboxOut_Interm_Map_Up_Full)
                return false;
            else
                    if (objeto1.AutoGearboxOut_Interm_Map_Dn_Full != objeto2.AutoGearboxOut_Interm_Map_Dn_Full)
                return false;
            else
                    if (objeto1.Intermed_InputShaft_1_Teeths != objeto2.Intermed_InputShaft_1_Teeths)
                return false;
            else
                    if (objeto1.Intermed_InputShaft_2_Teeths != objeto2.Intermed_InputShaft_2_Teeths)
                return false;
            else
                    if (!Extensions.ItemsEqual(objeto1.AutoGearBox_Launch_Gear_Seq_Table, objeto2.AutoGearBox_Launch_Gear_Seq_Table))
                return false;
            else
                    if (objeto1.TimeBased_Engine_Shut_Off != objeto2.TimeBased_Engine_Shut_Off)
                return false;
            else
                    return true;
        }
    }
}
