/*
 * Decodes a flat binary configuration block into the fields of Ajuste.Config, reading values in a
 * fixed order through one running offset that every read moves forward. Most fields arrive as
 * 16-bit integers and become working values by multiplying with a fixed scale of 0.1, 0.01 or
 * 0.001. Grouped bit flags and tables are cut into fixed-size slices and passed to separate
 * *_SetData helpers of this partial class. Nothing in the buffer marks where one field ends, so
 * the order and width of every read must match the producer's layout; adding, removing or resizing
 * one read shifts every later field. The two injector bank flows depend on flags that appear later
 * in the buffer, so they are held in locals and finished at the end.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using static FTManager_Bll.FTAdjust.Configuration.Config;

using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;

using static FTManager_Bll.Util.Extensions;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {

        #region Private Methods

        /// <summary>
        /// Reads buffer from offset 0 and writes into Ajuste.Config as it goes, with no staging
        /// copy. If a read fails partway, the fields assigned before it keep their new values and
        /// the later ones keep their previous values.
        /// </summary>
        private void ConfigSetData(Util.ByteArray buffer)
        {
            // The catch only rethrows, so any exception, such as a read running past the end of a
            // short buffer, still reaches the caller.
            try
            {
                // bIdx is the one cursor for the whole decode. ToShort, ToUShort and
                // SubArrayFromRefIdx all take it by ref, and the consecutive calls rely on each
                // one moving it past what it read. The buffer[bIdx++] reads move it by exactly
                // one.
                Int32 bIdx = 0;
                // Engine flags take the first 8 bytes. The slice length passed here, not anything
                // inside the helper, decides where the next field starts.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 8));
                // The injection angle table is a 192-byte slice. If the helper's layout changes
                // size, this count must change with it, or every later field is read from the
                // wrong offset.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 192));
                // Stored in hundredths: a raw 150 becomes 1.5.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                // RPM-style values like this one are assigned straight from the 16-bit read with
                // no scale factor.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref bIdx);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 64));
                // The cylinder count is assigned raw, and nothing here checks it against
                // FiringOrder's length.
                Ajuste.Config.NoCilindros = buffer.ToShort(ref bIdx);
                // The unsigned raw value is cast directly to the enum with no range check, so a
                // number with no matching member is kept as that number. The TryParseEnum reads
                // further down work differently.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref bIdx);
                // WheelTeeth is read with ToUShort while GapTeeth uses ToShort, so each field's
                // signed or unsigned read is part of the layout.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref bIdx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref bIdx);
                // Tenths: a raw 65 gives 6.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // Thousandths: a raw 750 gives 0.75.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // The 48-byte wheel gap table sits between the tooth alignment value and the
                // 2-byte edition mode flags.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 2));
                // MaxPress is in thousandths: a raw 2500 gives 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref bIdx);
                // The two-step block is one RPM value followed by three values in tenths, in this
                // order.
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // Launch control flags take 2 bytes, the same width as the edition mode flags
                // above.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 2));
                // Bank output counts are converted to Int32 with no scaling.
                Ajuste.Config.BankAOutNum = Convert.ToInt32(buffer.ToShort(ref bIdx));
                Ajuste.Config.BankBOutNum = Convert.ToInt32(buffer.ToShort(ref bIdx));
                // The loop bound is the length of the FiringOrder array already held in Config, so
                // that length decides how many 16-bit entries are read here. Changing the array
                // size changes the buffer layout expected from this point on.
                for (int idx = 0; idx < Ajuste.Config.FiringOrder.Length; idx++)
                    Ajuste.Config.FiringOrder[idx] = buffer.ToUShort(ref bIdx);
                // Throttle and ETC flags take a 4-byte slice.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // ETC gains are stored as raw integers with no scale. The lambda closed-loop gains
                // further down are in tenths.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref bIdx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref bIdx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref bIdx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref bIdx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref bIdx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref bIdx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref bIdx);
                // Each calibration pair is read max first, then min. Swapping two of these lines
                // silently swaps the values.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref bIdx);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref bIdx);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref bIdx);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref bIdx);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref bIdx);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref bIdx);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref bIdx);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref bIdx);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref bIdx);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref bIdx);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref bIdx);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref bIdx);
                // Idle flags take 2 bytes, then three unscaled idle settings follow.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref bIdx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref bIdx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref bIdx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref bIdx) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref bIdx) * 0.1;
                // Each line carries its own scale factor. These four are tenths, while the dead
                // times below are thousandths.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // Dead times are in thousandths: a raw 1050 gives 1.05.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref bIdx);
                // AuxOutFlags is an 8-byte slice. AuxOutFlags2 and AuxOutFlags3, further down, are
                // separate 8-byte slices, each with its own helper.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 8));
                // The two groups of temperature and fuel values repeat the same three-field layout
                // in tenths, first for set 1 and then for set 2.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // Thousandths: a raw 1200 gives 1.2.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                // These four settings are single bytes, so the cursor moves by one per read
                // instead of two. They sit between 16-bit fields, so dropping one would misalign
                // every later short.
                Ajuste.Config.WheelBias = buffer[bIdx++];
                Ajuste.Config.WheelPeak = buffer[bIdx++];
                Ajuste.Config.CamBias = buffer[bIdx++];
                Ajuste.Config.CamPeak = buffer[bIdx++];
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                // AC and VTEC thresholds mix one TPS value in tenths with RPM and delay values
                // kept raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref bIdx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref bIdx);
                // Tenths: a raw 500 gives 50.0. The PWM value after it is kept raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref bIdx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref bIdx);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref bIdx);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // The alert flag slice length comes from AlertasFlagsType.SIZE_BYTES rather than a
                // literal, so changing that constant changes where every later field is read.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // Several idle values here are whole numbers with no scale, placed between
                // neighbours in tenths. The factor belongs to each field, not to the group.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref bIdx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref bIdx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref bIdx);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // Same pattern as the alert flags: the slice length follows
                // WheelFlagsType.SIZE_BYTES.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                // Tooth counts and widths stay unscaled, while heights and rims are in tenths.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref bIdx));
                // Ratio in hundredths: a raw 355 gives 3.55.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref bIdx));
                // Like FiringOrder, this loop and the other array loops read one 16-bit value per
                // element of an existing Config array, so those array lengths are part of the
                // buffer layout.
                for (int idx = 0; idx < Ajuste.Config.GearRPMDrop.Length; idx++)
                    Ajuste.Config.GearRPMDrop[idx] = buffer.ToUShort(ref bIdx);
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                // Each gear ratio is read unsigned and then scaled by 0.01: a raw 312 gives 3.12.
                for (int idx = 0; idx < Ajuste.Config.GearSpeedRatio.Length; idx++)
                    Ajuste.Config.GearSpeedRatio[idx] = buffer.ToUShort(ref bIdx) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // The gear ramps take a 20-byte slice handled by their own helper.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref bIdx));
                // GearQtde is read here, but the gear array loops use their own lengths, not this
                // count.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref bIdx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref bIdx);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = Convert.ToInt32(buffer.ToShort(ref bIdx));
                for (int idx = 0; idx < Ajuste.Config.GearAnalogLevels.Length; idx++)
                    Ajuste.Config.GearAnalogLevels[idx] = Convert.ToDouble(buffer.ToUShort(ref bIdx)) * 0.01;
                // Two more single-byte values, each moving the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[bIdx++];
                Ajuste.Config.CamPeakLo = buffer[bIdx++];
                for (int idx = 0; idx < Ajuste.Config.ShiftAlertOutRpmGear.Length; idx++)
                    Ajuste.Config.ShiftAlertOutRpmGear[idx] = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.ProNitro_Stages = Convert.ToInt32(buffer.ToShort(ref bIdx));
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                // Both bank flows are read here to keep the cursor in step, but they are scaled
                // only at the end. Their decimal count comes from AuxOutFlags2, which is decoded
                // later in the buffer.
                double dInjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref bIdx));
                double dInjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref bIdx));
                // TryParseEnum gets the current FuelType as its fallback. A raw number that does
                // not map to the enum leaves the previous setting in place.
                Ajuste.Config.FuelType = Util.Extensions.TryParseEnum<FuelTypeEnum>(Convert.ToInt32(buffer.ToShort(ref bIdx)), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref bIdx);
                for (int idx = 0; idx < Ajuste.Config.ShiftAlertRpmGear.Length; idx++)
                    Ajuste.Config.ShiftAlertRpmGear[idx] = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                // Same fallback pattern: a sensor code that does not map to the enum keeps the
                // current TwoStepSensor.
                Ajuste.Config.TwoStepSensor = Util.Extensions.TryParseEnum<MeasureTypeEnum>(Convert.ToInt32(buffer.ToShort(ref bIdx)), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref bIdx));
                // The pro nitro flags take 2 bytes, then two TPS thresholds in tenths follow.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // Delay arrays are in hundredths: a raw 25 per element gives 0.25.
                for (int idx = 0; idx < Ajuste.Config.ProNitroInjStagesDelay.Length; idx++)
                    Ajuste.Config.ProNitroInjStagesDelay[idx] = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                for (int idx = 0; idx < Ajuste.Config.ProNitroIgnStagesDelay.Length; idx++)
                    Ajuste.Config.ProNitroIgnStagesDelay[idx] = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // AuxOutFlags2 supplies Inj_BankA_FuelFlow_DecQtty and Inj_BankB_FuelFlow_DecQtty,
                // which the end of the method uses to scale the bank flows read earlier.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 8));
                // Time values in this block are hundredths, RPM and speed values are raw, and TPS
                // values are tenths.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                for (int idx = 0; idx < Ajuste.Config.ProNitroReturnDelay.Length; idx++)
                    Ajuste.Config.ProNitroReturnDelay[idx] = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                // Cut level and range values are kept as whole numbers with no scale.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref bIdx));
                // The lambda sensor flags take a 4-byte slice.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref bIdx));
                // Wastegate targets and pressures are in thousandths, TPS limits are in tenths,
                // and the output frequency is raw.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref bIdx);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                // The wastegate flags take 4 bytes, and two more pressure limits in thousandths
                // follow them.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // Three arrays, each read as one 16-bit value per element: durations and levels
                // unscaled, ignition in tenths.
                for (int idx = 0; idx < Ajuste.Config.GearCtrl_Cut_Duration.Length; idx++)
                    Ajuste.Config.GearCtrl_Cut_Duration[idx] = Convert.ToDouble(buffer.ToShort(ref bIdx));
                for (int idx = 0; idx < Ajuste.Config.GearCtrl_Cut_Ign.Length; idx++)
                    Ajuste.Config.GearCtrl_Cut_Ign[idx] = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                for (int idx = 0; idx < Ajuste.Config.GearCtrl_Cut_Level.Length; idx++)
                    Ajuste.Config.GearCtrl_Cut_Level[idx] = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                // AuxOutFlags3 is the third 8-byte auxiliary output flag slice.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref bIdx, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.1;
                // The 2 bytes are reversed before building the BitArray because BitArray numbers
                // bits from the least significant bit of its first byte. After the swap, bit 0 is
                // the low bit of the second buffer byte. Example: bytes 0x00, 0x05 become 0x05,
                // 0x00, so indexes 0 and 2 are true.
                BitArray proNitroStageENBits = new BitArray(buffer.SubArrayFromRefIdx(ref bIdx, 2).ToArray().Reverse().ToArray());
                // Element idx of ProNitro_Stages_EN takes bit idx, so the array's length decides
                // how many of the 16 bits are used.
                for (int idx = 0; idx < Ajuste.Config.ProNitro_Stages_EN.Length; idx++)
                    Ajuste.Config.ProNitro_Stages_EN[idx] = proNitroStageENBits.Get(idx);
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                // One value in thousandths is read for each element of WSTGT_Target_Fast_Gear.
                for (int idx = 0; idx < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; idx++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[idx] = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref bIdx));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref bIdx)) * 0.001;
                // The existing filter level is kept when the code does not map to AccelFilterEnum.
                Ajuste.Config.Accel_Filter_Level = Util.Extensions.TryParseEnum<AccelFilterEnum>(Convert.ToInt32(buffer.ToShort(ref bIdx)), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref bIdx));
                // LineLock_FREQ is the last value read from the buffer. After this, bIdx points
                // just past the decoded block.
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref bIdx));

                // Both divisors default to 1, so any DecQtty other than 1 or 2, including 0,
                // leaves the flow unscaled.
                double injBankADivisor = 1;
                double injBankBDivisor = 1;
                // DecQtty counts decimal places: 2 gives hundredths and 1 gives tenths. Example: a
                // raw 2500 becomes 250.0 with DecQtty 1 and 25.0 with DecQtty 2.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    injBankADivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    injBankADivisor = 10;
                // Bank B is scaled from its own flag, independently of bank A.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    injBankBDivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    injBankBDivisor = 10;
                // These assignments must come after AuxOutFlags2_SetData. Placed earlier, they
                // would be scaled by the flag values from before this decode.
                Ajuste.Config.InjBankA_TotalFlow = dInjBankA_TotalFlow / injBankADivisor;
                Ajuste.Config.InjBankB_TotalFlow = dInjBankB_TotalFlow / injBankBDivisor;
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception object, and Config keeps whatever was assigned
                // before the failure.
                throw ex;
            }
        }


        #endregion
    }
}
