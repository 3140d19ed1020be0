/*
 * Decodes one configuration block into Ajuste.Config by walking a single index, idx, through the
 * buffer from start to end. The index is advanced in three ways: ToShort or ToUShort for two-byte
 * values, the indexer for single bytes, and SubArrayFromRefIdx for fixed-size slices. Each slice
 * goes to a flag or table parser, such as AuxOutFlags_SetData, AlertasFlags_SetData,
 * WheelFlags_SetData, GearRamps_SetData or ProNitroFlags_SetData, which decode it on their own
 * offsets starting at zero. Most raw values are scaled by 0.1, 0.01 or 0.001 as they are stored.
 * The bank fuel flows are held back until AuxOutFlags2 has been decoded, because their divisor
 * depends on it.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Linq;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : IConverter
    {
        /// <summary>
        /// Decodes the configuration block as one flat sequence of fields. Every read advances idx
        /// by the bytes it consumes, so each field's offset depends on the sizes of all fields
        /// before it. Adding, removing or resizing any read shifts every later field.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Every assignment writes straight into Ajuste.Config, with no copy to roll back to.
            // If a read or a sub-parser throws part way through, the fields already assigned keep
            // their new values and the rest keep their old ones.
            try
            {
                // Offset 0 is the start of the engine flags. All other positions follow from this.
                int idx = 0;

                // Engine flags occupy offsets 0 to 7. The injection angle table that follows spans
                // 192 bytes, ending at offset 199.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));//EngineFlags Start
                // SubArrayFromRefIdx advances idx by the requested length before the parser runs.
                // The parser therefore sees only its own slice, starting at index 0, and nothing
                // it does can move the outer index.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
                // This field sits at offset 200. It is scaled by 0.01, so raw 1234 becomes 12.34.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // HardCutRPM sits at offset 202, between the time split and the ignition table,
                // and is stored as the raw signed value with no scale.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
                // The ignition angle table starts at offset 204 and takes 64 bytes, so the
                // cylinder count that follows is at offset 268.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
                // The cylinder count is read signed and stored as is, with no scale.
                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
                // A C# enum cast does not validate its input. A raw value with no matching member
                // is kept as a plain number.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
                // WheelTeeth at offset 272 is read unsigned, unlike the gap tooth count at 274,
                // which is read signed.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
                // The additional tooth angle at offset 276 is stored in tenths, so raw 35 gives
                // 3.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Raw 500 scaled by 0.001 gives 0.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The alignment at offset 280 is signed and in tenths, so raw -100 gives -10.0. It
                // is the last two-byte field before the wheel gap table.
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The wheel gap table starts at offset 282 and takes 48 bytes. That puts the
                // edition mode flags at offset 330.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));

                // The edition mode flags take offsets 330 and 331, so MaxPress starts at 332.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));//EditionModeFlags Start
                // Pressure fields use a scale of 0.001, so raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // MaxRPM, StartRPM and TwoStepCutRPM, at offsets 334, 336 and 338, are raw RPM
                // counts with no scale.
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
                // Fields scaled by 0.1 carry one decimal place. Raw 125 becomes 12.5, and raw -50
                // becomes -5.0.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // TwoStepEnrich at offset 344 closes the two-step group, and the launch control
                // flags follow at 346.
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

                // The launch control flags take offsets 346 and 347. The two bank output numbers
                // follow at 348 and 350, and FiringOrder starts at 352.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));//LaunchControlFlags Start
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
                // The number of bytes consumed is twice FiringOrder.Length. Changing the array
                // size moves every field after this point.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx);
                // From here on, every offset depends on FiringOrder.Length. The throttle flags
                // start at 352 plus twice that length, so with 8 entries they would start at 368.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));//ThrottleEtcFlags Start
                // The maximum throttle opening is stored in tenths: raw 1000 gives 100.0.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The gains for ETC set 1 and set 2 are raw integers. ETC_Code sits between the
                // two sets, so reordering these lines would hand values to the wrong fields.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idx);
                // Each calibration pair is read max first, then min, for channel A and then
                // channel B. Swapping a pair would swap the limits. All values are raw.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref idx);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref idx);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref idx);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref idx);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref idx);
                // The idle flags take 2 bytes, and MaxStep follows right after them.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));//IdleFlags Start
                // MaxStep, the idle PWM frequency and the reaction level are raw values with no
                // scale.
                Ajuste.Config.MaxStep = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
                // The short is promoted to double by the multiplication, so no Convert call is
                // needed. The result matches that of the neighbouring lines.
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * 0.1; ;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * 0.1; ;
                // The fast injection deltas, the cold percentage and the two start-up values are
                // all in tenths: raw 250 gives 25.0.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Both injector dead times are in thousandths: raw 1200 gives 1.2.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // GearChangeOutRPM is raw, and it is the last field before the aux output flags.
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);
                // The aux output slice is exactly 8 bytes, which is the 64 bits
                // AuxOutFlags_SetData requires. A shorter slice would make that method throw
                // before it changes any aux flag.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));//AuxOutFlags Start
                // The electro settings come as two groups of three, output 1 then output 2, each
                // holding high temperature, low temperature and fuel compensation in tenths.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The MAP output limits are in thousandths, like the other pressures: raw 1500
                // gives 1.5.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // These four settings are single bytes. Each one advances idx by 1, not 2.
                Ajuste.Config.WheelBias = buffer[idx++];
                Ajuste.Config.WheelPeak = buffer[idx++];
                Ajuste.Config.CamBias = buffer[idx++];
                Ajuste.Config.CamPeak = buffer[idx++];
                // The cylinder trim limits follow the four single-byte reads and are in
                // thousandths.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The A/C TPS cut-off is in tenths, while the two A/C RPM limits after it are raw
                // counts.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
                // The A/C enrichment is in tenths, and AC_Delay after it is raw.
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
                // Both VTEC RPM thresholds are raw counts.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);
                // The boost TPS output points are in tenths, and Boost_PWM is raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);
                // The two-step cut lag and the cut-off RPM are raw. The cut-off delay that follows
                // is in tenths.
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The nitro block mirrors the boost block: TPS points in tenths, raw PWM, then a
                // minimum temperature in tenths.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The burnout cut and limit RPM are raw, the ignition and enrichment are in
                // tenths, and the disable RPM is raw.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);
                // SecureRPMLimit is a raw RPM count.
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The size of the alert flags is taken from AlertasFlagsType.SIZE_BYTES. Changing
                // that constant moves every field after it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, AlertasFlagsType.SIZE_BYTES));
                // This is the first field after the alert block, so its offset moves with
                // AlertasFlagsType.SIZE_BYTES. It is stored in tenths.
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // There is no scale here: the raw count is stored as is.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The idle PID gains are kept as raw integers, without the Convert call or any
                // scale.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);
                // These four idle values are converted to double but not scaled, so raw 50 stays
                // 50.0.
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref idx));
                // The aux idle start-up and temperature values are in tenths. The RPM and retry
                // counts are raw, and the enrichment is in tenths.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // IdleControlSpeed is raw. The two electro load compensations after it are in
                // tenths.
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The ignition system delay is in tenths, and it is the last field before the
                // wheel flags.
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The size of the wheel flags comes from WheelFlagsType.SIZE_BYTES, so that
                // constant is part of the layout.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, WheelFlagsType.SIZE_BYTES));
                // The front wheel group reads teeth and width raw, then height, rim and slick
                // height in tenths. For example, raw 175 gives 17.5.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The rear group uses the same five-field order as the front group, so the two
                // must change together.
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The driveshaft teeth and both boost blade counts and RPM dividers are raw.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                // The driveshaft ratio is in hundredths: raw 410 gives 4.1.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // InputShaftTeeths is raw, and it is the last field before the gear RPM drop
                // array.
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                // The loop consumes two bytes per entry of GearRPMDrop, read unsigned.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref idx);
                // The gear change and launch delays are both in hundredths: raw 150 gives 1.5.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The gear speed ratios are read unsigned, so raw 40000 gives 400.0 rather than a
                // negative value. The ushort times 0.01 is already a double.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref idx) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Both timing limits are signed and in tenths: raw 450 gives 45.0.
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The gear ramps take a fixed 20 bytes.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));
                // This field follows the 20-byte ramp slice. GearRamps_SetData reads 4 bytes per
                // entry, so that slice holds five delay and time pairs. The pressure is in
                // thousandths.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // ThreeStepCutRPM is converted to double without a scale.
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref idx));

                // This field is stored as an integer count, not scaled.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));

                // The three-step cut lag is raw, and the retard, ignition and enrichment values
                // after it are in tenths.
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // TwoStepStartVelocity is raw, and it is the last field before the gear analog
                // levels.
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);
                // Analog levels are read unsigned and scaled by 0.01, so raw 250 becomes 2.5.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.01; ;
                // These are single-byte reads like the wheel and cam settings above. Each advances
                // idx by 1.
                Ajuste.Config.WheelPeakLo = buffer[idx++];
                Ajuste.Config.CamPeakLo = buffer[idx++];
                // The loop consumes two bytes per entry of ShiftAlertOutRpmGear, read signed and
                // unscaled.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The first-gear time is in hundredths: raw 80 gives 0.8.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // ProNitro_Stages is a raw count. It does not set how many stage delays are read
                // below: those loops use the array lengths.
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);

                // The lambda loop temperature and its three gains are in tenths. The cut target
                // after them is in thousandths.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // Bank A total flow is read here in raw counts, but it is not scaled until the end
                // of the method. Its decimal count comes from AuxOutFlags2, which is only decoded
                // further down.
                double InjBankA_TotalFlowMlmin = Convert.ToDouble(buffer.ToShort(ref idx));
                // Bank B raw flow is held in the same way as bank A until AuxOutFlags2 is known.
                double InjBankB_TotalFlowMlmin = Convert.ToDouble(buffer.ToShort(ref idx));
                // The loop time and both RPM bounds are raw counts.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idx));
                // The raw value is converted to int before it is parsed into the enum. The current
                // FuelType is passed in alongside it.
                Ajuste.Config.FuelType = Convert.ToInt32(buffer.ToShort(ref idx)).TryParseEnum<Config.FuelTypeEnum>(Ajuste.Config.FuelType);

                // ShiftAlertRPM is raw, and the per-gear array after it takes two bytes per entry.
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The range divider is raw. The TPS idle target after it is in thousandths.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // This follows the same enum parse pattern as FuelType, with the current
                // TwoStepSensor passed in.
                Ajuste.Config.TwoStepSensor = Convert.ToInt32(buffer.ToShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.Config.TwoStepSensor);
                // The two-step sensor value is stored raw. Its meaning depends on the sensor type
                // parsed just before it.
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref idx));
                // This 2-byte slice is 16 bits, the minimum ProNitroFlags_SetData accepts, even
                // though that method reads only bits 0 to 3.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // The ProNitro TPS on and off thresholds are in tenths: raw 900 gives 90.0.
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Each stage delay is two bytes scaled by 0.01. The array length sets how many
                // bytes are read here.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The ignition stage delays use the same two-byte, hundredths layout as the
                // injection stage delays.
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The hot idle position reference is in tenths, and it is the last field before
                // AuxOutFlags2.
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // AuxOutFlags2 must be decoded before the fuel flow scaling at the end of the
                // method, because that scaling reads its decimal counts.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The RPM drop timeout is in hundredths.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The time-based output time and pulse are in hundredths. The RPM is raw, the TPS
                // is in tenths, and the driveshaft and speed values are raw.
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref idx));
                // The MAP output RPM is raw, and its TPS is in tenths.
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The two-step PWM values, the gear change enrichment and the nitro two-step
                // enrich and retard are all in tenths.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The nitro RPM window bounds are raw. The return ramp time after them is in
                // hundredths.
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The gear change output time and pulse are in hundredths.
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Each return delay takes two bytes in hundredths, and the array length sets the
                // bytes consumed.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The cam sync position is in tenths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The wheelie retard stage reads its height, yaw rate and retard in tenths, then
                // its return ramp in hundredths.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The wheelie cut stage reads its height and yaw rate in tenths, then its duration
                // in hundredths.
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The nitro off delays and ramps are all in hundredths.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The ignition cut level and range are raw.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // The nitro start delays are in hundredths.
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The four limiter and retard ranges are raw.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // The two-step lock time is in tenths. The lock minimum RPM and the cut level and
                // range are raw.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // The injector and lambda sensor flags take 4 bytes.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                // The power reduction delay and duration are in hundredths, the timing is in
                // tenths, and the cut level is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                // The wastegate targets and pressures are in thousandths, and the TPS limits are
                // in tenths: raw 1200 gives 1.2 for a target.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The wastegate off delay is in hundredths.
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001; ;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The output frequency is kept as a raw short, unlike the scaled doubles around
                // it.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
                // The wastegate gains and the bottle pressure are in thousandths.
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The wastegate flags take 4 bytes, and they are followed by two MAP pressure
                // limits in thousandths.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The gear control minimum TPS is in tenths.
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The three gear control arrays are read one after another, each covering all of
                // its entries. Their lengths together decide where the next field starts.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The gain is raw, the lock time is in hundredths, and both forces are in
                // thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // AuxOutFlags3 takes 8 bytes. Nothing later in this method reads from it.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The launch delay is raw.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref idx));
                // The PWM is in tenths and the frequency is raw.
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
                // These EGT limits are in tenths and are read here, apart from the alert block
                // parsed earlier.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The two bytes are reversed before building the BitArray. BitArray numbers bits
                // from the least significant bit of its first byte, so after the reversal bit 0 is
                // the lowest bit of the second byte read. ProNitro_Stages_EN must hold no more
                // than 16 entries, or bit.Get throws. Exactly 2 bytes are consumed whatever the
                // array length is.
                BitArray bit = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                // Entry i takes bit i of the reversed bytes. If the slice reads as 0 then 1, only
                // entry 0 is true. If it reads as 1 then 0, only entry 8 is true. Any bits past
                // the array length are ignored.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = bit.Get(i);
                // The accelerometer gain is in hundredths.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The generic PWM minimum MAP and the fast single target are in thousandths.
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // Each per-gear fast target takes two bytes in thousandths.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The fuel pump pulse time is in hundredths, the RPM-based output value is raw,
                // and the pre-launch target is in thousandths.
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // This follows the same enum parse pattern, with the current filter level passed
                // in.
                Ajuste.Config.Accel_Filter_Level = Convert.ToInt32(buffer.ToShort(ref idx)).TryParseEnum<Config.AccelFilterEnum>(Ajuste.Config.Accel_Filter_Level);
                // The speed maximum, the line lock frequency and the cam sync window are raw.
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref idx));
                // Uses the same reversed two-byte bit layout as the ProNitro stage enables.
                // Adjust_Changer_EN is also limited to 16 entries, and the read always takes 2
                // bytes.
                bit = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                // Each Adjust_Changer_EN entry takes its bit the same way as the ProNitro stage
                // enables, so entry 0 comes from the lowest bit of the second byte read.
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = bit.Get(i);
                // These four arrays each take two bytes per entry. Their combined length sets the
                // offset of the pit limit fields.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The ignition array is in tenths. The duration, cut and gear detect delay arrays
                // around it are raw.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The pit limit speed and cut are raw, and its throttle maximum is in tenths.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The sample count and cut-off are raw. The Q factor is in hundredths: raw 71
                // gives 0.71.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The timeout is in tenths, the attempt count is raw and the PWM is in tenths.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The PWM frequency is a raw short, and the duty after it is in tenths.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // AuxOutFlags4 takes 8 bytes.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The protection time is raw, and the wheel lock speed is in hundredths.
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The traction control flags take 8 bytes.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The minimum RPM is raw, the slip is in tenths, the speed bounds are raw and both
                // lock times are in tenths.
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The table quantity is stored as a raw double.
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref idx));
                // The count comes from the constant, not from the array's length.
                // TractionCtrl_Analog_Levels must be at least TRACTIONCTRL_ANALOG_LEVELS_LENGTH
                // long, and this loop consumes twice that many bytes.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The reaction level and the cut maximum are raw. The retard and throttle maximums
                // are in tenths.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // TwoStep_Max_ETC is in tenths, and it is the last field before the eight generic
                // outputs.
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Each generic output takes exactly 2 bytes, in order from output 1 to output 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idx, 2));

                // Both ETC start positions, cold and hot, are in tenths.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The cut, retard and ETC gain sets are each read P, I, D in thousandths: raw 1500
                // gives 1.5.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The PID loop time is the last value read from the buffer. Everything after it
                // only works on values already decoded.
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref idx));

                // The default factor of 1 applies when the decimal count is neither 1 nor 2.
                double InjBankA_TotalFlowMlmin_Factor = 1;
                double InjBankB_TotalFlowMlmin_Factor = 1;
                // The decimal count maps to a divisor: 2 gives 100 and 1 gives 10. Any other value
                // leaves the divisor at 1, so the raw value is used unchanged. For example, raw
                // 12345 with a decimal count of 2 becomes 123.45.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) InjBankA_TotalFlowMlmin_Factor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) InjBankA_TotalFlowMlmin_Factor = 10;

                // Bank B has its own decimal count, so the two banks can scale differently. With
                // counts 2 and 1, raw 12345 on both gives 123.45 for A and 1234.5 for B.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) InjBankB_TotalFlowMlmin_Factor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) InjBankB_TotalFlowMlmin_Factor = 10;

                // This must stay after AuxOutFlags2_SetData, because the factors above read flags
                // that call fills in. If it ran earlier, the factors would come from whatever
                // AuxOutFlags2 held before this block.
                Ajuste.Config.InjBankA_TotalFlow = InjBankA_TotalFlowMlmin / InjBankA_TotalFlowMlmin_Factor;
                Ajuste.Config.InjBankB_TotalFlow = InjBankB_TotalFlowMlmin / InjBankB_TotalFlowMlmin_Factor;

            }
            catch (Exception ex)
            {
                // The same exception object is passed on to the caller. Nothing is logged or
                // restored here.
                throw ex;
            }
        }
    }
}
