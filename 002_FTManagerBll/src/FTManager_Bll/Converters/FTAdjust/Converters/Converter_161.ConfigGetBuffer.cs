/*
 * Serializes the whole tuning configuration held in Ajuste.Config into one ByteArray by appending
 * every setting in a fixed sequence. Each numeric setting is divided by its resolution (0.1, 0.01
 * or 0.001), or left as is, then narrowed with Convert to Int16, UInt16 or Byte. Flag groups,
 * tables and repeated sub-blocks come from the *_GetBuffer helpers of the same partial class, and
 * their output is spliced in at fixed points. Arrays are written element by element, and two
 * boolean arrays are packed into 16-bit masks. Nothing is written between fields, so the buffer's
 * layout is simply the order of the Add calls.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_161 : IConverter
    {
        /// <summary>
        /// Builds the buffer by reading Ajuste.Config only, with no other state touched, so it can
        /// be called repeatedly with the same result for the same configuration. The position of
        /// every field depends on everything appended before it. Inserting, removing or reordering
        /// a single Add therefore shifts every later field. If any conversion throws, such as an
        /// OverflowException from Convert, the method exits without returning a partial buffer.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Starts empty and only grows. Each Add appends at the end in whatever encoding
            // ByteArray uses for the argument's type, so the call order below is the layout.
            ByteArray result = new ByteArray();

            // The helper outputs are appended whole, before any scalar, so the flag and
            // injection-angle blocks lead the buffer. Their size and content are decided inside
            // the helpers.
            result.Add(EngineFlags_GetBuffer());
            result.Add(InjAngleTable_GetBuffer());

            // Divides by the resolution to turn a real value into a whole count of 0.01 steps, for
            // example 1.5 / 0.01 gives 150. Convert.ToInt16(double) rounds to nearest, with exact
            // halves going to the even integer, so a quotient that lands slightly off a whole
            // number still gives the intended count. The scaled value must stay within
            // -32768..32767, which here limits the setting to ±327.67, or Convert throws
            // OverflowException.
            result.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Unscaled settings are converted as they stand, so the raw value itself must fit the
            // Int16 range.
            result.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));

            result.Add(IgnAngleTable_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth use ToUInt16, so they accept 0..65535 but a negative value
            // throws instead of wrapping.
            result.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            result.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            result.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // At 0.1 resolution, an angle of 12.5 becomes about 125, and the usable range is
            // ±3276.7.
            result.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // At 0.001 resolution, the range shrinks to ±32.767. A GapThreshold of 1.5 becomes
            // about 1500, but 40 would give 40000 and throw.
            result.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // WheelGapTable and EditionModeFlags come from helpers and sit between the wheel
            // scalars and MaxPress. Any change in their length moves everything after them.
            result.Add(WheelGapTable_GetBuffer());
            result.Add(EditionModeFlags_GetBuffer());
            // MaxPress uses 0.001 steps, so it is limited to ±32.767 in its own unit.
            result.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            // The launch-control flag block is appended between the two-step values and the bank
            // output counts.
            result.Add(LaunchControlFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            result.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // The element count comes from FiringOrder.Length, so the buffer grows by one Int16
            // per entry. A longer or shorter array changes the offset of every following field. An
            // empty array writes nothing here.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            // The throttle flag block precedes the ETC limits and the two PID gain sets. The gains
            // are written unscaled, while ETC_MaxTpsOpen is written in 0.1 steps.
            result.Add(ThrottleEtcFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The Borb and Pedal limits go out unscaled as four groups of max/min pairs, in 1A,
            // 1B, 2A, 2B, then pedal A, B order.
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flag block comes first. The idle limits after it mix raw values with
            // 0.1-step values.
            result.Add(IdleFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Both injector dead times use 0.001 steps, so 1.2 becomes about 1200.
            result.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // The aux-output flag block precedes the two electro-fan groups. Each group writes
            // high temperature, low temperature and fuel compensation, all in 0.1 steps.
            result.Add(AuxOutFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            // Both MapOutput limits use 0.001 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four are narrowed with ToByte rather than Int16, so each must be 0..255 after
            // rounding, or Convert throws.
            result.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            result.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            result.Add(Convert.ToByte(Ajuste.Config.CamBias));
            result.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            // The per-cylinder trim points use 0.001 steps and the A/C thresholds use mixed
            // scaling. TPS and enrich are in 0.1 steps, while RPM and delay are raw.
            result.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            result.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            // The Boost and Nitro blocks each write two TPS points in 0.1 steps and a raw PWM
            // value.
            result.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            // The burnout limits are raw RPM values, and its ignition and enrichment are in 0.1
            // steps.
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            result.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // The alert flag block separates the general settings from the idle-control group that
            // follows.
            result.Add(AlertasFlags_GetBuffer());

            // The idle PID and control group mixes 0.1-step positions and timing with raw gains
            // and RPM values. Each field keeps its own scale, with no shared factor.
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));

            // These are the aux-output idle values, followed by the electro-fan load compensations
            // and the ignition system delay, all of which use 0.1 steps except the RPM and speed
            // values.
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

            // The wheel flag block leads the tire and drivetrain geometry. Teeth counts and widths
            // are raw, while heights and rims are in 0.1 steps.
            result.Add(WheelFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio uses 0.01 steps, so 3.55 becomes about 355, and ratios above 327.67
            // throw.
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

            // GearRPMDrop is written raw, one Int16 per element, with the count set by the array's
            // own length.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

            // Each gear ratio is scaled by 0.01 individually. An entry of 2.86 becomes about 286.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear-ramp block from the helper is appended before the three-step settings.
            result.Add(GearRamps_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            // GearQtde is written as a plain value and does not control how many entries the gear
            // array loops write. Those counts come from the arrays' lengths.
            result.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

            // Analog gear levels use 0.01 steps, one entry per array element.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            // The low-peak values use ToByte like WheelPeak and CamPeak, so they must fit 0..255.
            result.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            result.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            // The per-gear shift-alert outputs are raw RPM values, one per element of
            // ShiftAlertOutRpmGear.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

            result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

            // ProNitro_Stages is written as a count only. The stage delay arrays further down take
            // their lengths from their own arrays.
            result.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

            // Among the closed-loop lambda settings, temperature and gains use 0.1 steps, and the
            // cut target uses 0.001 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // Both multipliers default to 1, so any DecQtty other than 1 or 2 sends the total flow
            // with no decimals kept.
            double FltAdjSwitchA = 1;
            double FltAdjSwitchB = 1;

            // DecQtty picks how many decimals of bank A's flow survive: 2 gives ×100, 1 gives ×10.
            // A flow of 123.45 with DecQtty 2 becomes 12345, and with DecQtty 1 becomes 1234 or
            // 1235 after rounding.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                FltAdjSwitchA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                FltAdjSwitchA = 10;

            // Bank B is chosen independently of bank A, so the two banks can carry different
            // decimal counts.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                FltAdjSwitchB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                FltAdjSwitchB = 10;

            // These multiply where the other fields divide, so the same Int16 limit applies after
            // scaling. A flow of 400 with DecQtty 2 gives 40000 and throws OverflowException.
            result.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * FltAdjSwitchA));
            result.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * FltAdjSwitchB));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            result.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            // ShiftAlertRPM is written before its per-gear array, which is written raw with one
            // entry per element.
            result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor is narrowed to UInt16, so it rejects negatives. TwoStepSensorValue is
            // a signed raw value.
            result.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

            // The ProNitro flags precede its TPS on/off thresholds, which use 0.1 steps.
            result.Add(ProNitroFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

            // The injection and ignition stage delays are two separate arrays, each in 0.01 steps
            // and each sized by its own length. The injection delays come first.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            // The hot idle reference uses 0.1 steps, matching the cold IdlePositionReference
            // written earlier.
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));

            // The second aux-output flag block leads the time-based and MAP-based output settings.
            // Their times use 0.01 steps, TPS uses 0.1 steps, and RPM, drive shaft and speed are
            // raw.
            result.Add(AuxOutFlags2_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

            // The nitro and boost two-step PWM values use 0.1 steps here, unlike Nitro_PWM and
            // Boost_PWM earlier, which are raw.
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));

            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            // The nitro retard ramp and the gear-change output time and pulse all use 0.01 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            // Each ProNitro return delay is scaled by 0.01, with one entry per element.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            result.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

            // The wheelie stages write height, yaw rate and retard in 0.1 steps, and the ramp and
            // duration in 0.01 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

            // The nitro on/off delays and ramps all use 0.01 steps. The cut level and range after
            // them are raw.
            result.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

            result.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

            // The four limiter range values are raw and go out in the order crank rev, drive-shaft
            // rev, drive-shaft speed, crank retard.
            result.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            result.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

            // TwoStepLockTime uses 0.1 steps, not the 0.01 used for most times in this method.
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            //FLAGS DE CONFIGURAÇÃO DE SENSORES DO MODULO DE ENTRADAS/SAIDAS DE INJEÇÃO E SONDAS LAMBDA
            result.Add(InjLambdaSensorsFlags_GetBuffer());

            // The power-reduction delay and duration use 0.01 steps, and the timing uses 0.1
            // steps.
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Wastegate pressures and P/I/D gains all use 0.001 steps, so each must stay within
            // ±32.767. TPS limits use 0.1 steps, and Wstgt_Output_Freq is raw.
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flag block sits between the CO2 bottle pressure and the two max-MAP
            // limits.
            result.Add(WstgtFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

            // The three gear-control cut arrays are written one after another, each sized by its
            // own length. Duration and level are raw, and ignition uses 0.1 steps.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            // The strain-gauge gear detection writes a raw gain, a lock time in 0.01 steps and two
            // forces in 0.001 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // The third aux-output flag block precedes the launch delay, which uses 0.001 steps,
            // unlike the two-step times above.
            result.Add(AuxOutFlags3_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));

            // The transbrake PWM and EGT alert limits use 0.1 steps, and the frequency is raw.
            result.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            result.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Packs the stage enables into a 16-bit mask that starts all false. Only indices
            // present in ProNitro_Stages_EN are set, so missing stages stay 0. An array longer
            // than 16 makes Set throw ArgumentOutOfRangeException.
            BitArray bitProNitro_Stages_EN = new BitArray(16);

            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bitProNitro_Stages_EN.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);

            // BitArray.CopyTo into bytes places bit i in byte i/8 at bit position i%8. Bits 0–7
            // land in Teste2[0] and bits 8–15 land in Teste2[1].
            byte[] Teste2 = new byte[2];
            bitProNitro_Stages_EN.CopyTo(Teste2, 0);

            // Reversing puts bits 8–15 first. With only stage 0 enabled, Teste2 is {0x01, 0x00}
            // and goes out as {0x00, 0x01}.
            result.Add(Teste2.Reverse().ToArray());

            // Accelerometer gain uses 0.01 steps, and the MAP minimum and fast wastegate target
            // use 0.001 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

            // Each per-gear fast wastegate target uses 0.001 steps, with one entry per element.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            // The fuel pump pulse uses 0.01 steps, the pre-launch target uses 0.001 steps, and the
            // RPM, filter and speed values are raw.
            result.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            result.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            result.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));

            result.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            result.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // Same 16-bit packing as the stage enables. Entries beyond the array's length stay 0,
            // and more than 16 entries throws.
            BitArray bitAdjust_Changer_EN = new BitArray(16);

            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                bitAdjust_Changer_EN.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);

            byte[] TesteBits = new byte[2];
            bitAdjust_Changer_EN.CopyTo(TesteBits, 0);

            // Reversed like the stage mask, so bits 8–15 are written before bits 0–7.
            result.Add(TesteBits.Reverse().ToArray());


            // The per-gear power-reduction arrays are written in duration, ignition, cut order.
            // Only ignition is scaled, in 0.1 steps.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            // Gear detection delays are raw, with one entry per element.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            // Pit-limit speed and cut are raw, and the ETC maximum uses 0.1 steps. The MAP filter
            // Q factor uses 0.01 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            result.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            result.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            result.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            result.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));

            // The transbrake timeout and safety PWM use 0.1 steps, and the attempt count is raw.
            result.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            result.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));

            result.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            result.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));

            // The fourth aux-output flag block separates the electro PWM settings from the lambda
            // protection time.
            result.Add(AuxOutFlags4_GetBuffer());

            result.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            result.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction-control flags precede its limits. Slip and the lock times use 0.1
            // steps, and RPM and speeds are raw.
            result.Add(TractionCtrlFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));

            // Unlike the other loops, the count here is the Config constant, not the array's
            // length. The array must hold at least that many entries or indexing throws, and any
            // extra entries are not written. Each level uses 0.001 steps.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));

            // The traction maximum retard and ETC values use 0.1 steps, and the cut value is raw.
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            // The eight generic outputs are serialized by the same helper in order 1 to 8.
            // Swapping two lines swaps their positions in the buffer.
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            // The cold and hot ETC idle start references both use 0.1 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

            // The nine traction PID gains use 0.001 steps, grouped as cut, retard, then ETC, each
            // in P, I, D order. The loop time is raw.
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));

            // The two-step retard level and range are raw, the limit uses 0.1 steps, and the
            // analog gear window uses 0.001 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));

            result.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

            // The four flow-meter K factors are raw, in the order pump A, pump B, return A, return
            // B.
            result.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            result.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            result.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            result.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));

            // The eight mechanical fuel stages are serialized by one helper in order 1 to 8.
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            // The TPS dead zones use 0.1 steps, and the last-gear timeout uses 0.01 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));

            // The second nitro block mirrors the first. TPS points, temperature and two-step
            // values use 0.1 steps, PWM and RPM are raw, and the ramp uses 0.01 steps.
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));

            // The Nitro2 delays and ramps all use 0.01 steps, in inj-off, ign-off, then start
            // order.
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));

            result.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));

            // The four VVTI blocks go out in the order intake 1, exhaust 1, intake 2, exhaust 2.
            result.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            result.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            result.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            result.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));

            // The flywheel teeth counts are raw. The blip ETC opening uses 0.1 steps, and its
            // timeout is raw.
            result.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            result.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));

            result.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));

            // The cam sync teeth table comes from its helper, followed by its tolerance in 0.1
            // steps.
            result.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            result.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));

            // The cam sensor blocks follow the same intake/exhaust order as the VVTI blocks and
            // close the buffer.
            result.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            result.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            result.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            result.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The buffer is returned only after every field has converted without throwing.
            return result;
        }
    }
}
