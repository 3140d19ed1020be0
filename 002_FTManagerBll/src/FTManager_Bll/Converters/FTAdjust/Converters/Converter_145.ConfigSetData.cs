/*
 * Decodes one flat configuration byte buffer into the many fields, tables and flag groups of
 * Ajuste.Config. A single offset, passed by ref to every read, acts as a cursor, so the order of
 * statements in the method is the byte layout itself: adding, removing or reordering one read
 * shifts every field after it. Raw integers are turned into doubles and multiplied by 0.1, 0.01 or
 * 0.001, or kept whole. Fixed-width blocks are sliced off and passed to the *_SetData helpers of
 * this partial class. Two bank flow totals are read early but stored only at the end, once the
 * flag fields that choose their divisor have been processed.
 */
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_145 : IConverter
    {
        /// <summary>
        /// Takes the whole configuration block and writes it into Ajuste.Config field by field,
        /// returning nothing. No length is checked up front, so a buffer shorter than the layout is
        /// left to the ByteArray reads to deal with. Every field assigned before an exception keeps
        /// its new value.
        /// </summary>
        private void ConfigSetData(Util.ByteArray buffer)
        {
            // There is no rollback around the parse, so if any read or setter throws,
            // Ajuste.Config holds a mix of new and earlier values when the exception reaches the
            // caller.
            try
            {
                // Cursor shared by every read below. Each call takes it by ref, so the next read
                // starts where the previous one stopped. Because it starts at 0, the buffer must
                // begin with the engine flags block.
                int offset = 0;

                // Fixed-width blocks are cut out with SubArrayFromRefIdx and handed to helpers.
                // The literal (8 here) is the block's width in the layout and must match what the
                // helper consumes, or every later field is misaligned.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // The 192-byte injection angle block and the 64-byte ignition angle block further
                // down are passed whole. Their inner layout is decided by the helpers, not here.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 192));
                // Fixed-point decoding: the raw integer is converted to double and multiplied by
                // the scale. For example, a raw 250 here becomes 2.5.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // Values with no multiplier, such as HardCutRPM, are stored as the raw integer, so
                // a raw 7000 stays 7000.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref offset);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref offset);
                // The raw number is cast straight to the enum. C# accepts any value in such a
                // cast, even one with no named member, so an unknown sensor code is kept as a bare
                // number rather than rejected.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)(buffer.ToUShort(ref offset));
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref offset);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref offset);
                // Three scales appear in this run. AdditionalToothAngle and TeethOneAlignment use
                // 0.1, so a raw 15 gives 1.5. GapThreshold uses 0.001, so a raw 1500 gives 1.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // 48-byte wheel gap block, then a 2-byte edition mode flags block. The literal
                // sizes are the layout widths of these blocks.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                // MaxPress uses the 0.001 scale: a raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref offset);
                Ajuste.Config.StartRPM = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref offset);
                // The two-step retard, ignition and enrichment values each use the 0.1 scale. For
                // example, a raw -35 gives -3.5 if the read returns a negative number.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref offset);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref offset);

                // The number of entries read comes from FiringOrder.Length, not from the buffer.
                // The size the config object gives this array is therefore part of the byte
                // layout: one more element consumes one more value and shifts every field after
                // it. The same holds for every loop below that reads from buffer.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.FiringOrder.Length; AuxIdx++) Ajuste.Config.FiringOrder[AuxIdx] = buffer.ToUShort(ref offset);
                // 4-byte throttle flags block, followed by the ETC tuning values. The KP, KI and
                // KD gains of both sets are stored raw, with no scale.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref offset);
                // The Borb and pedal limits are all stored raw, in the order A max, A min, B max,
                // B min for each group. Nothing compares max against min, so swapping two lines
                // would silently swap the values.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref offset);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref offset);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref offset);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref offset);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref offset);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref offset);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref offset);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref offset);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref offset);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref offset);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref offset);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref offset);
                // 2-byte idle flags block, then idle step and PWM settings as raw values, and idle
                // ignition limits on the 0.1 scale.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref offset);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref offset);
                Ajuste.Config.IdleIgnMax = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleIgnMin = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Dead times use the 0.001 scale, so a raw 1050 becomes 1.05.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref offset);
                // 8-byte auxiliary output flags block. Three more 8-byte blocks follow further
                // down, passed to AuxOutFlags2_SetData, AuxOutFlags3_SetData and
                // AuxOutFlags4_SetData.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // These four values are single elements taken through the indexer, with the cursor
                // stepped by one by hand rather than through ToShort. Mixing the two kinds of read
                // is part of the layout.
                Ajuste.Config.WheelBias = buffer[offset++];
                Ajuste.Config.WheelPeak = buffer[offset++];
                Ajuste.Config.CamBias = buffer[offset++];
                Ajuste.Config.CamPeak = buffer[offset++];
                // Per-cylinder trim bounds use the 0.001 scale. Among the A/C values, the TPS
                // threshold and enrichment use 0.1, while the RPM thresholds and delay are stored
                // raw.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref offset);
                // The VTEC, boost, nitro and cut-off values mix raw RPM counts with 0.1-scaled
                // values. CutOff_Delay uses 0.1, while most delays further down use 0.01.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref offset);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Burnout group: the three RPM values are raw, and the ignition degrees and
                // enrichment are in tenths.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref offset);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref offset);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref offset);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref offset);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The width of the alerts block comes from AlertasFlagsType.SIZE_BYTES rather than
                // a literal, so changing that constant moves every field after it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // IdleLoadRPMComp and several idle values below are converted to double with no
                // multiplier, so they keep whole-number values such as 150.0.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref offset);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The width of the wheel flags block comes from WheelFlagsType.SIZE_BYTES, in the
                // same way as the alerts block.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                // Wheel and tyre dimensions: tooth counts and widths are whole numbers, while
                // heights and rims are in tenths. For example, a raw 155 becomes 15.5.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The drive shaft tooth count and the boost blade counts and dividers are whole
                // numbers. DriveShaftRatio uses the 0.01 scale, so a raw 410 becomes 4.1.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref offset));
                // Gear RPM drop entries are read with ToUShort and stored without scaling.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearRPMDrop.Length; AuxIdx++) Ajuste.Config.GearRPMDrop[AuxIdx] = buffer.ToUShort(ref offset);
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // Gear speed ratios are read with ToUShort and multiplied by 0.01 directly, so a
                // raw 350 becomes 3.5.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearSpeedRatio.Length; AuxIdx++) Ajuste.Config.GearSpeedRatio[AuxIdx] = buffer.ToUShort(ref offset) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // 20-byte gear ramps block, followed by the three-step settings.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref offset, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref offset));
                // GearQtde is converted to int rather than double, so a raw 5 stays 5. The gear
                // arrays read above and below take their entry count from their own Length, not
                // from this value.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref offset));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref offset);
                // Analog gear levels are unsigned reads at 0.01, so a raw 250 becomes 2.5.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearAnalogLevels.Length; AuxIdx++) Ajuste.Config.GearAnalogLevels[AuxIdx] = Convert.ToDouble(buffer.ToUShort(ref offset)) * 0.01;
                // Two more single-element reads through the indexer, paired with WheelPeak and
                // CamPeak above.
                Ajuste.Config.WheelPeakLo = buffer[offset++];
                Ajuste.Config.CamPeakLo = buffer[offset++];
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.ShiftAlertOutRpmGear.Length; AuxIdx++) Ajuste.Config.ShiftAlertOutRpmGear[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref offset);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // The two bank flow totals are read here but written to Config only at the end of
                // the method. Their divisor depends on Ajuste.Config.AuxOutFlags2 fields, which
                // are checked after the block passed to AuxOutFlags2_SetData further down.
                double injBankA = Convert.ToDouble(buffer.ToShort(ref offset));
                double injBankB = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref offset));
                // TryParseEnum receives the raw number and the current FuelType, unlike the plain
                // cast used for WheelType. What it returns for a number with no enum member is
                // decided inside TryParseEnum.
                Ajuste.Config.FuelType = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref offset), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref offset);

                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.ShiftAlertRpmGear.Length; AuxIdx++) Ajuste.Config.ShiftAlertRpmGear[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // The two-step sensor type follows the same TryParseEnum pattern, and its
                // threshold is stored unscaled.
                Ajuste.Config.TwoStepSensor = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref offset), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref offset));
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // Pro nitro injection and ignition stage delays hold one 0.01-scaled value per
                // array element. The whole injection array is read before the ignition array.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.ProNitroInjStagesDelay.Length; AuxIdx++) Ajuste.Config.ProNitroInjStagesDelay[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.ProNitroIgnStagesDelay.Length; AuxIdx++) Ajuste.Config.ProNitroIgnStagesDelay[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Second 8-byte auxiliary flag block. The Inj_BankA_FuelFlow_DecQtty and
                // Inj_BankB_FuelFlow_DecQtty checks at the end of the method read
                // Ajuste.Config.AuxOutFlags2 after this call has run.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // Timed output values: time and pulse are in hundredths, RPM, drive shaft and
                // speed are whole numbers, and TPS is in tenths.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                // Pro nitro return delays, then cam sync and wheelie control values. Heights, yaw
                // rates and retard use 0.1, while the retard ramp and cut duration use 0.01.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.ProNitroReturnDelay.Length; AuxIdx++) Ajuste.Config.ProNitroReturnDelay[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // Cut level and range values, and the rev and speed limiter ranges below, are
                // stored as whole numbers.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref offset));
                // 4-byte lambda sensor flags block, then the power reduction settings on the gear
                // change output.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref offset));
                // Wastegate targets, pressures and PID gains use 0.001, TPS limits 0.1 and the off
                // delay 0.01. For example, a raw 125 gives a gain of 0.125. Wstgt_Output_Freq is
                // the only raw value in this group.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref offset);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // 4-byte wastegate flags block.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Three per-gear arrays are read one after another: all durations, then all
                // ignition values in tenths, then all cut levels. They are not interleaved per
                // gear.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearCtrl_Cut_Duration.Length; AuxIdx++) Ajuste.Config.GearCtrl_Cut_Duration[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset));
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearCtrl_Cut_Ign.Length; AuxIdx++) Ajuste.Config.GearCtrl_Cut_Ign[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearCtrl_Cut_Level.Length; AuxIdx++) Ajuste.Config.GearCtrl_Cut_Level[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // Third 8-byte auxiliary flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Two bytes are turned into individual enable bits. The slice is reversed before
                // building the BitArray, and BitArray numbers bits from the lowest bit of its
                // first byte, so bit 0 is the lowest bit of the second byte in the buffer. For
                // example, bytes 0x01, 0x80 reverse to 0x80, 0x01, giving Get(0) false, Get(7)
                // true and Get(8) true.
                BitArray Aux_ProNitro_Stages_EN = new BitArray(buffer.SubArrayFromRefIdx(ref offset, 2).ToArray().Reverse().ToArray());
                // Only the first ProNitro_Stages_EN.Length bits are copied. The BitArray holds 16
                // bits, so a longer array would make Get throw.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.ProNitro_Stages_EN.Length; AuxIdx++) Ajuste.Config.ProNitro_Stages_EN[AuxIdx] = Aux_ProNitro_Stages_EN.Get(AuxIdx);
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // A single fast wastegate target, then one 0.001-scaled target for each entry of
                // WSTGT_Target_Fast_Gear.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; AuxIdx++) Ajuste.Config.WSTGT_Target_Fast_Gear[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // The accelerometer filter level follows the same TryParseEnum pattern as
                // FuelType.
                Ajuste.Config.Accel_Filter_Level = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.AccelFilterEnum>(buffer.ToShort(ref offset), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref offset));
                // Same two-byte, reversed-bit decoding as the pro nitro stage enables, copied into
                // Adjust_Changer_EN up to its Length.
                BitArray Aux_Adjust_Changer_EN = new BitArray(buffer.SubArrayFromRefIdx(ref offset, 2).ToArray().Reverse().ToArray());
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.Adjust_Changer_EN.Length; AuxIdx++) Ajuste.Config.Adjust_Changer_EN[AuxIdx] = Aux_Adjust_Changer_EN.Get(AuxIdx);
                // Power reduction duration, ignition and cut arrays, then gear detect delays, each
                // read in full before the next.
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; AuxIdx++) Ajuste.Config.GearChangeOut_PowerRed_Dur[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset));
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; AuxIdx++) Ajuste.Config.GearChangeOut_PowerRed_Ign[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; AuxIdx++) Ajuste.Config.GearChangeOut_PowerRed_Cut[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset));
                for (int AuxIdx = 0; AuxIdx < Ajuste.Config.GearDetect_Delay.Length; AuxIdx++) Ajuste.Config.GearDetect_Delay[AuxIdx] = Convert.ToDouble(buffer.ToShort(ref offset));
                // Pit limiter, MAP filter and transbrake values. Map_DigFilter_QFactor uses 0.01,
                // so a raw 71 becomes 0.71.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref offset);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Fourth 8-byte auxiliary flag block, the last block before the bank flow totals
                // are finished.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref offset));
                // Divisors default to 1, so any decimal count other than 1 or 2, including 0,
                // leaves the raw flow value unchanged.
                double injBankADivisor = 1;
                double injBankBDivisor = 1;
                // A decimal count of 2 divides by 100 and a count of 1 divides by 10. A raw 1234
                // gives 12.34 for a count of 2, 123.4 for 1, and 1234 for any other count.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) injBankADivisor = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) injBankADivisor = 10;
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) injBankBDivisor = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) injBankBDivisor = 10;
                // The raw values held in injBankA and injBankB since their read are only now
                // written to Config, once their divisors are known.
                Ajuste.Config.InjBankA_TotalFlow = injBankA / injBankADivisor;
                Ajuste.Config.InjBankB_TotalFlow = injBankB / injBankBDivisor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
