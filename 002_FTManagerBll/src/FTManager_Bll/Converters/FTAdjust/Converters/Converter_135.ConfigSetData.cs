/*
 * ConfigSetData unpacks one flat configuration block into Ajuste.Config by reading fields in a
 * fixed order from a single running cursor. Every ByteArray read takes that cursor by ref, so each
 * field starts where the previous one ended. Fixed-size sub-blocks are cut out with
 * SubArrayFromRefIdx and handed to the matching *_SetData helpers of this partial class. Scalar
 * fields are read as integers and many are multiplied by a decimal scale. The order of statements
 * is the wire layout, so inserting, removing or resizing any read shifts every field after it. The
 * two injector bank flows are read mid-stream but stored only at the end, because their scaling
 * depends on AuxOutFlags2, which is decoded later.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {
        #region Private methods

        /// <summary>
        /// Writes straight into Ajuste.Config rather than returning anything. A caller that needs
        /// the previous configuration must copy it before calling, because fields are overwritten
        /// one at a time as they are decoded.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            try
            {
                // Shared cursor into buffer, starting at zero. No statement resets or seeks it, so
                // the buffer must hold the whole block in exactly the order below.
                int i = 0;

                // Eight bytes of engine flags are passed as their own sub-array. The helper sees
                // only that slice, so its indexing starts at zero regardless of where the slice
                // sits in buffer.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                // The injection angle table occupies 192 bytes and is decoded entirely by
                // InjAngleTable_SetData.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 192));
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Stored unscaled: the raw integer is the value.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref i);
                // The ignition angle table block is 64 bytes, a third of the injection table's
                // size.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref i);
                // A C# enum cast does not check the value, so a raw number with no named member is
                // stored as is. FuelType and TwoStepSensor below go through
                // Extensions.TryParseEnum instead.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref i);
                // Read as unsigned, unlike its neighbours, so the value's sign handling differs
                // from the ToShort reads around it.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref i);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref i);
                // Tenths scale: raw 125 becomes 12.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Thousandths scale: raw 1500 becomes 1.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // 48-byte wheel gap table, followed immediately by a 2-byte flag block.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref i, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                // Thousandths scale, as for the other pressure-style fields: raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref i);
                Ajuste.Config.StartRPM = buffer.ToShort(ref i);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref i);
                // Tenths scale: raw 30 becomes 3.0. TwoStepIgnDeg and TwoStepEnrich use the same
                // scale.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The launch control flags take two bytes.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref i);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref i);
                // The number of reads comes from the length of the FiringOrder array already in
                // Config, not from the buffer. That array's length must match the block's layout,
                // or every later field is misaligned.
                for (int j = 0; j < Ajuste.Config.FiringOrder.Length; j++) Ajuste.Config.FiringOrder[j] = buffer.ToUShort(ref i);
                // The throttle and ETC flags take four bytes.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The ETC gains, ETC_Code and the Borb and Pedal limits that follow are all stored
                // unscaled.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref i);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref i);
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref i);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref i);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref i);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref i);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref i);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref i);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref i);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref i);
                // The idle flags take two bytes.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref i);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref i);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref i);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref i) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref i) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Dead times use the thousandths scale: raw 850 becomes 0.85.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref i);
                // First of three 8-byte auxiliary output flag blocks. AuxOutFlags2 and
                // AuxOutFlags3 appear later.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Indexer reads with post-increment consume one position each. The four
                // single-byte fields here are the only such reads before WheelPeakLo, so the
                // cursor can move by an odd amount at this point.
                Ajuste.Config.WheelBias = buffer[i++];
                Ajuste.Config.WheelPeak = buffer[i++];
                Ajuste.Config.CamBias = buffer[i++];
                Ajuste.Config.CamPeak = buffer[i++];
                // Per-cylinder trim limits use the thousandths scale.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The RPM thresholds around here are stored unscaled. Only the TPS and enrichment
                // values get the tenths scale.
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref i);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref i);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref i);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref i);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref i);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref i);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref i);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref i);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref i);
                // Tenths scale: raw 5 becomes 0.5.
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The block length comes from AlertasFlagsType.SIZE_BYTES rather than a literal.
                // Changing that constant changes the offset of every field read after this one.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref i, AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Converted to double but not scaled: raw 200 stays 200.0.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref i);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref i);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref i);
                // These idle RPM-type values keep whole units, while the compensations around them
                // use tenths.
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The length is taken from WheelFlagsType.SIZE_BYTES, so this block's size follows
                // that type's constant.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref i, WheelFlagsType.SIZE_BYTES));
                // Tooth counts and widths are whole numbers. Heights and rims use tenths: raw 175
                // becomes 17.5.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
                // Hundredths scale: raw 341 becomes 3.41.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                // Unsigned, unscaled values. The count is again taken from the Config array's
                // length.
                for (int x = 0; x < Ajuste.Config.GearRPMDrop.Length; x++) Ajuste.Config.GearRPMDrop[x] = buffer.ToUShort(ref i);
                // Delays use the hundredths scale: raw 15 becomes 0.15.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Unsigned raw values scaled by hundredths: raw 325 becomes 3.25. The count equals
                // GearSpeedRatio's length.
                for (int y = 0; y < Ajuste.Config.GearSpeedRatio.Length; y++) Ajuste.Config.GearSpeedRatio[y] = buffer.ToUShort(ref i) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The gear ramp data is a 20-byte block.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref i, 20));
                // Thousandths scale, as with the other pressure fields.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref i));
                // Stored as an int rather than a double.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref i));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref i);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref i);
                // Unsigned values with hundredths scale: raw 250 becomes 2.5, one per element of
                // GearAnalogLevels.
                for (int z = 0; z < Ajuste.Config.GearAnalogLevels.Length; z++) Ajuste.Config.GearAnalogLevels[z] = buffer.ToUShort(ref i) * 0.01;
                // Two more single-byte reads that move the cursor by one each.
                Ajuste.Config.WheelPeakLo = buffer[i++];
                Ajuste.Config.CamPeakLo = buffer[i++];
                // Whole-number values, one per element of ShiftAlertOutRpmGear.
                for (int t = 0; t < Ajuste.Config.ShiftAlertOutRpmGear.Length; t++) Ajuste.Config.ShiftAlertOutRpmGear[t] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref i);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Thousandths scale: raw 1000 becomes 1.0.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Both bank flows are read here to keep the cursor aligned, but they stay unscaled
                // in locals. Their decimal count comes from AuxOutFlags2, which is not decoded
                // until further down, and the division happens at the end of the method.
                var injBankATotalFlow = Convert.ToDouble(buffer.ToShort(ref i));
                var injBankBTotalFlow = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref i));


                // The current FuelType is passed as the second argument alongside the raw number,
                // and the result replaces the field.
                Ajuste.Config.FuelType = Extensions.TryParseEnum(buffer.ToShort(ref i), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref i);
                // Reads one value per element of ShiftAlertRpmGear. This is a separate array from
                // ShiftAlertOutRpmGear above.
                for (int b = 0; b < Ajuste.Config.ShiftAlertRpmGear.Length; b++) Ajuste.Config.ShiftAlertRpmGear[b] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref i));
                // Thousandths scale: raw 900 becomes 0.9.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Decoded the same way as FuelType, with the current TwoStepSensor value passed
                // in.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum(buffer.ToShort(ref i), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref i));
                // The ProNitro flags take two bytes.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // All injection stage delays are read before any ignition stage delay. The layout
                // is two consecutive runs, not interleaved pairs, each scaled by hundredths.
                for (int w = 0; w < Ajuste.Config.ProNitroInjStagesDelay.Length; w++) Ajuste.Config.ProNitroInjStagesDelay[w] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                for (int t = 0; t < Ajuste.Config.ProNitroIgnStagesDelay.Length; t++) Ajuste.Config.ProNitroIgnStagesDelay[t] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // AuxOutFlags2 is decoded here. Its bank fuel flow decimal counts are read after
                // the loop below to scale the flows held in the locals.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Time and pulse values use hundredths, while RPM, drive shaft and speed are
                // whole.
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The PWM values here use tenths: raw 455 becomes 45.5.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Hundredths scale, one value per element of ProNitroReturnDelay.
                for (int z = 0; z < Ajuste.Config.ProNitroReturnDelay.Length; z++) Ajuste.Config.ProNitroReturnDelay[z] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // In the wheelie stages, heights, yaw rates and retards use tenths, while ramp and
                // duration use hundredths.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Cut levels and ranges are stored as whole numbers.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));
                // The injection and lambda sensor flags take four bytes.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                // Wastegate targets and pressures use thousandths: raw 1200 becomes 1.2.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The output frequency is stored unscaled as a raw integer.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref i);
                // The PID gains use thousandths, unlike the whole-number ETC and idle gains
                // earlier.
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The wastegate flags take four bytes.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // These three loops read all durations, then all ignition values, then all levels.
                // Each loop's count is its own array's length.
                for (int z = 0; z < Ajuste.Config.GearCtrl_Cut_Duration.Length; z++) Ajuste.Config.GearCtrl_Cut_Duration[z] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int w = 0; w < Ajuste.Config.GearCtrl_Cut_Ign.Length; w++) Ajuste.Config.GearCtrl_Cut_Ign[w] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int t = 0; t < Ajuste.Config.GearCtrl_Cut_Level.Length; t++) Ajuste.Config.GearCtrl_Cut_Level[t] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                // Lock time uses hundredths. The two force values use thousandths.
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The last 8-byte auxiliary output flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref i));
                // The EGT alert thresholds use tenths: raw 9500 becomes 950.0.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The divisor depends on the decimal count decoded with AuxOutFlags2. A count of 2
                // gives 100 and 1 gives 10. Any other value leaves the divisor at 1, so the raw
                // flow is kept as a whole number.
                double factorA = 1;
                double factorB = 1;
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                {
                    factorA = 100;
                }
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                {
                    factorA = 10;
                }

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                {
                    factorB = 100;
                }
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                {
                    factorB = 10;
                }

                // Applied only here, once both the raw flows and the flags are available. Raw 1234
                // with count 2 gives 12.34, with count 1 gives 123.4, and with any other count
                // stays 1234.
                Ajuste.Config.InjBankA_TotalFlow = injBankATotalFlow / factorA;
                Ajuste.Config.InjBankB_TotalFlow = injBankBTotalFlow / factorB;
            }
            catch (Exception ex)
            {
                // Any exception from a read or helper reaches the caller. Fields assigned before
                // the failure keep their new values, so Ajuste.Config can be left partly updated.
                throw ex;
            }
        }

        #endregion
    }
}
