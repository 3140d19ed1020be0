/*
 * Flattens the tuning configuration in Ajuste.Config into one ByteArray by appending every setting
 * in a fixed sequence. No tag, length or separator is written, so position alone identifies each
 * value, and inserting, removing or reordering any Add shifts everything after it. Settings with
 * fractional resolution are divided by their step (0.1, 0.01 or 0.001) and rounded to a 16-bit
 * integer. Whole-number settings are converted directly, and a few go out as single bytes. Flag
 * groups and tables come from the class's *_GetBuffer helpers, arrays are written element by
 * element, and two boolean enable lists are packed into 16-bit masks.
 */
using FTManager_Bll.FTAdjust;
using System.Collections;
using System.Linq;
using System;
using FTManager_Bll.Util;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {

        /// <summary>
        /// Builds the whole configuration block from the current Ajuste.Config and returns it. Any
        /// value outside its conversion's range makes Convert throw OverflowException, so the
        /// caller gets either the full buffer or an exception, never a partial block.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // C collects every field in the order of the calls below and is the value returned at
            // the end.
            ByteArray C = new ByteArray();
            C.Add(EngineFlags_GetBuffer());
            C.Add(InjAngleTable_GetBuffer());
            // Convert.ToInt16 on a double rounds to the nearest integer instead of truncating. A
            // quotient such as 12.34 / 0.01 can land a hair below 1234 in binary floating point
            // and still becomes 1234. Exact halves round to even, so 0.5 becomes 0 and 1.5 becomes
            // 2. With a 0.01 step, values above 327.67 overflow.
            C.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Whole-number settings go out unscaled, so 7500 is sent as 7500; the limit is 32767.
            C.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            C.Add(IgnAngleTable_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // ToUInt16 allows 0..65535 and throws on negative values, unlike the ToInt16 calls
            // around it.
            C.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            C.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            C.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // One-decimal resolution: 12.5 / 0.1 gives 125, and anything above 3276.7 overflows.
            C.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Three-decimal resolution: 0.75 / 0.001 gives 750, and the largest value that fits is
            // 32.767.
            C.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // The wheel gap table follows the four tooth and alignment values it sits beside in
            // the layout.
            C.Add(WheelGapTable_GetBuffer());
            C.Add(EditionModeFlags_GetBuffer());
            // MaxPress also uses 0.001 steps, so 3.2 becomes 3200 and anything past 32.767 throws.
            C.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            C.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            C.Add(LaunchControlFlags_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            C.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // One value per firing-order entry with no count before them, so the array's length
            // decides how many values follow and where the throttle flags start.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            // The throttle flags open the run of ETC gains and sensor limits, which are all sent
            // unscaled.
            C.Add(ThrottleEtcFlags_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            C.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            C.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            C.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            C.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            C.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            C.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            C.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            C.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            C.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            C.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            C.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            C.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            C.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            C.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            C.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            C.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            C.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            C.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flags come first, then the idle step, frequency and reaction settings; only
            // the ignition limits that follow are scaled.
            C.Add(IdleFlags_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            C.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times keep three decimals: 1.25 / 0.001 gives 1250.
            C.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // The auxiliary-output flag block sits between the gear-change RPM and the Eletro
            // temperature and fuel-compensation pairs.
            C.Add(AuxOutFlags_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // ToByte sends these four settings as single values in 0..255; a negative or larger
            // value throws, and the field is narrower than its 16-bit neighbours.
            C.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            C.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            C.Add(Convert.ToByte(Ajuste.Config.CamBias));
            C.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            C.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            C.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            C.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            C.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            C.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            C.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            C.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            C.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            C.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            C.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            C.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            C.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            C.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // The alert flags separate the boost button value from the idle position and PID
            // settings.
            C.Add(AlertasFlags_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            C.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            C.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            C.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            C.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            C.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // The wheel flag block precedes the front and rear wheel dimensions, which use 0.1
            // steps for height, rim and slick height.
            C.Add(WheelFlags_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            C.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            C.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            C.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            C.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio keeps two decimals: 3.55 / 0.01 gives 355.
            C.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            C.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // One unscaled value per GearRPMDrop entry; the array length sets how many are
            // written.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            // Two-decimal times: 0.25 / 0.01 gives 25.
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each GearSpeedRatio entry is scaled by 0.01 on its own, so 1.85 becomes 185.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // Gear ramps are written by their own helper between the ignition timing limits and
            // the three-step settings.
            C.Add(GearRamps_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            // GearQtde is sent here, in the middle of the three-step fields, not beside the gear
            // arrays.
            C.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            C.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            C.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Each GearAnalogLevels entry uses 0.01 steps, so 2.5 becomes 250.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // These go out as single bytes in 0..255, matching WheelPeak and CamPeak above.
            C.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            C.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // One unscaled value per ShiftAlertOutRpmGear entry, written before the first-gear
            // time.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            C.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // Three-decimal target: 0.85 / 0.001 gives 850.
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // A and B start at 1, so any decimal count other than 1 or 2 sends the flow rounded to
            // whole units.
            double A = 1;
            double B = 1;
            // The bank's decimal count picks a multiplier (2 gives ×100, 1 gives ×10), so a flow
            // of 45.67 is sent as 4567, 457 or 46. This multiplies instead of dividing by a fixed
            // step, so the resolution follows the setting.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                A = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                A = 10;
            // Bank B gets its own multiplier from its own decimal count, independent of bank A.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                B = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                B = 10;
            // With ×100 the flow must stay below 327.68, and with ×10 below 3276.8, or Convert
            // throws.
            C.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * A));
            C.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * B));
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            C.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            C.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // One unscaled value per ShiftAlertRpmGear entry, written after the single
            // ShiftAlertRPM.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            C.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor is sent unsigned, so negative values throw.
            C.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            // The pro-nitro flags lead the pro-nitro throttle thresholds and per-stage delays.
            C.Add(ProNitroFlags_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // Injection and ignition stage delays are written back to back at 0.01 steps, so the
            // injection array's length decides where the ignition delays begin.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // The second auxiliary-output flag block follows the hot idle position and precedes
            // the time-based output settings.
            C.Add(AuxOutFlags2_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            C.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            C.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            C.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            C.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            C.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            C.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // One 0.01-step value per ProNitroReturnDelay entry.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            // Cam sync position and the wheelie stage settings use 0.1 steps for height, yaw rate
            // and retard, and 0.01 steps for ramp and duration.
            C.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            C.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            C.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            C.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            C.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            C.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // The injector and lambda sensor flags sit between the two-step cut settings and the
            // gear-change power-reduction values.
            C.Add(InjLambdaSensorsFlags_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Wastegate targets, pressures and gains use 0.001 steps, so a target of 1.2 becomes
            // 1200. The frequency is sent unscaled.
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flag block separates the CO2 bottle pressure from the maximum MAP
            // pressures.
            C.Add(WstgtFlags_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // Three per-gear arrays follow in turn: cut durations unscaled, ignition values at 0.1
            // steps, and cut levels unscaled. Each array's length shifts the start of the next
            // one.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            C.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            C.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            // Forward and backward force thresholds use 0.001 steps: 0.5 becomes 500.
            C.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // The third auxiliary-output flag block precedes the two-step launch delay and the
            // transbrake pulse settings.
            C.Add(AuxOutFlags3_GetBuffer());
            C.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            C.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            C.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            C.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // Builds a 16-bit mask where bit i is set when stage i is enabled. Entries missing
            // from a short array stay false, and an array longer than 16 makes Set throw
            // ArgumentOutOfRangeException.
            BitArray _proNitro_Stages = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                _proNitro_Stages.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            byte[] temp = new byte[2];
            // CopyTo puts bits 0–7 into temp[0], with bit 0 as its lowest bit, and bits 8–15 into
            // temp[1].
            _proNitro_Stages.CopyTo(temp, 0);
            // Reversing sends the high byte first. For example, stages 0 and 9 enabled give temp
            // {0x01, 0x02}, which is sent as 0x02, 0x01.
            C.Add(temp.Reverse().ToArray());
            // Accelerometer gain keeps two decimals, and the MAP minimum and fast wastegate target
            // keep three.
            C.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // One 0.001-step value per WSTGT_Target_Fast_Gear entry, written after the single fast
            // target.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                C.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            C.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            C.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            C.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            C.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            C.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            C.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Packs Adjust_Changer_EN the same way as the stage mask, with bit i set for entry i
            // and at most 16 entries.
            BitArray _adjust_Changer = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                _adjust_Changer.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            byte[] adjust_temp = new byte[2];
            _adjust_Changer.CopyTo(adjust_temp, 0);
            // Sent high byte first, so entries 8–15 land in the first byte, ending the
            // configuration block.
            C.Add(adjust_temp.Reverse().ToArray());


            // The returned buffer holds every field above in call order, with nothing added after
            // the last mask.
            return C;
        }
    }
}
