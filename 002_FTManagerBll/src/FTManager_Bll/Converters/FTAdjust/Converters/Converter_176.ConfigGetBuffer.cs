/*
 * Serializes the tuning configuration held in Ajuste.Config into a single ByteArray block.
 * ConfigGetBuffer reads each setting in a fixed sequence and adds it to the buffer. Physical
 * values are divided by their resolution (0.1, 0.01 or 0.001) and converted to 16-bit integers,
 * while a few go in as bytes or unsigned values. Arrays are written element by element. Grouped
 * settings such as flags, tables, generic outputs, mechanical fuel stages, VVT-i and cam sensors
 * come from the class's other *_GetBuffer helpers. The configuration is only read, each call
 * builds a new buffer, and any conversion that throws ends the call without returning a partial
 * buffer.
 */
using System;
using System.Collections;
using System.Linq;

using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_176 : IConverter {
        /// <summary>
        /// Builds the block in one pass with no headers or lengths between fields, so each value's
        /// position depends only on how much was added before it. Inserting, removing or reordering
        /// an Add call, or changing a scale factor, shifts or changes every later field for
        /// whatever reads this buffer.
        /// </summary>
        private ByteArray ConfigGetBuffer() {
            // A fresh buffer is created on every call, so no values carry over from an earlier
            // call.
            ByteArray buffer_config = new ByteArray();

            // Composite values come from helper methods whose output sizes are decided inside
            // those helpers. A change in any of them moves every field after it, just as adding a
            // scalar here would.
            buffer_config.Add(this.EngineFlags_GetBuffer()); //EngineFlags
            buffer_config.Add(this.InjAngleTable_GetBuffer()); //InjAngle
            // Scaled fields are stored as fixed point: the value is divided by its resolution, and
            // Convert.ToInt16 rounds the quotient to the nearest integer, ties to even. A
            // RotaryTimeSplit of 1.5 gives 1.5 / 0.01 = 150. The rounding matters because dividing
            // by 0.01 or 0.1 is inexact in binary: 0.3 / 0.1 evaluates to 2.9999999999999996,
            // which rounds to 3 here, whereas a plain (short) cast would truncate it to 2.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01)); //RotaryTimeSplit
            // Unscaled fields still pass through Convert.ToInt16, so they must fit in
            // -32768..32767. A HardCutRPM of 40000 would raise OverflowException and abandon the
            // whole buffer, not just this field. A fractional value is rounded half to even, so
            // 2.5 becomes 2 and 3.5 becomes 4.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.HardCutRPM)); //HardCutRPM
            buffer_config.Add(this.IgnAngleTable_GetBuffer());//IgnAngle
            // The cylinder count is written raw, with no resolution factor.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NoCilindros));//CilQty
            // WheelType and WheelTeeth use Convert.ToUInt16 instead. It accepts 0..65535 but
            // throws OverflowException on any negative value rather than wrapping it.
            buffer_config.Add(System.Convert.ToUInt16(Ajuste.Config.WheelType));//DynWheel
            buffer_config.Add(System.Convert.ToUInt16(Ajuste.Config.WheelTeeth));//WheelTeeth
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GapTeeth));//GapTeeth
            // At a resolution of 0.1 the representable range is -3276.8..3276.7; an
            // AdditionalToothAngle of 6.5 is written as 65.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));//AdicionalToothAngle
            // At a resolution of 0.001 only -32.768..32.767 fits. A GapThreshold of 1.25 becomes
            // 1250, while 40 would become 40000 and throw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));//GapThreshold
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));//TeethOneAlign
            // The wheel gap table and the edition mode flags are both produced by helpers and sit
            // between the tooth alignment and the MAP maximum.
            buffer_config.Add(this.WheelGapTable_GetBuffer()); //WheelGaps
            buffer_config.Add(this.EditionModeFlags_GetBuffer()); //EditionMode
            // MaxPress shares the 0.001 resolution, so the same ±32.767 limit applies; 2.5 is
            // written as 2500.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.MaxPress / 0.001)); //MapMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.MaxRPM)); //MaxRPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.StartRPM)); //StartRPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepCutRPM)); //TwoStepLimit
            // The two-step retard, ignition and enrichment values use 0.1 resolution, while the
            // cut RPM just above them is raw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1)); //TpsLimitRetard
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1)); //TwoStepIgnition
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1)); //LimitEnrich
            buffer_config.Add(this.LaunchControlFlags_GetBuffer()); //LaunchControl
            // The two bank output numbers are written back to back with no separator, so their
            // order is part of the layout.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.BankAOutNum)); //Inj12Num
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.BankBOutNum)); //Inj34Num
            // The firing order contributes one Int16 value per element, so the buffer size depends
            // on FiringOrder.Length. A longer or shorter array moves every later field, and a null
            // array throws NullReferenceException at the Length check.
            for(int FiringOrderIterator=0;FiringOrderIterator<Ajuste.Config.FiringOrder.Length; FiringOrderIterator++)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.FiringOrder[FiringOrderIterator])); //Ignorder
            // The throttle flags come from a helper and are followed by the ETC opening limit at
            // 0.1 resolution, so 85.5 is written as 855.
            buffer_config.Add(this.ThrottleEtcFlags_GetBuffer()); //ETCFlags
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1)); //ETCMaxTpsOpening
            // These gains are written unscaled, so any fractional part is lost to rounding: a KP
            // of 12.6 is stored as 13.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ETC_1_KP)); //MotorKP
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ETC_1_KI)); //MotorIP
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ETC_1_KD)); //MotorDP
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ETC_Code)); //ETCCode
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ETC_2_KP)); //MotorKD
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ETC_2_KI)); //MotorID
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ETC_2_KD)); //MotorDD
            // Each sensor limit is written raw as a Max/Min pair per channel. Swapping the two
            // values of a pair swaps what those positions carry.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Borb1AMax)); //Borb1AMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Borb1AMin)); //Borb1AMin
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Borb1BMax)); //Borb1BMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Borb1BMin)); //Borb1BMin
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Borb2AMax)); //Borb2AMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Borb2AMin)); //Borb2AMin
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Borb2BMax)); //Borb2BMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Borb2BMin)); //Borb2BMin
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.PedalAMax)); //PedalAMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.PedalAMin)); //PedalAMin
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.PedalBMax)); //PedalBMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.PedalBMin)); //PedalBMin
            // The idle flags are produced by a helper and placed ahead of the idle numeric
            // settings that follow.
            buffer_config.Add(this.IdleFlags_GetBuffer()); //Idle
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.MaxStep)); //StepMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdlePWMFrequency)); //IdleStepFreq
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleReactionLevel)); //IdleReactionLevel
            // The idle ignition limits use 0.1 resolution. An IdleIgnMin of -5 becomes -50, since
            // Int16 keeps the sign.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1)); //IdleMaxTiming
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1)); //IdleMinTiming
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1)); //FastInjectionTps_0
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1)); //FastInjectionTps_100
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1)); //ColdPercent
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1)); //StartUpIgnition
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1)); //TpsMaxInjection
            // Dead times use 0.001 resolution, so 1.2 is written as 1200 and anything above 32.767
            // throws.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001)); //InjectorDeadTime_A
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001)); //InjectorDeadTime_B

            // GearChangeOutRPM goes in unscaled and is followed directly by the auxiliary output
            // flags from AuxOutFlags_GetBuffer.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOutRPM)); //GearChangeOutRPM
            buffer_config.Add(this.AuxOutFlags_GetBuffer()); //Out16
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1)); //EletroHiTemp_1
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1)); //EletroLoTemp_1
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1)); //EletroFuelComp_1
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1)); //EletroHiTemp_2
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1)); //EletroLoTemp_2
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1)); //EletroFuelComp_2
            // The MAP output thresholds use the same 0.001 pressure resolution as MaxPress.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001)); //MapOutputHigh
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001)); //MapOutputLow
            // These four values are converted with Convert.ToByte, so each must lie in 0..255
            // after rounding; a negative value or 256 throws OverflowException.
            buffer_config.Add(System.Convert.ToByte(Ajuste.Config.WheelBias)); //WheelBias
            buffer_config.Add(System.Convert.ToByte(Ajuste.Config.WheelPeak)); //WheelPeak
            buffer_config.Add(System.Convert.ToByte(Ajuste.Config.CamBias)); //CamBias
            buffer_config.Add(System.Convert.ToByte(Ajuste.Config.CamPeak)); //CamPeak
            // The per-cylinder trim bounds are pressures at 0.001 resolution, matching the other
            // MAP values.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001)); //InjCylTrim_LoMap
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001)); //InjCylTrim_HiMap
            // The TPS threshold is scaled by 0.1, while the two RPM thresholds next to it are raw:
            // 75.5 is written as 755, but 6500 RPM is written as 6500.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1)); //AC_DeligarAcimaDe_TPS
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM)); //AC_DeligarAbaixoDe_RPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM)); //AC_DeligarAcimaDe_RPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1)); //AC_Enrich
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AC_Delay)); //AC_Delay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM)); //VTEC_AcionarAbaixoDe_RPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM)); //VTEC_AcionarAcimaDe_RPM
            // The boost output TPS points use 0.1 resolution, and the Boost_PWM value after them
            // is raw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1)); //Boost_TpsOut_0
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1)); //Boost_TpsOut_100
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Boost_PWM)); //Boost_PWM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM)); //TwoStepCutLag_RPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.CutOff_RPM)); //CutOff_RPM
            // CutOff_Delay uses 0.1 resolution, unlike most later delays, which use 0.01, so a
            // delay of 2.5 becomes 25 here.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1)); //CutOff_Delay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1)); //Nitro_TpsOut_0
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1)); //Nitro_TpsOut_100
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro_PWM)); //Nitro_PWM

            // The nitro minimum temperature uses 0.1 resolution. Among the burnout values, the
            // RPMs are raw, while ignition and enrichment use 0.1.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1)); //Nitro_TempMin
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Burnout_CutRPM)); //Burnout_CutRPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM)); //Burnout_LimitRPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1)); //Burnout_IgnDeg
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1)); //Burnout_Enrich
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM)); //Burnout_DisableRPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.SecureRPMLimit)); //SecureRPMLimit
            // BOOST_IncreaseButtonValue is scaled by 0.1, so 0.5 becomes 5.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1)); //BOOST_IncreaseButtonValue

            // The alert flags are produced by a helper and placed between the burnout block and
            // the idle control block.
            buffer_config.Add(this.AlertasFlags_GetBuffer()); //Alertas


            // The idle reference position and the position and advance compensations use 0.1
            // resolution. The RPM compensation and the PID gains after them are raw integers.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1)); //IdlePositionReference
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1)); //IdleLoadPosComp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp)); //IdleLoadRPMComp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1)); //IdleLoadAdvanceComp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdlePID_KP)); //IdlePID_KP
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdlePID_KI)); //IdlePID_KI
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdlePID_KD)); //IdlePID_KD
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate)); //IdleTargetAproachRate

            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand)); //IdleRPMDeadBand
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm)); //IdleMaxDeltaTargetRpm
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm)); //IdleBoundaryCtrlRpm
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1)); //AuxOut_Idle_MinTemp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1)); //AuxOut_Idle_MaxTemp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM)); //AuxOut_Idle_MaxRPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry)); //AuxOut_Idle_MaxRetry
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1)); //AuxOut_Idle_Enrich
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleControlSpeed)); //IdleControlSpeed
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1)); //IdleEletro1LoadComp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1)); //IdleEletro2LoadComp
            // IgnSystemDelay, at 0.1 resolution, closes the idle group; the wheel and shaft
            // measurement group starts next.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1)); //IgnSystemDelay


            // The wheel flags come from a helper. The tooth counts and widths that follow are raw,
            // while heights, rims and slick heights use 0.1 resolution, so a rim of 17 becomes
            // 170.
            buffer_config.Add(this.WheelFlags_GetBuffer()); //WheelFlags
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelFrontTeeths)); //WheelFrontTeeths
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelFrontWidth)); //WheelFrontWidth
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1)); //WheelFrontHeight
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1)); //WheelFrontRim
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1)); //WheelFrontSlickHeight
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelRearTeeths)); //WheelRearTeeths
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelRearWidth)); //WheelRearWidth
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1)); //WheelRearHeight
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1)); //WheelRearRim
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1)); //WheelRearSlickHeight
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.DriveShaftTeeths)); //DriveShaftTeeths
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Boost1BladeQtde)); //Boost1BladeQtde
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Boost1RPMDivider)); //Boost1RPMDivider
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Boost2BladeQtde)); //Boost2BladeQtde
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Boost2RPMDivider)); //Boost2RPMDivider
            // The drive shaft ratio uses 0.01 resolution: 3.73 becomes 373, and anything above
            // 327.67 overflows.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01)); //DriveShaftRatio
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth)); //DriveShaftWheelWidth
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1)); //DriveShaftWheelHeight
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1)); //DriveShaftWheelRim
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1)); //DriveShaftWheelSlickHeight

            // The input shaft tooth count is raw and is the last single value before the per-gear
            // RPM drop list.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.InputShaftTeeths)); //InputShaftTeeths

            // One entry is written per GearRPMDrop element, so the length of that array directly
            // sets how far all later fields are pushed.
            for (int gRDIterator = 0; gRDIterator < Ajuste.Config.GearRPMDrop.Length; ++gRDIterator)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearRPMDrop[gRDIterator])); //GearRPMDrop

            // The gear change and launch delays use 0.01 resolution, so 0.25 is written as 25.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01)); //GearChangeDelay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01)); //GearLaunchDelay

            // Each gear ratio is scaled by 0.01, so a ratio of 2.87 becomes 287. The array's own
            // Length decides how many values are written, which again shifts the rest of the
            // layout.
            for (int gSRIterator = 0; gSRIterator < Ajuste.Config.GearSpeedRatio.Length; ++gSRIterator)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearSpeedRatio[gSRIterator] / 0.01)); //GearRatio

            // The TPS retard for gear changes uses 0.1 resolution, like the other TPS values.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1)); //GearChgRetTPS

            // The global ignition limits use 0.1 resolution; a minimum of -10 is written as -100.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1)); //IgnMaxTiming
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1)); //IgnMinTiming

            // The gear ramp data is produced by GearRamps_GetBuffer, so its size and content are
            // decided there.
            buffer_config.Add(this.GearRamps_GetBuffer()); //GearRamps

            // ThreeStepStartPress is a pressure at 0.001 resolution and has the same ±32.767 limit
            // as MaxPress.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001)); //ThreeStepStartPress
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM)); //ThreeStepCutRPM
            // GearQtde is written as a raw value of its own. Nothing here ties it to the per-gear
            // arrays, whose loops run over their own Length.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearQtde)); //GearQtde
            
            // The three-step lag RPM is raw, while its TPS retard, ignition and enrichment use 0.1
            // resolution; TwoStepStartVelocity after them is raw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM)); //ThreeStepCutLag_RPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1)); //ThreeStepTPSRetard
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1)); //ThreeStepIgnDeg
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1)); //ThreeStepEnrich
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity)); //TwoStepStartVelocity

            // Each analog gear threshold uses 0.01 resolution, so 2.45 becomes 245.
            for (int gSRIterator = 0; gSRIterator < Ajuste.Config.GearAnalogLevels.Length; ++gSRIterator)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearAnalogLevels[gSRIterator] / 0.01)); //GearAnalogLevels

            // The low peak values are bytes again and are limited to 0..255, like WheelPeak and
            // CamPeak.
            buffer_config.Add(System.Convert.ToByte(Ajuste.Config.WheelPeakLo)); //WheelPeakLo
            buffer_config.Add(System.Convert.ToByte(Ajuste.Config.CamPeakLo)); //CamPeakLo
            
            // One raw RPM value is written per element of ShiftAlertOutRpmGear.
            for (int sOARIterator = 0; sOARIterator < Ajuste.Config.ShiftAlertOutRpmGear.Length; ++sOARIterator)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[sOARIterator])); //ShiftAlertOutRpmGear

            // The first-gear time uses 0.01 resolution, so 1.5 becomes 150.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01)); //ShiftAlertOutFirstGearTime

            // The ProNitro stage count is raw and, like GearQtde, does not size any of the
            // ProNitro loops below.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ProNitro_Stages)); //ProNitroStages

            //Closed Loop
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1)); //LambdaClosedLoopTemp
            // The closed-loop PID gains are scaled by 0.1, unlike the raw ETC and idle PID gains,
            // so a KP of 2.5 becomes 25.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1)); //LambdaClosedLoopKP
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1)); //LambdaClosedLoopKI
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1)); //LambdaClosedLoopKD
            // The cut target uses 0.001 resolution, so a target of 0.85 becomes 850.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001)); //LambdaClosedLoopCutTarget
            // Both bank flow factors start at 1 and are replaced by 10 or 100 according to the
            // matching DecQtty flag. Any flag value other than 1 or 2, including 0, keeps the
            // factor at 1.
            var bankAIncrement = 1d;
            var bankBIncrement = 1d;
            // Bank A and bank B are decided independently, so the two banks may use different
            // precisions.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                bankAIncrement = 100d;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                bankAIncrement = 10d;
            // The same mapping applies to bank B: 2 gives 100, 1 gives 10, and anything else
            // leaves 1.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                bankBIncrement = 100d;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                bankBIncrement = 10d;
            // Flows are multiplied by the chosen factor rather than divided by a resolution. With
            // DecQtty 1, a flow of 123.4 becomes 1234; with DecQtty 2, 123.45 becomes 12345, and
            // any flow of 327.68 or more then overflows Int16.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * bankAIncrement)); //Inj_BankA_TotalFlow
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * bankBIncrement)); //Inj_BankB_TotalFlow
            // The loop time and the lower and upper RPM bounds of the closed-loop window are raw
            // integers.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime)); //LambdaClosedLoopLoopTime
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf)); //LambdaClosedLoopRpmInf
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup)); //LambdaClosedLoopRpmSup

            // FuelType goes through Convert.ToInt16 directly, so its value must convert to a
            // 16-bit integer or the call throws.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.FuelType)); //FuelType

            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ShiftAlertRPM)); //ShiftAlertRPM

            // One raw RPM is written per element of ShiftAlertRpmGear, separately from the
            // ShiftAlertOutRpmGear list written earlier.
            for (int gSRIterator = 0; gSRIterator < Ajuste.Config.ShiftAlertRpmGear.Length; ++gSRIterator)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[gSRIterator])); //ShiftAlertRpmGear

            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider)); //LambdaClosedLoop_RangeDivider
            // The TPS idle target uses 0.001 resolution. TwoStepSensor, on the next line, goes
            // through Convert.ToUInt16 and so rejects negative values.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001)); //LambdaClosedLoop_TpsIdleTarget
            buffer_config.Add(System.Convert.ToUInt16(Ajuste.Config.TwoStepSensor)); //TwoStepSensor
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepSensorValue)); //TwoStepSensorValue

            // The ProNitro flags come from a helper, followed by the on and off TPS thresholds at
            // 0.1 resolution.
            buffer_config.Add(this.ProNitroFlags_GetBuffer()); //ProNitroFlags
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1)); //ProNitroTpsOnAbove
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1)); //ProNitroTpsOffBelow
            // The stage delays are written per element at 0.01 resolution, with the whole
            // injection list before the ignition list; a delay of 0.35 becomes 35.
            for (int ItrIn = 0; ItrIn < Ajuste.Config.ProNitroInjStagesDelay.Length; ++ItrIn)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[ItrIn] / 0.01)); //ProNitroInjStagesDelay
            for (int ItrIn = 0; ItrIn < Ajuste.Config.ProNitroIgnStagesDelay.Length; ++ItrIn)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[ItrIn] / 0.01)); //ProNitroIgnStagesDelay

            // The hot idle reference uses 0.1 resolution and is followed by the second set of
            // auxiliary flags from AuxOutFlags2_GetBuffer.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1)); //IdlePositionReferenceHot
            buffer_config.Add(this.AuxOutFlags2_GetBuffer()); //AuxOut2
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01)); //GearRpmDropTimeout
            // For the time-based output, the time and pulse use 0.01 resolution, the RPM, drive
            // shaft and speed triggers are raw, and the TPS trigger uses 0.1.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01)); //TimeBasedOutput_Time
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01)); //TimeBasedOutput_Pulse
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM)); //TimeBasedOutput_RPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1)); //TimeBasedOutput_TPS
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft)); //TimeBasedOutput_DriveShaft
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed)); //TimeBasedOutput_Speed
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.MapOutput_RPM)); //MapOutput_RPM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1)); //MapOutput_TPS
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1)); //Nitro2StepPWM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1)); //Boost2StepPWM
            // The nitro and boost two-step PWM, the gear change enrichment and the nitro two-step
            // enrichment and retard use 0.1 resolution. The nitro RPM window is raw, and the ramp
            // and gear change output times use 0.01.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1)); //GearChangeTpsEnrich            
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1)); //Nitro2StepEnrich
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1)); //Nitro2StepRetard
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NitroRpmMin)); //NitroRpmMin
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NitroRpmMax)); //NitroRpmMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01)); //NitroRetRampTime
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01)); //GearChangeOut_Time
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01)); //GearChangeOut_Pulse
            // One entry is written per ProNitroReturnDelay element, at 0.01 resolution.
            for (int ItrIn = 0; ItrIn < Ajuste.Config.ProNitroReturnDelay.Length; ++ItrIn)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[ItrIn] / 0.01)); //ProNitroReturnDelay
            // The cam sync position and the wheelie heights, yaw rates and retard use 0.1
            // resolution, while the wheelie ramp and duration times use 0.01.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1)); //CamSyncPosition
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1)); //WheelieRetardStageHeight
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1)); //WheelieRetardStageYawrate
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1)); //WheelieRetardStageRetard
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01)); //WheelieRetardStageRetRamp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1)); //WheelieCutStageHeight
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1)); //WheelieCutStageYawrate
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01)); //WheelieCutStageDuration
            // The nitro off delays and ramps use 0.01 resolution, so 0.2 becomes 20.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01)); //NitroInjOffDelay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01)); //NitroInjOffRamp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01)); //NitroIgnOffDelay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01)); //NitroIgnOffRamp
            // The cut levels and RPM or speed ranges are raw integers. The nitro start delays
            // between them use 0.01.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel)); //IgnitionMaxCutLevel
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange)); //IgnitionMaxCutRange
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01)); //NitroInjStartDelay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01)); //NitroIgnStartDelay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange)); //CrankShaftRevLimiterRpmRange
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange)); //DriveShaftRevLimiterRpmRange
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange)); //DriveShaftSpdLimiterSpdRange
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange)); //CrankShaftRevRetardRpmRange
            // TwoStepLockTime uses 0.1 resolution, while the remaining two-step lock and cut
            // values are raw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1)); //TwoStepLockTime
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin)); //TwoStepLockRpmMin
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel)); //TwoStepMaxCutLevel
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange)); //TwoStepMaxCutRange
            // The injector and lambda sensor flags come from a helper. The power-reduction delay
            // and duration that follow use 0.01 resolution, the timing uses 0.1, and the cut level
            // is raw.
            buffer_config.Add(this.InjLambdaSensorsFlags_GetBuffer()); //InjLambdaSensorsFlags
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01)); //GearChangeOut_PowerRed_Delay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01)); //GearChangeOut_PowerRed_Duration
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1)); //GearChangeOut_PowerRed_Timing
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel)); //GearChangeOut_PowerRed_CutLevel

            // The wastegate pressure targets use 0.001 resolution and the TPS limits use 0.1, so a
            // target of 1.2 becomes 1200 and a TPS of 30 becomes 300.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001)); //Wstgt_Target
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1)); //Wstgt_MinTps
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001)); //Wstgt_MinMap
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1)); //Wstgt_Progout_MinTPS
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1)); //Wstgt_Progout_MaxTPS
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01)); //Wstgt_Off_Delay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001)); //Wstgt_Target_Burnout
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001)); //Wstgt_Target_TwoStep
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001)); //Wstgt_Target_ThreeStep
            // The boost increment and CO2 bottle pressure are pressures at 0.001 resolution, like
            // the wastegate targets.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001)); //Wstgt_Boostp_Increment
            // The output frequency is raw, but the three wastegate PID gains are scaled by 0.001,
            // so a gain of 0.75 becomes 750 and gains above 32.767 overflow.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq)); //Wstgt_Output_Freq
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001)); //Wstgt_P_Gain
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001)); //Wstgt_I_Gain
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001)); //Wstgt_D_Gain
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001)); //Wstgt_Co2Bottle_Press
            // The wastegate flags sit between the CO2 bottle pressure and the MAP pressure limits.
            buffer_config.Add(this.WstgtFlags_GetBuffer()); //WstgtFlags

            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001)); //Wstgt_Max_MapPress
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001)); //Wstgt_Max_MapPress_TwoStep
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1)); //GearCtrl_MinTps_Val            
            // Three per-gear arrays are written one after another, each in full: all cut
            // durations, then all ignition values at 0.1 resolution, then all cut levels. Each
            // array's own Length decides how many values it contributes.
            for (int gIt = 0; gIt < Ajuste.Config.GearCtrl_Cut_Duration.Length; ++gIt)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[gIt])); //GearCtrl_Cut_Duration
            for (int gIt = 0; gIt < Ajuste.Config.GearCtrl_Cut_Ign.Length; ++gIt)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[gIt] / 0.1)); //GearCtrl_Cut_Ign
            for (int gIt = 0; gIt < Ajuste.Config.GearCtrl_Cut_Level.Length; ++gIt)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[gIt])); //GearCtrl_Cut_Level

            // The GearDetect_Stgage gain is raw, its lock time uses 0.01 resolution, and both
            // force thresholds use 0.001.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain)); //GearDetect_Stgage_Gain
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01)); //GearDetect_Stgage_Lock_Time
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001)); //GearDetect_Stgage_Force_Forward
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001)); //GearDetect_Stgage_Force_Backwrd

            // The third set of auxiliary flags is produced by a helper.
            buffer_config.Add(this.AuxOutFlags3_GetBuffer()); //AuxOutFlags3

            // TwoStep_Lauch_Delay uses 0.001 resolution, finer than the other delays, so 0.5
            // becomes 500 and anything above 32.767 throws.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001)); //TwoStep_Lauch_Delay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1)); //TransbreakPulse_PWM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ)); //TransbreakPulse_FREQ
            // The EGT alert thresholds use 0.1 resolution, so 950 becomes 9500 and values above
            // 3276.7 overflow.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1)); //ALERT_EGT_HI_VAL
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1)); //ALERT_EGT_LO_VAL

            // The stage enable booleans are packed into a 16-bit mask instead of one value each.
            // The BitArray starts all false, so stages beyond the array's length read as disabled;
            // an array longer than 16 makes Set throw ArgumentOutOfRangeException.
            var ProNitroStages_EN_BitArray = new BitArray(16);
            for (int gIt = 0; gIt < Ajuste.Config.ProNitro_Stages_EN.Length; ++gIt)
                ProNitroStages_EN_BitArray.Set(gIt, Ajuste.Config.ProNitro_Stages_EN[gIt]); //ProNitro_Stages_EN
            // BitArray.CopyTo puts bits 0–7 in the first byte and bits 8–15 in the second, each
            // starting from the least significant bit.
            var ProNitroStages_EN_ByteArrayTemp = new byte[2];
            ProNitroStages_EN_BitArray.CopyTo(ProNitroStages_EN_ByteArrayTemp, 0);
            // Reversing puts the byte that holds bits 8–15 first. For example, if only stages 0
            // and 9 are enabled, CopyTo yields {0x01, 0x02} and the buffer receives 0x02 then
            // 0x01.
            buffer_config.Add(ProNitroStages_EN_ByteArrayTemp.Reverse().ToArray()); //ProNitro_Stages_EN

            // The accelerometer gain uses 0.01 resolution, while the generic PWM MAP minimum and
            // the single fast wastegate target use 0.001.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01)); //Accelerometer_Gain
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001)); //GenPwmOut_MapMin_Val
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001)); //WSTGT_Target_Fast_Single
            // One fast wastegate target is written per element of WSTGT_Target_Fast_Gear, each at
            // 0.001 resolution.
            for (int gIt = 0; gIt < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; ++gIt)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[gIt] / 0.001)); //WSTGT_Target_Fast_Gear[]
            // The fuel pump pulse time uses 0.01 resolution, the pre-launch target uses 0.001, and
            // the RPM, filter, speed, frequency and tooth window values are raw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01)); //FuelPump_Pulse_Time
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value)); //RPMBasedOut_RPM_Value
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001)); //WSTGT_Target_PreLaunch
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Accel_Filter_Level)); //Accel_Filter_Level
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max)); //DiffCtrl_Speed_Max
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.LineLock_FREQ)); //LineLock_FREQ
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window)); //CamSync_Teeth_Window

            // Adjust_Changer_EN is packed with the same 16-bit scheme as the ProNitro stage mask.
            // Entries past the array's end stay false, more than 16 entries throw, and the reverse
            // writes the high byte first.
            var Adjust_Changer_EN_BitArray = new BitArray(16);
            for (int gIt = 0; gIt < Ajuste.Config.Adjust_Changer_EN.Length; ++gIt)
                Adjust_Changer_EN_BitArray.Set(gIt, Ajuste.Config.Adjust_Changer_EN[gIt]); //Adjust_Changer_EN
            var Adjust_Changer_EN_ByteArrayTemp = new byte[2];
            Adjust_Changer_EN_BitArray.CopyTo(Adjust_Changer_EN_ByteArrayTemp, 0);
            buffer_config.Add(Adjust_Changer_EN_ByteArrayTemp.Reverse().ToArray()); //Adjust_Changer_EN

            // Four per-gear arrays follow, each written in full before the next; only the ignition
            // list is scaled by 0.1.
            for (int gIt = 0; gIt < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; ++gIt)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[gIt])); //GearChangeOut_PowerRed_Dur[]
            for (int gIt = 0; gIt < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; ++gIt)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[gIt] / 0.1)); //GearChangeOut_PowerRed_Ign[]
            for (int gIt = 0; gIt < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; ++gIt)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[gIt])); //GearChangeOut_PowerRed_Cut[]
            for (int gIt = 0; gIt < Ajuste.Config.GearDetect_Delay.Length; ++gIt)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearDetect_Delay[gIt])); //GearDetect_Delay[]
            // The pit limit speed and cut are raw, and the pit limit ETC maximum uses 0.1
            // resolution.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value)); //PitLimit_Speed_Value
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value)); //PitLimit_Cut_Value
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1)); //PitLimit_Etc_Max
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Map_Average_Samples)); //Map_Average_Samples
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC)); //Map_DigFilter_FC
            // The MAP filter sample count and cutoff are raw, while the Q factor uses 0.01
            // resolution, so 0.71 becomes 71.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01)); //Map_DigFilter_QFactor
            // The transbreak timeout and PWM use 0.1 resolution, the attempt count and PWM
            // frequency are raw, and the AC duty uses 0.1.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1)); //Transbreak_Timeout_Value
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts)); //Transbreak_AddSafe_Attempts
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1)); //Transbreak_AddSafe_PWM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq)); //Eletro1_PWM_Freq
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1)); //Eletro1_PWM_Duty_AC
            // The fourth set of auxiliary flags comes first, then the raw fast protection time and
            // Speed_Wheel_Lock at 0.01 resolution.
            buffer_config.Add(this.AuxOutFlags4_GetBuffer()); //AuxOutFlags4
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time)); //Inj_Lambda_FastProt_Time
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01)); //Speed_Wheel_Lock

            // The traction control flags come from a helper. Its RPM and speed limits are raw, its
            // slip minimum and lock times use 0.1, and the table count is raw.
            buffer_config.Add(this.TractionCtrlFlags_GetBuffer()); //TractionCtrlFlags
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min)); //TractionCtrl_RPM_Min
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1)); //TractionCtrl_Slip_Min
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min)); //TractionCtrl_Speed_Min
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max)); //TractionCtrl_Speed_Max
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1)); //TractionCtrl_GearChange_Lock
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1)); //TractionCtrl_ValidLaunch_Lock
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty)); //TractionCtrl_Tables_Qtty

            // Unlike the other arrays, this loop counts to the constant
            // Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH, so exactly that many entries are written
            // regardless of the array's size. Entries beyond the constant are not written, and a
            // shorter array throws IndexOutOfRangeException. Each level uses 0.001 resolution.
            for (int gIt = 0; gIt < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; ++gIt)
                buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[gIt] / 0.001)); //TractionCtrl_Analog_Levels[]

            // The reaction level and maximum cut are raw, while the maximum retard and both ETC
            // limits use 0.1 resolution.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level)); //TractionCtrl_Reaction_Level
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1)); //TractionCtrl_ActMax_Retard
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut)); //TractionCtrl_ActMax_Cut
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1)); //TractionCtrl_ActMax_ETC
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1)); //TwoStep_Max_ETC

            // All eight generic outputs are serialized by the same helper in fixed order from 1 to
            // 8; swapping two arguments would swap their positions in the block.
            buffer_config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1)); //GenericOutput_1
            buffer_config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2)); //GenericOutput_2
            buffer_config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3)); //GenericOutput_3
            buffer_config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4)); //GenericOutput_4
            buffer_config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5)); //GenericOutput_5
            buffer_config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6)); //GenericOutput_6
            buffer_config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7)); //GenericOutput_7
            buffer_config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8)); //GenericOutput_8

            // The cold and hot ETC start positions use 0.1 resolution.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1)); //Idle_Start_Pos_Ref_Cold_ETC
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1)); //Idle_Start_Pos_Ref_Hot_ETC 

            // The traction control PID gains for cut, retard and ETC use 0.001 resolution, so each
            // must lie within ±32.767; the loop time after them is raw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001)); //TractionCtrl_Cut_P
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001)); //TractionCtrl_Cut_I
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001)); //TractionCtrl_Cut_D
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001)); //TractionCtrl_Ret_P
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001)); //TractionCtrl_Ret_I
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001)); //TractionCtrl_Ret_D
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001)); //TractionCtrl_ETC_P
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001)); //TractionCtrl_ETC_I
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001)); //TractionCtrl_ETC_D
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time)); //TractionCtrl_PID_Loop_Time
            // The three-step lock time uses 0.1 resolution, followed by the raw lock RPM and the
            // raw two-step retard level and range; the retard limit uses 0.1.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1)); //ThreeStep_LockTime
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min)); //ThreeStep_LockRPM_Min
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level)); //TwoStep_Ret_Level
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range)); //TwoStep_Ret_Range
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1)); //TwoStep_Ret_Limit
            // The analog gear detection window uses 0.001 resolution and the flex fuel safe
            // mixture uses 0.1, while the pump and return K factors are raw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001)); //GearDetect_Analog_Window
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1)); //FlexFuel_Safe_Mixture
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K)); //Flow_Pump_A_K
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K)); //Flow_Pump_B_K
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Flow_Return_A_K)); //Flow_Return_A_K
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Flow_Return_B_K)); //Flow_Return_B_K

            // The eight mechanical fuel stages share one helper and are written in order from 1 to
            // 8.
            buffer_config.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1)); //MechFuelStage_1
            buffer_config.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2)); //MechFuelStage_2
            buffer_config.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3)); //MechFuelStage_3
            buffer_config.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4)); //MechFuelStage_4
            buffer_config.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5)); //MechFuelStage_5
            buffer_config.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6)); //MechFuelStage_6
            buffer_config.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7)); //MechFuelStage_7
            buffer_config.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8)); //MechFuelStage_8

            // The TPS dead zones use 0.1 resolution and the last-gear timeout uses 0.01.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1)); //InjFast_TPS_DeadZone
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1)); //InjDecay_TPS_DeadZone
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01)); //GearChangeout_LastGear_Timeout

            // The second nitro block uses the same resolutions as the first. TPS points, minimum
            // temperature and the two-step PWM, enrichment and retard use 0.1; the main PWM and
            // the RPM window are raw; ramps and delays use 0.01.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1)); //Nitro2_TpsOut_0
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1)); //Nitro2_TpsOut_100
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_PWM)); //Nitro2_PWM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1)); //Nitro2_Temp_Min
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1)); //Nitro2_2stepPWM
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1)); //Nitro2_2stepEnrich
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1)); //Nitro2_2stepRetard
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin)); //Nitro2_RpmMin
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax)); //Nitro2_RpmMax
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01)); //Nitro2_RetRampTime
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01)); //Nitro2_InjOffDelay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01)); //Nitro2_InjOffRamp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01)); //Nitro2_IgnOffDelay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01)); //Nitro2_IgnOffRamp
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01)); //Nitro2_InjStartDelay
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01)); //Nitro2_IgnStartDelay

            // The launch block time uses 0.01 resolution and is the last scalar before the VVT-i
            // group.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01)); //GearController_Launch_Block

            //VVT-i
            buffer_config.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1)); //VVTI_Intake_1
            // The VVT-i channels are serialized by one helper in the order Intake_1, Exaust_1,
            // Intake_2, Exaust_2.
            buffer_config.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1)); //VVTI_Exaust_1
            buffer_config.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2)); //VVTI_Intake_2
            buffer_config.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2)); //VVTI_Exaust_2

            // The flywheel tooth counts are raw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth)); //FlyWheelRPM_Eng_Teeth
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth)); //FlyWheelRPM_Main_Teeth

            // The blip opening uses 0.1 resolution, and the blip timeout is raw.
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1)); //Blip_ETC_Opening
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.Blip_Timeout)); //Blip_Timeout

            // The cam sync tooth table comes from a helper and is followed by its tolerance at 0.1
            // resolution.
            buffer_config.Add(this.CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable)); //CamSyncTeethTable
            buffer_config.Add(System.Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1)); //CamSync_Teeth_Tolerance

            // The cam sensors use the same Intake_1, Exaust_1, Intake_2, Exaust_2 order as the
            // VVT-i block and are the last fields written.
            buffer_config.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1)); //CamSensor_Intake_1
            buffer_config.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1)); //CamSensor_Exaust_1
            buffer_config.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2)); //CamSensor_Intake_2
            buffer_config.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2)); //CamSensor_Exaust_2

            // The method keeps no reference to the buffer, so the caller receives the only
            // reference to it.
            return buffer_config;
        }
    }
}
