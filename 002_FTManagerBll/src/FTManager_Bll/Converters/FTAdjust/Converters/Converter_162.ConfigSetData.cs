/*
 * Decodes one configuration block from a ByteArray into the shared Ajuste.Config model, inside one
 * method of the partial Converter_162 class. A single offset, idx, is passed by ref to every read,
 * so each field starts where the previous one ended. Fixed-size sub-blocks are cut out with
 * SubArrayFromRefIdx and passed to the matching *_SetData helpers; some of these helpers also
 * receive the model object they fill. Scalars are 16-bit values plus a few single bytes, either
 * scaled by 0.1, 0.01 or 0.001 or left raw. Array loops take their counts from the model, so the
 * model's shape and the wire layout must agree. Two bank totals are held back and scaled at the
 * end, using decimal counts from a flag block decoded between their read and their store.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// Decodes the configuration block into Ajuste.Config in one forward pass. Every field is
        /// read in a fixed order at the offset left by the previous read, so the layout is purely
        /// positional. Inserting, removing or resizing any read shifts every field after it.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Each assignment writes into Ajuste.Config as soon as its value is read. If any call
            // throws partway through, the fields before it already hold the new values and the
            // fields after it keep their old ones.
            try
            {
                // The block is read from the first byte of buffer, so all offsets below count from
                // zero. With two bytes per short read, the engine flags occupy offsets 0 to 7.
                int idx = 0;
                // The flag and table blocks have fixed byte sizes. The sub-array is sized here,
                // and the offset moves past it whatever the callee reads.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The injection angle table starts at offset 8, and the offset leaves it at 200,
                // where RotaryTimeSplit is read.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
                // Signed 16-bit values scaled by 0.01: raw 1234 becomes 12.34, and the range is
                // -327.68 to 327.67. Fields scaled by 0.1 work the same way, so raw 155 becomes
                // 15.5, and 0.001 gives three decimals, so raw 1013 becomes 1.013.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // Stored as the raw short with no scaling, at offset 202. The ignition angle table
                // that follows covers offsets 204 to 267.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
                // The ignition table is cut at a fixed 64 bytes. After it, the cylinder count is
                // read at offset 268.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
                // Counts and RPM limits are stored as raw signed shorts with no scaling. A raw
                // value above 32767 on the wire arrives negative.
                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
                // The raw unsigned code is cast straight to the enum and is not checked, unlike
                // the TryParseEnum fields further on. A code with no named member is stored as it
                // stands.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
                // Unlike most counts, the teeth count is read unsigned, so the full 0 to 65535
                // range is accepted.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
                // The gap count is read signed, although the tooth count just before it is
                // unsigned. A value above 32767 therefore arrives negative here but would stay
                // positive in WheelTeeth.
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
                // Signed with 0.1 scaling, so negative angles can be represented: raw -35 gives
                // -3.5 and raw 1200 gives 120.0.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The threshold keeps three decimals: raw 1500 becomes 1.5 and raw 250 becomes
                // 0.25.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // Uses the same 0.1 scaling as the additional tooth angle, so raw 3600 becomes
                // 360.0.
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The wheel gap table is always a fixed 48-byte span. WheelTeeth and GapTeeth,
                // read above, do not change how many bytes it consumes.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));
                // The edition mode flags take two bytes, the same size as the launch control and
                // idle flag blocks further on.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Pressure with three decimals: raw 2500 gives 2.5, and the largest value that can
                // be represented is 32.767.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // The RPM limits from here through TwoStepCutRPM are kept as raw shorts and are
                // not converted to double.
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
                // The three two-step values share 0.1 scaling, so raw 50 gives 5.0 for the retard,
                // the ignition degrees and the enrichment alike.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The launch control flags follow the two-step values directly. As with the other
                // flag blocks, the helper decodes the bits, not this method.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Bank A's output number is read before bank B's, and both are raw shorts.
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
                // The loop count comes from the length of the model's array and not from the
                // buffer. The number of values consumed here therefore has to match the array
                // size, or every later field is read at a shifted offset. The same rule applies to
                // every array loop below.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) { Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx); } 
                // The throttle flags span four bytes, twice the size of the two-byte flag blocks
                // around them.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                // Maximum opening with one decimal, so raw 1000 becomes 100.0.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The order on the wire is the first gain set (KP, KI, KD), then ETC_Code, then
                // the second gain set. Because the code sits between the two sets, regrouping the
                // gains would shift it.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idx);
                // Each limit pair is read maximum first, then minimum, for 1A, 1B, 2A and 2B. The
                // pedal A and B pairs follow in the same order, twelve raw shorts in all.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref idx);
                // The pedal pairs keep the same maximum-then-minimum order as the limits above
                // them.
                Ajuste.Config.PedalAMax = buffer.ToShort(ref idx);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref idx);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref idx);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref idx);
                // The idle flags occupy two bytes and are followed by the idle step and PWM
                // settings.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // MaxStep, IdlePWMFrequency and IdleReactionLevel are all stored as raw shorts.
                Ajuste.Config.MaxStep = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * .1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * .1;
                // The fast injection deltas are read for 0 percent TPS before 50 percent, and both
                // use 0.1 scaling.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The startup ignition and the TPS limit for startup injection both carry one
                // decimal.
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // Dead times keep three decimals, so raw 850 becomes 0.85. Bank A is read before
                // bank B.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // Stored as a raw short and followed immediately by the eight-byte auxiliary
                // output flags.
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);
                // This is the first of four eight-byte auxiliary output flag blocks. Each one is
                // decoded by its own helper at a different point in the stream.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // Output 1's high temperature, low temperature and fuel compensation are read
                // before the same three values for output 2, all with 0.1 scaling.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The map output limits keep three decimals, high before low: raw 1013 gives
                // 1.013.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // The bias and peak settings are single bytes, so the offset advances by one for
                // each field here instead of by two.
                Ajuste.Config.WheelBias = buffer[idx++];
                Ajuste.Config.WheelPeak = buffer[idx++];
                Ajuste.Config.CamBias = buffer[idx++];
                Ajuste.Config.CamPeak = buffer[idx++];
                // After the four single bytes, the cylinder trims go back to 16-bit reads with
                // three decimals, so raw 1050 gives 1.05.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // The TPS threshold for disabling A/C carries one decimal. The RPM window that
                // follows is read lower bound first, then upper bound, both raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
                // The A/C enrichment uses 0.1 scaling, while the delay right after it is kept as a
                // raw short.
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
                // The VTEC activation window is read lower bound first, then upper bound, as raw
                // shorts.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);
                // The boost output TPS points are read for 0 and then 100, each with one decimal.
                // The PWM value after them is raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);
                // The two-step cut lag and the cut-off RPM are raw shorts. The cut-off delay after
                // them has one decimal.
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The nitro group follows the boost pattern: two TPS points with one decimal, a
                // raw PWM, then a minimum temperature with one decimal.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The burnout group reads two raw RPM values, then ignition degrees and enrichment
                // with 0.1 scaling, then a raw disable RPM.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);
                // The secure RPM limit is a raw short. The boost increase step after it has one
                // decimal.
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The size comes from the flags type's own constant, so that type controls how far
                // the offset advances here.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, AlertasFlagsType.SIZE_BYTES));
                // The idle position reference and the load position compensation use 0.1 scaling.
                // The load RPM compensation on the next line is taken as whole units instead.
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // No scaling is applied: raw 200 stays 200.0.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The idle PID gains are raw shorts and are not converted to double.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);
                // These idle values are stored unscaled, as whole units converted straight to
                // double.
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref idx));
                // The auxiliary idle output values use different scales: startup and temperature
                // have one decimal, the two RPM values are whole units, and the enrichment has one
                // decimal.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The control speed is unscaled. Both electro load compensations and the ignition
                // system delay after it carry one decimal.
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // This uses the same pattern as the alert flags: WheelFlagsType.SIZE_BYTES sets
                // the span consumed.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, WheelFlagsType.SIZE_BYTES));
                // The front wheel is read as teeth, width, height, rim and slick height. Teeth and
                // width are whole numbers, and the other three have one decimal. The rear wheel
                // repeats this order and scaling.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The drive shaft teeth, and the blade counts and RPM dividers of both boost
                // pickups, are all whole numbers.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                // The ratio has two decimals, so raw 355 gives 3.55.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // The drive shaft wheel dimensions repeat the width, height, rim and slick height
                // pattern of the front and rear wheels.
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // A whole number, read just before the per-gear RPM drops.
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                // Each entry is read as unsigned 16-bit, so raw values above 32767 stay positive
                // instead of wrapping to a negative number.
                for (int x = 0; x < Ajuste.Config.GearRPMDrop.Length; ++x) { Ajuste.Config.GearRPMDrop[x] = buffer.ToUShort(ref idx); }
                // The gear change and launch delays carry two decimals, so raw 25 gives 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // This is unsigned and scaled by 0.01, so raw 250 becomes a ratio of 2.5. The
                // range runs from 0 to 655.35.
                for (int x = 0; x < Ajuste.Config.GearSpeedRatio.Length; ++x) { Ajuste.Config.GearSpeedRatio[x] = buffer.ToUShort(ref idx) * .01; }
                // The gear change TPS retard and both ignition timing limits have one decimal,
                // with the maximum read before the minimum.
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The gear ramps take a fixed 20 bytes, independent of GearQtde, which is read
                // after this block.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));
                // Pressure with three decimals. The three-step cut RPM after it is converted to
                // double, unlike the two-step cut RPM, which is kept as a raw short.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref idx));
                // Stored as an int and unscaled. A negative raw value passes straight through.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));
                // The three-step lag, retard, ignition and enrichment values mirror the two-step
                // set. The lag is raw and the other three use 0.1 scaling.
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The two-step start velocity is kept as a raw short.
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);
                // Read unsigned and scaled by 0.01, so raw 480 becomes 4.8 and no level can come
                // out negative.
                for (int x = 0; x < Ajuste.Config.GearAnalogLevels.Length; ++x) { Ajuste.Config.GearAnalogLevels[x] = Convert.ToDouble(buffer.ToUShort(ref idx)) * .01; }
                // This single-byte pair also moves the offset by one per field. It sits between
                // the 16-bit values, so the offsets after it are not always even.
                Ajuste.Config.WheelPeakLo = buffer[idx++];
                Ajuste.Config.CamPeakLo = buffer[idx++];
                // The per-gear shift alert output RPMs are signed and unscaled, and their count is
                // taken from the model's array length.
                for (int x = 0; x < Ajuste.Config.ShiftAlertOutRpmGear.Length; ++x) { Ajuste.Config.ShiftAlertOutRpmGear[x] = Convert.ToDouble(buffer.ToShort(ref idx)); }
                // The first gear time has two decimals. The stage count after it is a raw short,
                // and it does not set the length of any array read in this method.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);
                // The closed-loop lambda temperature and its three gains share one decimal. The
                // cut target keeps three, so raw 950 gives 0.95.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // These two totals are kept in locals rather than stored at once. Their scale
                // depends on decimal-count flags that arrive further on, and they are divided at
                // the end of the method. The reads must stay in this position so the offset keeps
                // advancing.
                double InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref idx));
                double InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref idx));
                // The loop time and the lower and upper RPM bounds are whole numbers.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idx));
                // An unknown code leaves the current FuelType unchanged instead of storing an
                // invalid enum value. This relies on TryParseEnum returning the fallback that is
                // passed in. The short is still consumed either way, so the offset stays aligned.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref idx)).TryParseEnum<Config.FuelTypeEnum>(Ajuste.Config.FuelType);
                // The overall shift alert RPM is a raw short, followed by one signed, unscaled RPM
                // for each gear.
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);
                for (int x = 0; x < Ajuste.Config.ShiftAlertRpmGear.Length; ++x) { Ajuste.Config.ShiftAlertRpmGear[x] = Convert.ToDouble(buffer.ToShort(ref idx)); }
                // The range divider is unscaled, while the idle TPS target has three decimals.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // This uses the same validation as FuelType: a code outside MeasureTypeEnum keeps
                // the existing TwoStepSensor value.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.Config.TwoStepSensor);
                // The sensor value is taken as whole units, whichever measure type was selected
                // just above.
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref idx));
                // The pro-nitro flags span two bytes and come before the TPS on and off
                // thresholds, which both have one decimal.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // Both stage-delay arrays are read one after the other, injection first and then
                // ignition. Each uses 0.01 scaling, so raw 150 becomes 1.5.
                for (int x = 0; x < Ajuste.Config.ProNitroInjStagesDelay.Length; ++x) { Ajuste.Config.ProNitroInjStagesDelay[x] = Convert.ToDouble(buffer.ToShort(ref idx)) * .01; }
                for (int x = 0; x < Ajuste.Config.ProNitroIgnStagesDelay.Length; ++x) { Ajuste.Config.ProNitroIgnStagesDelay[x] = Convert.ToDouble(buffer.ToShort(ref idx)) * .01; } 
                // The hot position reference uses the same 0.1 scaling as the cold
                // IdlePositionReference read earlier.
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // Until this call, Ajuste.Config.AuxOutFlags2 still holds its values from before
                // the method began, including the bank fuel flow decimal counts.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The timeout and the time-based output's time and pulse have two decimals. The
                // output's RPM, drive shaft and speed values are whole numbers, and its TPS has
                // one decimal.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref idx));
                // The map output RPM is unscaled, and its TPS has one decimal.
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // Both two-step PWM values, and the enrichment and retard values that follow,
                // carry one decimal.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The nitro RPM window is read minimum first, then maximum, both unscaled.
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref idx));
                // The ramp time and the gear change output time and pulse use two decimals, so raw
                // 150 gives 1.5.
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // The return delays use the same 0.01 scaling as the stage delays, one value per
                // element of the model's array.
                for (int x = 0; x < Ajuste.Config.ProNitroReturnDelay.Length; ++x) { Ajuste.Config.ProNitroReturnDelay[x] = Convert.ToDouble(buffer.ToShort(ref idx)) * .01; }
                // The cam sync position has one decimal.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The retard stage reads height, yaw rate and retard with one decimal, and its
                // return ramp with two. The cut stage reads height and yaw rate with one decimal,
                // and its duration with two.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // The off delays and ramps all use two decimals, with injection read before
                // ignition.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // The maximum cut level and range are whole numbers.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // The start delays use two decimals, with injection read before ignition.
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // The four limiter and retard ranges are whole numbers.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // The lock time has one decimal. The minimum lock RPM and the two cut values are
                // unscaled.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // The injection lambda sensor flags take four bytes.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                // These single power reduction values are separate from the per-gear
                // GearChangeOut_PowerRed arrays read later. Delay and duration have two decimals,
                // timing has one, and the cut level has none.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                // Targets and pressures in this group keep three decimals, so raw 1500 gives 1.5.
                // The TPS limits have one decimal and the off delay has two.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // The output frequency is stored as a raw short, unlike the surrounding values,
                // which are converted to double.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
                // The PID gains use three decimals, so raw 25 gives 0.025.
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // Four flag bytes sit between the CO2 bottle pressure and the two maximum pressure
                // limits.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // The three per-gear cut arrays are read in the order duration, ignition, level.
                // Only ignition is scaled, by 0.1, and each array's length sets how many shorts it
                // takes.
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Duration.Length; ++x) { Ajuste.Config.GearCtrl_Cut_Duration[x] = Convert.ToDouble(buffer.ToShort(ref idx)); }
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Ign.Length; ++x) { Ajuste.Config.GearCtrl_Cut_Ign[x] = Convert.ToDouble(buffer.ToShort(ref idx)) * .1; }
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Level.Length; ++x) { Ajuste.Config.GearCtrl_Cut_Level[x] = Convert.ToDouble(buffer.ToShort(ref idx)); }
                // The gain is in whole units, the lock time has two decimals, and both force
                // thresholds have three decimals.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // This is the third eight-byte auxiliary output flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The launch delay has three decimals, so raw 250 gives 0.25.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // The transbrake PWM has one decimal, while its frequency is unscaled.
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
                // The high EGT alert is read before the low one, both with one decimal.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The two bytes are reversed before they go into BitArray. BitArray numbers bits
                // from the least significant bit of its first byte, so after the swap, bit 0 is
                // the low bit of the second byte on the wire. For example, wire bytes 0x00 0x01
                // set index 0. Only as many bits as ProNitro_Stages_EN holds are copied, and the
                // remaining bits of the 16 are ignored.
                BitArray arrIgnLevels = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                for (int x = 0; x < Ajuste.Config.ProNitro_Stages_EN.Length; ++x) { Ajuste.Config.ProNitro_Stages_EN[x] = arrIgnLevels.Get(x); }
                // The accelerometer gain has two decimals. The PWM output minimum and the fast
                // single target have three.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // There is one fast target per element of the model's array, each with three
                // decimals.
                for (int x = 0; x < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; ++x) { Ajuste.Config.WSTGT_Target_Fast_Gear[x] = Convert.ToDouble(buffer.ToShort(ref idx)) * .001; }
                // The pump pulse time has two decimals, the RPM-based output value is unscaled,
                // and the pre-launch target has three decimals.
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // A code outside AccelFilterEnum keeps the existing Accel_Filter_Level value.
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref idx)).TryParseEnum<Config.AccelFilterEnum>(Ajuste.Config.Accel_Filter_Level);
                // The differential speed maximum, the line lock frequency and the cam teeth window
                // are whole numbers.
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref idx));
                // This uses the same byte reversal and bit numbering as the pro-nitro stage mask.
                // Adjust_Changer_EN takes its bits from index 0 upward, up to its own length.
                BitArray arrChangersEN = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                for (int x = 0; x < Ajuste.Config.Adjust_Changer_EN.Length; ++x) { Ajuste.Config.Adjust_Changer_EN[x] = arrChangersEN.Get(x); }
                // The per-gear power reduction arrays are read in the order duration, ignition,
                // cut. Only ignition has one decimal.
                for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; ++x) { Ajuste.Config.GearChangeOut_PowerRed_Dur[x] = Convert.ToDouble(buffer.ToShort(ref idx)); }
                for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; ++x) { Ajuste.Config.GearChangeOut_PowerRed_Ign[x] = Convert.ToDouble(buffer.ToShort(ref idx)) * .1; }
                for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; ++x) { Ajuste.Config.GearChangeOut_PowerRed_Cut[x] = Convert.ToDouble(buffer.ToShort(ref idx)); }
                // One unscaled detection delay is read for each element of GearDetect_Delay.
                for (int x = 0; x < Ajuste.Config.GearDetect_Delay.Length; ++x) { Ajuste.Config.GearDetect_Delay[x] = Convert.ToDouble(buffer.ToShort(ref idx)); }
                // The pit limit speed and cut are whole numbers. The ETC maximum has one decimal.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The sample count and the cutoff are whole numbers. The Q factor has two
                // decimals, so raw 71 gives 0.71.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // The transbrake timeout and the safety PWM have one decimal, with the unscaled
                // attempt count read between them.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The PWM frequency is a raw short, and the duty value after it has one decimal.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The protection time is unscaled, and the wheel lock speed has two decimals.
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // The traction control flags take eight bytes and come before its numeric
                // settings.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The minimum RPM and the speed window are whole numbers. The minimum slip and
                // both lock values have one decimal.
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref idx));
                // This loop is bounded by a Config constant rather than by the array's Length.
                // TractionCtrl_Analog_Levels must hold at least that many entries, or the index
                // goes out of range. The same constant also fixes how many bytes are consumed.
                for (int x = 0; x < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; ++x) { Ajuste.Config.TractionCtrl_Analog_Levels[x] = Convert.ToDouble(buffer.ToShort(ref idx)) * .001; }
                // The reaction level and the maximum cut are unscaled. The maximum retard and both
                // ETC maximums have one decimal.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // There are eight generic outputs, 2 bytes each, and each one fills the existing
                // object held by the model. The order from 1 to 8 follows their order on the wire.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idx, 2));
                // The cold reference is read before the hot one, both with one decimal.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The traction control PID gains come in three sets (cut, retard, ETC). Each set
                // is read P, I, D with three decimals, so raw 125 gives 0.125.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                // The loop time is unscaled. The three-step lock time has one decimal, and its
                // minimum RPM has none.
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                // The retard level and range are unscaled, and the retard limit has one decimal.
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // The analog window has three decimals.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref idx) * .1);
                // The four flow constants are unscaled, read pump A and B before return A and B.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref idx));
                // There are eight mechanical fuel stages of 22 bytes each, 176 bytes in all, and
                // they are written into the model's existing stage objects.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref idx, 22));
                // The two dead zones use one decimal and the timeout uses two, each scaled before
                // conversion as with FlexFuel_Safe_Mixture.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * .1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * .1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref idx) * .01);
                // The second nitro set repeats the first set's pattern. The TPS points and minimum
                // temperature have one decimal and the PWM is raw. The two-step values have one
                // decimal, the RPM window is unscaled, and the delays and ramps have two decimals.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // The launch block time has two decimals.
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref idx)) * .01;
                // There are four VVTI blocks of 16 bytes each, in the order intake 1, exhaust 1,
                // intake 2, exhaust 2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref idx, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref idx, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref idx, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref idx, 16));
                // Both flywheel teeth counts are whole numbers.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref idx));
                // The blip opening has one decimal, and its timeout is unscaled.
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref idx));
                // The cam sync teeth table takes 32 bytes and is read just before its tolerance
                // value.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref idx, 32));
                // The tolerance has one decimal.
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
                // There are four cam sensor blocks of 40 bytes each, in the same intake and
                // exhaust order as the VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref idx, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref idx, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref idx, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref idx, 40));
                // The two total-flow values read earlier are divided here and not at the point of
                // reading. The divisor comes from the AuxOutFlags2 block, which is decoded later
                // in the stream. The division has to stay after AuxOutFlags2_SetData, or it would
                // use the previous decimal settings.
                double iBankA_fuelFlow = 1.0F, iBankB_fuelFlow = 1.0F;
                // The decimal count picks the divisor: 2 divides by 100, 1 divides by 10, and any
                // other value leaves the raw number unchanged. For example, raw 4550 with a count
                // of 2 gives 45.5, and with a count of 1 it gives 455.0.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) iBankA_fuelFlow = 100.0F;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) iBankA_fuelFlow = 10.0F;
                // Bank B uses its own decimal count, independent of bank A. With a count of 2 for
                // A and 0 for B, A is divided by 100 and B stays raw.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) iBankB_fuelFlow = 100.0F;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) iBankB_fuelFlow = 10.0F;
                // Only at this point do the raw bank totals reach the model, so both stores come
                // after every other field in the block has been read.
                Ajuste.Config.InjBankA_TotalFlow = InjBankA_TotalFlow / iBankA_fuelFlow;
                // A negative raw total keeps its sign through the division: raw -200 with a count
                // of 1 gives -20.0.
                Ajuste.Config.InjBankB_TotalFlow = InjBankB_TotalFlow / iBankB_fuelFlow;
            }
            catch( Exception err ) {
                // Exceptions are passed on to the caller. Nothing written to Ajuste.Config before
                // the failure is rolled back, and the two bank totals are not stored.
                throw err;
            }
        }
    }

}
