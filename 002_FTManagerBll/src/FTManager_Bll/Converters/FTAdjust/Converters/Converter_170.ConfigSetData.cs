/*
 * Decodes one fixed-layout configuration block from a byte buffer into the fields of
 * Ajuste.Config, in a single forward pass. A local offset acts as the cursor for the whole pass
 * and is handed by ref to every ByteArray read. Each read resumes where the previous one ended, so
 * the order of the statements is the byte layout. Scalar fields are turned into doubles and scaled
 * by 0.1, 0.01 or 0.001, or stored as plain integers. Flag groups, tables and repeated
 * sub-structures are cut out as fixed-size slices and passed to the matching *_SetData helpers.
 * The two fuel-flow totals are held back until the end, because their divisor depends on flags
 * that come later in the buffer.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        /// <summary>
        /// The buffer must start at the first byte of the configuration block, since offset begins
        /// at 0. Fields are written to Ajuste.Config as soon as they are read. Adding, removing or
        /// resizing any read shifts every field after it and misreads the rest of the block.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // If a read throws partway through, the exception leaves this method. Every field
            // assigned before the failing read keeps its new value, and every field after it keeps
            // its old one.
            try
            {
                // This is the only cursor for the whole block. Every ByteArray call receives it by
                // ref, and the single-byte reads further down advance it by hand.
                var offset = 0;

                // The first 8 bytes go to the engine flags helper as a slice. Offset is passed by
                // ref, so the next read starts at byte 8.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // 192 bytes of table data follow the 8 flag bytes, covering bytes 8 through 199 of
                // the block.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 192));
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // Fields like this one are stored as the raw 16-bit count, with no scaling
                // applied.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref offset);
                // A 64-byte table slice follows the hard-cut value.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref offset);
                // The unsigned value is cast straight to the enum with no range check. A number
                // that is not a declared member still becomes an enum value.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref offset);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref offset);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref offset);
                // The tenth scale turns a raw 125 into 12.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The thousandth scale turns a raw 600 into 0.6.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // A 48-byte table slice for the wheel gap data.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 48));
                // Two bytes of edition-mode flags, handed to their helper as one slice.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                // A raw 2500 becomes 2.5 with the thousandth scale.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // The three RPM values below are whole counts and are stored unscaled.
                Ajuste.Config.MaxRPM = buffer.ToShort(ref offset);
                Ajuste.Config.StartRPM = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref offset);
                // The three two-step values below each use the tenth scale, so a raw 150 becomes
                // 15.0.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Two bytes of launch-control flags.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref offset);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref offset);

                // The current length of FiringOrder decides how many 2-byte entries are read. A
                // length of 8 consumes 16 bytes. The array must already have the size the buffer
                // layout expects, or every later field is misaligned.
                for (var i = 0; i < Ajuste.Config.FiringOrder.Length; i++) Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref offset);
                
                // Four bytes of throttle/ETC flags.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
                // Only the maximum opening is scaled; the PID gains and code that follow are
                // stored raw.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref offset);
                // The twelve Borb and Pedal limits that follow are raw 16-bit values, read in
                // max/min pairs per channel. The max of each pair comes before the min.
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
                // Two bytes of idle flags.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref offset);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref offset);
                // No Convert call here, but multiplying a 16-bit integer by 0.1 already yields a
                // double. The result matches the Convert form used elsewhere.
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref offset) * 0.1;
                // The three fast-injection values below all use the tenth scale.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Both dead times use the thousandth scale. A raw 1250 becomes 1.25.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref offset);
                // The first of four separate 8-byte auxiliary-output flag groups. The others
                // appear later in the buffer.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // Six values for the two Eletro channels, in the order high temp, low temp, fuel
                // comp for channel 1 and then channel 2. All use the tenth scale.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The map output high and low limits use the thousandth scale.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // These four fields are one byte each. The indexer with offset++ consumes exactly
                // one byte per field, four bytes in total.
                Ajuste.Config.WheelBias = buffer[offset++];
                Ajuste.Config.WheelPeak = buffer[offset++];
                Ajuste.Config.CamBias = buffer[offset++];
                Ajuste.Config.CamPeak = buffer[offset++];
                // The two cylinder-trim map points use the thousandth scale.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // In the AC block, the TPS and enrichment values use the tenth scale. The RPM
                // limits and delay are stored raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref offset);
                // The two VTEC RPM limits are stored raw, lower one first.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref offset);
                // The boost TPS points use the tenth scale, and the PWM value is stored raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref offset);
                // The two cut-off values read here are a raw RPM followed by a delay with the
                // tenth scale.
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The first nitro block reads TPS points, then PWM, then minimum temperature.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref offset);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // In the burnout block, RPM values are raw while timing and enrichment use the
                // tenth scale.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref offset);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref offset);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref offset);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref offset);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The slice length comes from the alert flag type's SIZE_BYTES constant. Changing
                // that constant moves every field read after this one.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Several idle values here are converted with no scaling, so the stored value
                // equals the raw count.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The idle PID gains are stored as raw 16-bit values.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref offset);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref offset));
                // The auxiliary idle start-up and temperature values use the tenth scale; the two
                // RPM values are unscaled.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // The slice size is taken from WheelFlagsType.SIZE_BYTES, so the wheel flags read
                // stays tied to that type's declared size.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, FlagsType.WheelFlagsType.SIZE_BYTES));
                // Front wheel geometry: teeth and width are whole counts, while height, rim and
                // slick height use the tenth scale.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The rear wheel geometry repeats the front layout field for field.
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The drive-shaft and both boost turbine teeth/divider values are unscaled counts.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref offset));
                // The hundredth scale turns a raw 410 into 4.1.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref offset));

                // The number of unsigned entries read equals the length of GearRPMDrop. Each entry
                // is stored without scaling.
                for (var i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref offset);

                // The two gear delays use the hundredth scale. A raw 25 becomes 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                // An unsigned value times 0.01 promotes to double. A raw 350 becomes 3.5 for each
                // gear entry, and the array length again sets how many bytes are used.
                for (var i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref offset) * 0.01;

                // The gear-change retard and the ignition timing limits use the tenth scale.
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                
                // The gear ramp data is a fixed 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref offset, 20));
                
                // The three-step block is read here; only the start pressure uses the thousandth
                // scale.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref offset));
                // The gear count is kept as an int, not as a double.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref offset));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The two-step start velocity is stored raw.
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref offset);
                
                // Analog gear levels are unsigned, with the hundredth scale. A raw 250 becomes
                // 2.5.
                for (var i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref offset)) * 0.01;

                // Two more single-byte fields, each advancing offset by exactly one.
                Ajuste.Config.WheelPeakLo = buffer[offset++];
                Ajuste.Config.CamPeakLo = buffer[offset++];

                // One raw value is read per entry of ShiftAlertOutRpmGear.
                for (var i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref offset));

                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // The lambda closed-loop gains use the tenth scale, and the cut target uses the
                // thousandth scale.
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref offset);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;

                // The two pump flows are only held in locals here. Their divisor comes from
                // AuxOutFlags2, which lies later in the buffer, so they are stored on
                // Ajuste.Config only at the end.
                var fuelPumpFlowBankA = Convert.ToDouble(buffer.ToShort(ref offset));
                var fuelPumpFlowBankB = Convert.ToDouble(buffer.ToShort(ref offset));

                // The loop time and RPM window are stored unscaled.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref offset));
                // FuelType goes through the TryParseEnum helper instead of a direct cast, and the
                // current FuelType is passed as its second argument.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref offset), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref offset);

                // ShiftAlertRpmGear is filled the same way as ShiftAlertOutRpmGear, one raw value
                // per entry.
                for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref offset));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref offset));
                // The TPS idle target uses the thousandth scale.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // The two-step sensor type uses the same helper pattern as FuelType, with the
                // current value as its second argument.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref offset), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref offset));

                // Two bytes of pro-nitro flags.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // The injection stage delays are read first and the ignition stage delays second.
                // Each array's length sets its byte count, and each value uses the hundredth
                // scale.
                for (var i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                for (var i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                // The hot idle position reference uses the tenth scale.
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // The end of this method reads Ajuste.Config.AuxOutFlags2 to scale the held-back
                // fuel flows, so that scaling happens only after this call in the sequence.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));

                // Most timing values in this run use the hundredth scale, and TPS values use the
                // tenth scale. RPM, drive-shaft and speed values are unscaled.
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
                // Nitro RPM limits are raw; the ramp time and the gear-change output times use the
                // hundredth scale.
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                // One value per entry of ProNitroReturnDelay, each using the hundredth scale.
                for (var i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                // In the wheelie stages, height, yaw rate and retard use the tenth scale. The ramp
                // and duration values use the hundredth scale.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // Nitro off/start delays and ramps use the hundredth scale; the ignition cut level
                // and range are raw.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // The four limiter ranges are stored unscaled.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref offset));
                // The two-step lock time uses the tenth scale; the RPM minimum and cut values are
                // raw.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref offset));

                // Four bytes of injector/lambda sensor flags.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));

                // The power-reduction delay and duration use the hundredth scale, timing uses the
                // tenth scale, and the cut level is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref offset));
                // Wastegate targets, pressures and gains use the thousandth scale. A raw 1800
                // becomes 1.8. The TPS limits use the tenth scale, the off delay uses the
                // hundredth scale, and the frequency is raw.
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

                // Four bytes of wastegate flags.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));

                // The two wastegate map-pressure limits use the thousandth scale; the gear-control
                // TPS minimum uses the tenth scale.
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // Three per-gear arrays are read back to back: cut durations raw, ignition values
                // with the tenth scale, and cut levels raw. Each one's length sets how many bytes
                // it takes.
                for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref offset));
                for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref offset));

                // In the gear-detect block, the gain is raw, lock time uses the hundredth scale,
                // and both forces use the thousandth scale.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;

                // The third 8-byte auxiliary-output flag group.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));

                // The launch delay uses the thousandth scale, while the PWM and EGT alert levels
                // use the tenth scale.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // The two-byte slice is reversed before building the BitArray. BitArray numbers
                // bits from the least significant bit of its first byte, so bits 0 to 7 come from
                // the slice's second byte and bits 8 to 15 from its first. For a slice of 0x01
                // then 0x02, bits 1 and 8 are set.
                var bit_values6 = new BitArray(buffer.SubArrayFromRefIdx(ref offset, 2).ToArray().Reverse().ToArray());
                // The BitArray holds 16 bits, so ProNitro_Stages_EN can use at most 16 entries.
                for (var i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                {
                    Ajuste.Config.ProNitro_Stages_EN[i] = bit_values6.Get(i);
                }

                // The accelerometer gain uses the hundredth scale; the map minimum and fast
                // wastegate targets use the thousandth scale.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // One fast wastegate target is read per gear entry, each with the thousandth
                // scale.
                for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                {
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                }

                // The fuel pump pulse time uses the hundredth scale; the RPM-based output value is
                // raw.
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // The accelerometer filter level uses the same enum helper pattern, with its
                // current value as the second argument.
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum<Config.AccelFilterEnum>(buffer.ToShort(ref offset), Ajuste.Config.Accel_Filter_Level);
                // The speed, frequency and cam teeth window values are stored unscaled.
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref offset));

                // These bits are unpacked the same way as the pro-nitro stage bits, so
                // Adjust_Changer_EN is also limited to 16 entries.
                var bit_values7 = new BitArray(buffer.SubArrayFromRefIdx(ref offset, 2).ToArray().Reverse().ToArray());
                for (var i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                {
                    Ajuste.Config.Adjust_Changer_EN[i] = bit_values7.Get(i);
                }

                // Power-reduction durations are raw, one per array entry.
                for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref offset));
                }

                // Power-reduction ignition values use the tenth scale.
                for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                }

                // Power-reduction cut values are raw.
                for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref offset));
                }

                // Gear-detect delays are raw, one per array entry.
                for (var i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                {
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref offset));
                }
            
                // Pit-limit speed and cut values are raw; the ETC maximum uses the tenth scale.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // MAP filter settings: sample count and cutoff are raw, and the Q factor uses the
                // hundredth scale.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // The transbrake timeout and PWM use the tenth scale, and the retry count is raw.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The Eletro1 PWM frequency is stored raw, while its AC duty uses the tenth scale.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref offset);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // The fourth and last 8-byte auxiliary-output flag group.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));

                // The lambda fast-protection time is raw; the wheel-lock speed uses the hundredth
                // scale.
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                // Eight bytes of traction-control flags.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));

                // Traction RPM and speeds are raw; slip and the two lock values use the tenth
                // scale.
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref offset));
                
                // This loop count comes from the TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant, not
                // from the array's length. The constant sets the bytes consumed, and the array
                // must have at least that many entries.
                for (var i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;

                // The reaction level and maximum cut are raw; the maximum retard and both ETC
                // limits use the tenth scale.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // Eight generic outputs of 2 bytes each, 16 bytes in total. Each helper call
                // receives the target output object together with its slice.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref offset, 2));

                // Both ETC idle start references use the tenth scale.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // All nine traction PID gains use the thousandth scale. A raw 50 becomes 0.05. The
                // loop time after them is raw.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref offset));
                // The three-step lock time uses the tenth scale; its RPM minimum is raw.
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref offset));
                // The two-step retard level and range are raw, and the limit uses the tenth scale.
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The analog window uses the thousandth scale.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref offset) * 0.1);

                // The four flow constants are stored unscaled.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref offset));

                // Eight mechanical fuel stages of 22 bytes each, 176 bytes in total, each written
                // into its own stage object.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref offset, 22));

                // The dead-zone and timeout values also multiply before converting, giving the
                // same results as the other forms.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref offset) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref offset) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref offset) * 0.01);

                // The second nitro block mirrors the first: TPS points, then a raw PWM, then
                // temperature.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref offset);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The Nitro2 RPM limits are raw, and its ramps and delays use the hundredth scale.
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                // The launch block time uses the hundredth scale.
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                // Four VVTI blocks of 16 bytes each, in the order intake 1, exhaust 1, intake 2,
                // exhaust 2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref offset, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref offset, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref offset, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref offset, 16));

                // The flywheel teeth counts and blip timeout are raw; the ETC opening uses the
                // tenth scale.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref offset));

                // The cam sync teeth table is a 32-byte slice, written into the existing table
                // object.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref offset, 32));
                
                // The teeth tolerance uses the tenth scale.
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // Four cam sensor blocks of 40 bytes each, 160 bytes in total, in the same
                // intake/exhaust order as the VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref offset, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref offset, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref offset, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref offset, 40));

                // Each divisor starts at 1, so a flow with no decimal places is stored as read.
                double BankA = 1;
                double BankB = 1;

                // A decimal count of 2 means divide by 100, and 1 means divide by 10. Any other
                // value leaves the divisor at 1.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) BankA = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) BankA = 10.0;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) BankB = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) BankB = 10.0;

                // A raw 1234 becomes 12.34 with a count of 2, 123.4 with a count of 1, and 1234
                // otherwise. Bank B is scaled the same way from its own count.
                Ajuste.Config.InjBankA_TotalFlow = fuelPumpFlowBankA / BankA;
                Ajuste.Config.InjBankB_TotalFlow = fuelPumpFlowBankB / BankB;
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again, so callers see the failure of whichever
                // read broke.
                throw ex;
            }
        }
    }
}
