/*
 * Fills the engine configuration held in Ajuste.Config from one flat byte buffer. It reads fields
 * strictly in sequence through a single cursor, idx, which every reader takes by ref and moves
 * forward. Plain settings are read as 16-bit values and, where the setting has a fractional unit,
 * multiplied by 0.1, 0.01 or 0.001. Grouped flags and tables are cut out as fixed-size sub-arrays
 * and handed to the matching *_SetData helpers of this partial class. The order of the reads is
 * the buffer layout, so moving, adding or dropping one read shifts every field after it. Two
 * fuel-flow values are held back and scaled only at the end, once the flags that choose their
 * scale have been read.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {
        /// <summary>
        /// Writes straight into Ajuste.Config as it goes, with nothing staged. If a read fails
        /// partway, the fields already assigned keep their new values and the rest keep their old
        /// ones. The buffer is assumed to be at least as long as everything this method consumes.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Every read sits inside this block. The handler only throws the caught exception
            // again, so a failure still reaches the caller.
            try
            {
                // idx is the one read position shared by all readers below. It starts at 0 because
                // the layout begins with the engine flags, and by the end it equals the number of
                // bytes consumed.
                int idx = 0;
                // SubArrayFromRefIdx takes the stated number of bytes starting at idx and moves
                // idx past them, so each helper sees only its own block. Here 8 bytes go to the
                // engine flags, then 192 bytes to the injection angle table.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
                // Scaled fields are read as whole numbers and converted to double before scaling;
                // for example, a raw 250 becomes 2.50 here. The factor is part of the layout's
                // meaning but not its size: changing it alters the stored value without moving the
                // cursor.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // RPM settings such as this one are whole numbers and are stored without any scale
                // factor.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
                // The ignition angle block is 8 * 8 = 64 bytes, and the wheel gap block further
                // down is 6 * 8 = 48 bytes.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 8 * 8));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
                // This is a plain cast to the enum, and C# does not check that the number matches
                // a defined member. An unknown raw value is therefore stored as is, unlike the
                // fields later passed through Extensions.TryParseEnum.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
                // Tenth-unit scaling: a raw 155 gives 15.5. Most angle, percent and temperature
                // fields below use this same 0.1 factor.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Thousandth-unit scaling: a raw 1500 gives 1.5. MaxPress, the map outputs and the
                // cylinder trims use the same 0.001 factor.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 6 * 8));
                // This is a 2-byte flags block; the launch control and idle flag blocks that
                // follow are also 2 bytes each.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
                // The number of entries read comes from the length of the FiringOrder array
                // already in Ajuste.Config, so that length is part of the layout. Each entry takes
                // one 16-bit read, and a longer array would push every later field further into
                // the buffer. The same holds for every loop below that uses an array's Length.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx);
                // This 4-byte block goes to the throttle flags before the ETC settings that follow
                // it.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The ETC gains and the sensor calibration limits that follow are copied as raw
                // integers, with no scale factor.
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
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The injector dead times use 0.001, so a raw 850 gives 0.85.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);
                // This is an 8-byte block for the first set of auxiliary output flags.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // These are four one-byte reads. Each idx++ moves the cursor by one byte, so the
                // block takes 4 bytes in all and the next 16-bit read starts right after it.
                Ajuste.Config.WheelBias = buffer[idx++];
                Ajuste.Config.WheelPeak = buffer[idx++];
                Ajuste.Config.CamBias = buffer[idx++];
                Ajuste.Config.CamPeak = buffer[idx++];
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The A/C and VTEC RPM bounds are stored unscaled, while their TPS, enrichment and
                // delay fields use their own factors.
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The burnout RPM fields are whole numbers; only the ignition and enrichment
                // fields of this group are scaled by 0.1.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The size of this block comes from AlertasFlagsType.SIZE_BYTES, so changing that
                // constant changes where every later field begins.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Some fields are converted to double with no scale factor and keep their raw
                // whole-number value; for example, 50 stays 50.0.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // As with the alert flags, the block length comes from WheelFlagsType.SIZE_BYTES
                // rather than a literal.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                // DriveShaftRatio uses 0.01, so a raw 410 gives 4.10.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                // The GearRPMDrop entries are stored as whole numbers, one 16-bit read each, for
                // as many gears as the array holds.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref idx);
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Each gear speed ratio is read through ToUShort and multiplied by 0.01; for
                // example, a raw 350 gives 3.50.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref idx) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // This 20-byte block goes to the gear ramp helper.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref idx));
                // GearQtde is stored as an int through Convert.ToInt32, not as a double like its
                // neighbours.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));

                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);
                // The analog gear levels are scaled by 0.01, so a raw 250 gives 2.50 per entry.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.01;
                // Two more single-byte reads follow, which move the cursor by 2 bytes.
                Ajuste.Config.WheelPeakLo = buffer[idx++];
                Ajuste.Config.CamPeakLo = buffer[idx++];
                // ShiftAlertOutRpmGear entries are stored as unscaled RPM values.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The two bank flow values are kept raw in locals instead of being stored now.
                // Their decimal scale depends on Ajuste.Config.AuxOutFlags2, whose block comes
                // later in the layout, so they are divided only at the end of the method.
                var injBankAFlow = Convert.ToDouble(buffer.ToShort(ref idx));
                var injBankBFlow = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idx));
                // The raw number and the current FuelType are passed together to
                // Extensions.TryParseEnum, and its result replaces the setting. This is unlike the
                // direct cast used for WheelType. TwoStepSensor and Accel_Filter_Level are set the
                // same way.
                Ajuste.Config.FuelType = Extensions.TryParseEnum(buffer.ToShort(ref idx), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum(buffer.ToShort(ref idx), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref idx));
                // This is a 2-byte flags block for the ProNitro feature, followed by its TPS
                // thresholds.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The injection delays and the ignition delays are two separate loops, so the
                // buffer holds all injection stage delays first and then all ignition stage
                // delays. Each is scaled by 0.01.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // This 8-byte block comes before the fuel-flow step at the end, which tests
                // Ajuste.Config.AuxOutFlags2. Keeping this read ahead of that step is what lets
                // the two raw bank flows be scaled correctly.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The time fields in this group use 0.01, so a raw 150 gives 1.50, while the RPM,
                // drive-shaft and speed fields stay unscaled.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Each ProNitro return delay is one 16-bit read scaled by 0.01, for as many
                // entries as the array holds.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The wheelie heights, yaw rates and retard values use 0.1, while the ramp and
                // duration values use 0.01.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The cut levels and cut ranges are stored unscaled.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The limiter ranges are stored as raw whole numbers.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // This is a 4-byte block for the injection and lambda sensor flags.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                // The wastegate targets and pressures use 0.001, so a raw 1200 gives 1.2. The
                // output frequency a few fields down is the only raw integer in this group.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // This is a 4-byte block for the wastegate flags, placed between the CO2 bottle
                // pressure and the maximum map pressures.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Three gear-control arrays are read one after another: all cut durations, then
                // all ignition values, then all cut levels. They are not interleaved per gear.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The force fields use 0.001, while the gain stays unscaled and the lock time uses
                // 0.01.
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // This is the third 8-byte auxiliary output flags block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));

                // The EGT alert thresholds use 0.1, so a raw 8500 gives 850.0.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The two bytes are reversed before the BitArray is built. BitArray numbers its
                // bits from bit 0 of its first byte, so after the swap bits 0–7 come from the
                // second byte of the pair and bits 8–15 from the first. For example, buffer bytes
                // 0x01, 0x80 set bit indexes 7 and 8.
                BitArray tmpBits = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                // Only the first ProNitro_Stages_EN.Length bits are copied, and the cursor has
                // already moved 2 bytes whatever that length is. BitArray.Get would throw if the
                // array were longer than 16.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) Ajuste.Config.ProNitro_Stages_EN[i] = tmpBits.Get(i);
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // Each per-gear fast wastegate target is scaled by 0.001.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref idx));

                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum(buffer.ToShort(ref idx), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref idx));
                // The same reverse-then-BitArray scheme fills Adjust_Changer_EN from another
                // 2-byte field.
                BitArray tmpBits1 = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) Ajuste.Config.Adjust_Changer_EN[i] = tmpBits1.Get(i);
                // These are again three arrays stored one after the other by kind: durations
                // unscaled, ignition values scaled by 0.1, and cut levels unscaled.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The gear detection delays are stored raw, one 16-bit read per entry.
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref idx));
                // The filter Q factor uses 0.01, so a raw 71 gives 0.71, while the sample count
                // and cut-off frequency stay unscaled.
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The PWM frequency is assigned from the raw short without conversion; the duty
                // value on the next line is scaled by 0.1.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // This is the fourth 8-byte auxiliary output flags block; the traction control
                // flags that follow are also 8 bytes.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref idx));
                // Unlike the other loops, the count here is the constant
                // Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH and not the array's Length, so the
                // array must hold at least that many entries. Each entry is scaled by 0.001.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Each generic output receives its own 2-byte slice along with the config object
                // it fills. They are read in the fixed order 1 to 8, for 16 bytes in all.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The traction control PID gains for cut, retard and ETC are all scaled by 0.001;
                // the loop time that follows stays unscaled.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                // The three-step lock time uses 0.1, while the lock RPM and the two-step retard
                // level and range are whole numbers.
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

                // The divisor stays 1.0 whenever the decimal count is neither 1 nor 2, including
                // 0, so the raw flow is kept as is.
                double tmpFactorA = 1.0;
                double tmpFactorB = 1.0;
                // A decimal count of 2 divides by 100 and a count of 1 divides by 10. Bank B is
                // checked separately with its own flag, so the two banks may use different scales.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) tmpFactorA = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) tmpFactorA = 10.0;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) tmpFactorB = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) tmpFactorB = 10.0;

                // For example, a raw 4567 gives 45.67 with two decimals, 456.7 with one, and 4567
                // otherwise. These are the last assignments, made after the whole layout has been
                // read.
                Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / tmpFactorA;
                Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / tmpFactorB;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
