/*
 * Decodes a raw configuration block into the settings object Ajuste.Config. The block is read as
 * one continuous stream: a single cursor moves forward through the buffer, and the order of the
 * statements below is the byte layout itself. Scalar fields are read as 16-bit integers and
 * multiplied by a fixed factor (0.1, 0.01 or 0.001) to give engineering units. Grouped flag blocks
 * and tables are cut out as fixed-length slices and handed to the matching *_SetData helpers. Two
 * fuel-flow totals are read early but scaled only at the end, because their scaling depends on
 * flags that are decoded later in the stream.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_153 : IConverter
    {
        /// <summary>
        /// Fills every field of Ajuste.Config from buffer in one forward pass, with no length check
        /// of its own. The buffer must hold at least as many bytes as all the reads below use.
        /// Fields are written as they are read, so if a read fails partway through, the fields
        /// before that point already hold new values and the fields after it keep their old ones.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            try
            {
                // idx is the only cursor into buffer. Each ToShort, ToUShort, SubArrayFromRefIdx
                // and idx++ moves it past what was just consumed. Adding, removing or reordering
                // any read shifts every field after it and mis-decodes the rest of the block.
                int idx = 0;
                // Flag blocks go to their own setters as slices of a fixed byte length. The length
                // passed here must match what the setter expects, or every later field is read
                // from the wrong offset.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The injection-angle table takes a 192-byte slice, and the ignition table and
                // wheel-gap table below take 64 and 48 bytes. These sizes are fixed in this method
                // and do not come from Config.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
                // The raw integer is scaled by a fixed factor. For example, a raw 150 times 0.01
                // gives a RotaryTimeSplit of 1.5.
                Ajuste.Config.RotaryTimeSplit = buffer.ToShort(ref idx) * 0.01;
                // Fields with no multiplier, such as RPM limits and counts, are stored as the raw
                // integer value without any scaling.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
                // WheelType is a plain enum cast of an unsigned read. C# does not check enum
                // casts, so a raw number with no matching member is stored as that number. Later
                // enum fields go through TryParseEnum instead.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
                // A factor of 0.1 gives one decimal place. A raw 35 becomes 3.5.
                Ajuste.Config.AdditionalToothAngle = buffer.ToShort(ref idx) * 0.1;
                // A factor of 0.001 gives three decimals. A raw 250 becomes a GapThreshold of
                // 0.25.
                Ajuste.Config.GapThreshold = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TeethOneAlignment = buffer.ToShort(ref idx) * 0.1;
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.MaxPress = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepTPSRetard = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TwoStepEnrich = buffer.ToShort(ref idx) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
                // The loop count is the length of the Config array, not a number stored in the
                // buffer. How many bytes are consumed here therefore depends on how FiringOrder
                // was sized, and changing that size moves every field after it. The same holds for
                // each array loop below. Unsigned reads keep raw values above 32767 positive.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx);
                // The throttle/ETC flags take a 4-byte slice. It is followed by the ETC PID gains,
                // which are stored unscaled.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.ETC_MaxTpsOpen = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idx);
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
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * 0.1;
                // Signed reads let angle fields go negative. A raw -50 times 0.1 gives an
                // IdleIgnMin of -5.0.
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.FastInjColdPercent = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.StartUpIgnition = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.InjDeadTime_A = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.InjDeadTime_B = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);
                // The first auxiliary-output flag block is 8 bytes. AuxOutFlags2, 3 and 4 appear
                // much later in the stream as separate 8-byte slices with their own setters.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.EletroHiTemp_1 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.MapOutputHi = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.MapOutputLo = buffer.ToShort(ref idx) * 0.001;
                // These four fields are single-byte values read through the indexer. idx++
                // advances the cursor by one element here, not by the width of a 16-bit read.
                Ajuste.Config.WheelBias = buffer[idx++];
                Ajuste.Config.WheelPeak = buffer[idx++];
                Ajuste.Config.CamBias = buffer[idx++];
                Ajuste.Config.CamPeak = buffer[idx++];
                Ajuste.Config.InjCylTrim_LoMap = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_Enrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Boost_TpsOut_0 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_Delay = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro_TempMin = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_IgnDeg = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Burnout_Enrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);
                Ajuste.Config.BOOST_IncreaseButtonValue = buffer.ToShort(ref idx) * 0.1;
                // The alert flag slice length comes from AlertasFlagsType.SIZE_BYTES. Changing
                // that constant changes the offset of every field after this point. WheelFlags
                // below works the same way with WheelFlagsType.SIZE_BYTES.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleLoadPosComp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = buffer.ToShort(ref idx);
                Ajuste.Config.IdleLoadAdvanceComp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);
                Ajuste.Config.IdleTargetAproachRate = buffer.ToShort(ref idx);
                Ajuste.Config.IdleRPMDeadBand = buffer.ToShort(ref idx);
                Ajuste.Config.IdleMaxDeltaTargetRpm = buffer.ToShort(ref idx);
                Ajuste.Config.IdleBoundaryCtrlRpm = buffer.ToShort(ref idx);
                Ajuste.Config.AuxOutIdleStartUp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = buffer.ToShort(ref idx);
                Ajuste.Config.AuxOutIdleRPMRetry = buffer.ToShort(ref idx);
                Ajuste.Config.AuxOutIdleEnrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleControlSpeed = buffer.ToShort(ref idx);
                Ajuste.Config.IdleEletro1LoadComp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IgnSystemDelay = buffer.ToShort(ref idx) * 0.1;
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = buffer.ToShort(ref idx);
                Ajuste.Config.WheelFrontWidth = buffer.ToShort(ref idx);
                Ajuste.Config.WheelFrontHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelFrontRim = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelRearTeeths = buffer.ToShort(ref idx);
                Ajuste.Config.WheelRearWidth = buffer.ToShort(ref idx);
                Ajuste.Config.WheelRearHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelRearRim = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.DriveShaftTeeths = buffer.ToShort(ref idx);
                Ajuste.Config.Boost1BladeQtde = buffer.ToShort(ref idx);
                Ajuste.Config.Boost1RPMDivider = buffer.ToShort(ref idx);
                Ajuste.Config.Boost2BladeQtde = buffer.ToShort(ref idx);
                Ajuste.Config.Boost2RPMDivider = buffer.ToShort(ref idx);
                // The drive-shaft ratio uses a factor of 0.01. A raw 325 becomes 3.25.
                Ajuste.Config.DriveShaftRatio = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = buffer.ToShort(ref idx);
                Ajuste.Config.DriveShaftWheelHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.InputShaftTeeths = buffer.ToShort(ref idx);
                // GearRPMDrop is read unsigned and stored without scaling. It holds as many values
                // as the Config array has elements.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref idx);
                Ajuste.Config.GearChangeDelay = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.GearLaunchDelay = buffer.ToShort(ref idx) * 0.01;
                // Gear speed ratios are read unsigned, then scaled by 0.01. A raw 40000 becomes
                // 400.0, which a signed read would have turned negative.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = (buffer.ToUShort(ref idx) * 0.01);
                Ajuste.Config.GearChangeRetardTPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IgnMaxTiming = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IgnMinTiming = buffer.ToShort(ref idx) * 0.1;
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));
                Ajuste.Config.ThreeStepStartPress = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = buffer.ToShort(ref idx);
                // GearQtde is the only scalar here that is converted to int. The short read widens
                // without loss.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.ThreeStepTPSRetard = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ThreeStepEnrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = buffer.ToUShort(ref idx) * 0.01;
                // These are two more single-byte reads, following the same one-element cursor step
                // as WheelPeak and CamPeak above.
                Ajuste.Config.WheelPeakLo = buffer[idx++];
                Ajuste.Config.CamPeakLo = buffer[idx++];
                // Unlike GearRPMDrop, these per-gear values are read signed and stored without
                // scaling.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = buffer.ToShort(ref idx);
                Ajuste.Config.ShiftAlertOutFirstGearTime = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_Temp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = buffer.ToShort(ref idx) * 0.001;
                // The two bank totals are held in locals rather than stored right away. Their
                // decimal scaling depends on AuxOutFlags2, which is only decoded further down the
                // stream. They are divided and assigned at the end of the method.
                double InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref idx));
                double InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref idx));
                // The loop time and the RPM bounds are converted to double but not scaled. A raw
                // 3000 stays 3000.0.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.FuelType = Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref idx), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);
                // Each per-gear shift RPM is converted to double with no multiplier.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = buffer.ToShort(ref idx) * 0.001;
                // The two-step sensor type uses the same TryParseEnum helper and is passed the
                // current TwoStepSensor setting. The threshold that follows is stored raw.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref idx), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = buffer.ToShort(ref idx);
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = buffer.ToShort(ref idx) * 0.1;
                // The injection and ignition stage delays are two consecutive arrays, each scaled
                // by 0.01. A raw 25 becomes 0.25.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = buffer.ToShort(ref idx) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = buffer.ToShort(ref idx) * 0.1;
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.GearRpmDropTimeout = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.TimeBasedOutput_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = buffer.ToShort(ref idx);
                Ajuste.Config.TimeBasedOutput_Speed = buffer.ToShort(ref idx);
                Ajuste.Config.MapOutput_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.MapOutput_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro2StepPWM = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Boost2StepPWM = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro2StepRetard = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.NitroRpmMin = buffer.ToShort(ref idx);
                Ajuste.Config.NitroRpmMax = buffer.ToShort(ref idx);
                Ajuste.Config.NitroRetRampTime = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.GearChangeOut_Time = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = buffer.ToShort(ref idx) * 0.01;
                // The return delays are also scaled by 0.01. Their count comes from the
                // ProNitroReturnDelay array length.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.CamSyncPosition = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.NitroInjOffDelay = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.NitroInjOffRamp = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.IgnitionMaxCutLevel = buffer.ToShort(ref idx);
                Ajuste.Config.IgnitionMaxCutRange = buffer.ToShort(ref idx);
                Ajuste.Config.NitroInjStartDelay = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = buffer.ToShort(ref idx);
                Ajuste.Config.DriveShaftRevLimiterRpmRange = buffer.ToShort(ref idx);
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = buffer.ToShort(ref idx);
                Ajuste.Config.CrankShaftRevRetardRpmRange = buffer.ToShort(ref idx);
                // Lock times use a factor of 0.1, while the RPM, cut-level and range fields after
                // them stay raw.
                Ajuste.Config.TwoStepLockTime = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepMaxCutLevel = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepMaxCutRange = buffer.ToShort(ref idx);
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt_Target_Single = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt_P_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = buffer.ToShort(ref idx) * 0.001;
                // The wastegate flags take a 4-byte slice, placed between the wastegate gains and
                // the wastegate MAP pressure limits.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Wstgt_Max_MapPress = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = buffer.ToShort(ref idx) * 0.1;
                // The gear-control cut arrays are read back to back: durations raw, ignition
                // values times 0.1, then cut levels raw. Each array's length decides where the
                // next one starts.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = buffer.ToShort(ref idx) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = buffer.ToShort(ref idx);
                Ajuste.Config.GearDetect_Stgage_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.GearDetect_Stgage_Lock_Time = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = buffer.ToShort(ref idx) * 0.001;
                // The third auxiliary-output flag block is also an 8-byte slice.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = buffer.ToShort(ref idx);
                Ajuste.Config.TransbreakPulse_PWM = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = buffer.ToShort(ref idx);
                Ajuste.Config.ALERT_EGT_HI_VAL = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = buffer.ToShort(ref idx) * 0.1;
                // Two bytes are cut out, reversed and loaded into a BitArray. BitArray takes bit 0
                // from the lowest bit of the first array byte. After the reversal, Get(0) to
                // Get(7) are the bits of the second byte read, and Get(8) to Get(15) are the bits
                // of the first byte. Only as many bits as ProNitro_Stages_EN has elements are
                // copied, starting at bit 0.
                BitArray flags = new BitArray((buffer.SubArrayFromRefIdx(ref idx, 2).ToArray()).Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = flags.Get(i);
                Ajuste.Config.Accelerometer_Gain = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = buffer.ToShort(ref idx) * 0.001;
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = buffer.ToShort(ref idx);
                Ajuste.Config.WSTGT_Target_PreLaunch = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum<Config.AccelFilterEnum>(buffer.ToShort(ref idx), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = buffer.ToShort(ref idx);
                Ajuste.Config.LineLock_FREQ = buffer.ToShort(ref idx);
                Ajuste.Config.CamSync_Teeth_Window = buffer.ToShort(ref idx);
                // flags is reused for the next 2-byte mask, decoded the same way. Its bits fill
                // Adjust_Changer_EN, again starting from bit 0 and for as many elements as the
                // array holds.
                flags = new BitArray((buffer.SubArrayFromRefIdx(ref idx, 2).ToArray()).Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = flags.Get(i);
                // The power-reduction duration, ignition and cut arrays repeat the gear-control
                // pattern: raw values, then values times 0.1, then raw values.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = buffer.ToShort(ref idx) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = buffer.ToShort(ref idx);
                Ajuste.Config.PitLimit_Speed_Value = buffer.ToShort(ref idx);
                Ajuste.Config.PitLimit_Cut_Value = buffer.ToShort(ref idx);
                Ajuste.Config.PitLimit_Etc_Max = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Map_Average_Samples = buffer.ToShort(ref idx);
                Ajuste.Config.Map_DigFilter_FC = buffer.ToShort(ref idx);
                Ajuste.Config.Map_DigFilter_QFactor = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = buffer.ToShort(ref idx);
                Ajuste.Config.Transbreak_AddSafe_PWM = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Eletro1_PWM_Duty_AC = buffer.ToShort(ref idx) * 0.1;
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = buffer.ToShort(ref idx);
                Ajuste.Config.Speed_Wheel_Lock = buffer.ToShort(ref idx) * 0.01;
                // The traction-control flags take an 8-byte slice. The traction settings that
                // follow it are read scalar by scalar.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = buffer.ToShort(ref idx);
                Ajuste.Config.TractionCtrl_Slip_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = buffer.ToShort(ref idx);
                Ajuste.Config.TractionCtrl_Speed_Max = buffer.ToShort(ref idx);
                Ajuste.Config.TractionCtrl_GearChange_Lock = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = buffer.ToShort(ref idx);
                // This loop is bounded by Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH instead of the
                // array's Length. The constant alone decides how many values are consumed. Each
                // value is scaled by 0.001.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level = buffer.ToShort(ref idx);
                Ajuste.Config.TractionCtrl_ActMax_Retard = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = buffer.ToShort(ref idx);
                Ajuste.Config.TractionCtrl_ActMax_ETC = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = buffer.ToShort(ref idx) * 0.1;
                // Each of the eight generic outputs gets its own 2-byte slice and is written into
                // the Config object passed in. Together they consume 16 bytes, in output order 1
                // to 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TractionCtrl_Cut_P = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = buffer.ToShort(ref idx) * 0.001;
                // The PID loop time is stored raw, while the nine traction PID gains above it are
                // scaled by 0.001.
                Ajuste.Config.TractionCtrl_PID_Loop_Time = buffer.ToShort(ref idx);
                Ajuste.Config.ThreeStep_LockTime = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStep_Ret_Level = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStep_Ret_Range = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStep_Ret_Limit = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window = buffer.ToShort(ref idx) * 0.001;
                // Both divisors start at 1. A decimal count other than 1 or 2 leaves the raw total
                // unchanged.
                double injBankADivisor = 1;
                double injBankBDivisor = 1;
                // The decimal count in AuxOutFlags2 picks the divisor: 2 gives 100 and 1 gives 10.
                // For example, a raw bank A total of 4500 becomes 45.0 with a count of 2, 450.0
                // with a count of 1, and stays 4500.0 otherwise.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    injBankADivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    injBankADivisor = 10;
                // Bank B is scaled by its own decimal count, independently of bank A.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    injBankBDivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    injBankBDivisor = 10;
                Ajuste.Config.InjBankA_TotalFlow = InjBankA_TotalFlow / injBankADivisor;
                Ajuste.Config.InjBankB_TotalFlow = InjBankB_TotalFlow / injBankBDivisor;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
    }
}
