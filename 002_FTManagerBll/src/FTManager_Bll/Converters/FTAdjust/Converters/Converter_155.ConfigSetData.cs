/*
 * Decodes one binary configuration block into the fields of Ajuste.Config. A single int cursor,
 * idx, starts at zero and is passed by ref to every read, so values are taken in strict sequence
 * and each field's position depends on the sizes of all fields read before it. Most values are
 * 16-bit integers turned into doubles by a fixed factor of 0.1, 0.01 or 0.001. Flag groups, tables
 * and sub-structures are sliced off with SubArrayFromRefIdx and handed to the matching *_SetData
 * helpers. The two bank total flows are read mid-stream but scaled only at the end, once
 * AuxOutFlags2 has been decoded.
 */
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {
        #region Versão 1.55
        /// <summary>
        /// Fills Ajuste.Config in place and returns nothing. The statement order is the byte
        /// layout. Adding, removing or resizing any read shifts every later field. Fixed-length
        /// arrays on Config, such as FiringOrder and GearRPMDrop, also set how many values their
        /// loops consume.
        /// </summary>
        private void ConfigSetData(Util.ByteArray buffer)
        {
            // The whole decode sits in one try, so a failing read stops it partway. Fields
            // assigned before the failure keep their new values, and later ones keep their old
            // values.
            try
            {
                // The cursor starts at zero, so the buffer must begin exactly at the first engine
                // flag byte, with no header in front.
                int idx = 0;

                // 1
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The injection angle table takes a 192-byte slice. The ref cursor moves past the
                // whole slice, even though the helper sees only its own copy of the bytes.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
                // Stored in hundredths: a raw 150 becomes 1.5.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
                // The raw unsigned value is cast straight to the enum. A number with no matching
                // member is still stored, unlike the TryParseEnum fields further down.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
                // Stored in tenths: a raw 125 gives 12.5. Because ToShort is signed, a raw -30
                // gives -3.0.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Stored in thousandths: a raw 500 becomes 0.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The wheel gap table is a 48-byte slice; the edition mode flags that follow take
                // 2 bytes.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Pressure is stored in thousandths: a raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
                // The three two-step values share the tenths scale: a raw 150 for TwoStepIgnDeg
                // becomes 15.0.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
                // The number of firing-order entries read equals the length of the existing
                // FiringOrder array. Each entry is an unsigned 16-bit value stored unscaled.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx);
                // The throttle/ETC flags occupy 4 bytes and close the first group.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                // 2
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The ETC PID gains and code are stored as raw integers with no scale factor,
                // unlike the neighbouring doubles.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idx);
                // The sensor min/max calibration points for Borb1, Borb2 and the pedal are kept as
                // raw counts.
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
                // Dead times are in thousandths: a raw 1250 becomes 1.25.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);
                // This is the first 8-byte auxiliary output flag block. AuxOutFlags2, AuxOutFlags3
                // and AuxOutFlags4 come later, each also 8 bytes.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // These four fields are single bytes read through the indexer. The post-increment
                // moves the cursor by one each time, not by the two bytes a ToShort consumes.
                Ajuste.Config.WheelBias = buffer[idx++];
                Ajuste.Config.WheelPeak = buffer[idx++];
                Ajuste.Config.CamBias = buffer[idx++];
                Ajuste.Config.CamPeak = buffer[idx++];
                // Cylinder trim bounds are in thousandths: a raw 1200 becomes 1.2.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The air-conditioning RPM bounds and delay are kept unscaled, while its TPS and
                // enrichment values are tenths.
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Boost_PWM is stored raw, while the TPS points around it are tenths.
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);
                // SecureRPMLimit is a plain integer read; the boost button value after it is
                // tenths.
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The slice length comes from AlertasFlagsType.SIZE_BYTES, so changing that
                // constant moves every field read after this one.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));

                // 3
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Some idle values are converted to double without scaling, so a raw 50 stays
                // 50.0.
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
                // The wheel flag slice is sized by WheelFlagsType.SIZE_BYTES, as with the alert
                // flags.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                // Tyre height, rim and slick height are tenths, while teeth counts and widths are
                // unscaled.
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
                // The drive shaft ratio is in hundredths: a raw 410 becomes 4.10.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                // GearRPMDrop entries are unsigned and unscaled. Their count equals the array's
                // length.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref idx);
                // Gear change and launch delays are in hundredths: a raw 25 becomes 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Speed ratios are read unsigned and scaled to hundredths: a raw 65535 becomes
                // 655.35, with no negative values possible.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref idx) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The gear ramps occupy a fixed 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));
                // A raw 1800 becomes 1.8.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref idx));
                // The gear count is converted to int, not double, and kept unscaled.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);
                // Analog gear levels are unsigned hundredths: a raw 250 becomes 2.5. One 16-bit
                // value is read per array element.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.01;
                // Two more single-byte fields, each advancing the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[idx++];
                Ajuste.Config.CamPeakLo = buffer[idx++];
                // Per-gear shift alert RPMs are signed 16-bit values kept unscaled.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The cut target is in thousandths: a raw 850 becomes 0.85.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The bank total flows are held in locals rather than assigned now. Their scale
                // depends on the decimal counts inside AuxOutFlags2, which are only read further
                // on.
                double InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref idx));
                double InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idx));
                // TryParseEnum receives the current FuelType as its second argument, so that
                // existing value is what the call has to fall back on.
                Ajuste.Config.FuelType = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref idx), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The range divider is unscaled; the TPS idle target after it is in thousandths.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The two-step sensor type is parsed the same way, with its current value passed
                // as the alternative.
                Ajuste.Config.TwoStepSensor = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref idx), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref idx));
                // The pro nitro flags take 2 bytes. The TPS on/off thresholds after them are
                // tenths.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Stage delays are in hundredths: a raw 150 becomes 1.5. The injection and
                // ignition arrays are read one after the other, each sized by its own length.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // AuxOutFlags2 must be decoded before the divisor selection at the end. The bank A
                // and B fuel flow decimal counts read there come from this block.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                // Time-based output times and pulses are in hundredths, RPM and speed are
                // unscaled, and TPS is in tenths.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The two-step PWM values for nitro and boost are in tenths: a raw 455 becomes
                // 45.5.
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
                // Return delays, one per array element, are in hundredths.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The cam sync position is in tenths. The wheelie stage heights, yaw rates and
                // retards that follow are tenths too, while their ramps and durations are
                // hundredths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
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
                // Cut levels and RPM/speed ranges are stored unscaled.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // A raw 15 becomes 1.5.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // The 4-byte lambda sensor flags close the third group.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                // 4
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref idx));

                // Wastegate pressure targets are in thousandths: a raw 1500 becomes 1.5.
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
                // The wastegate output frequency is the only raw integer among the wastegate
                // fields.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
                // The wastegate PID gains use thousandths, unlike the ETC and idle gains, which
                // are stored raw.
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The wastegate flags take 4 bytes.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The three per-gear cut arrays are read one after another. Duration and level are
                // unscaled, and ignition is in tenths.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The gain is unscaled, the lock time is in hundredths, and the forward and
                // backward forces are in thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // This is the third 8-byte auxiliary output flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
                // A raw 9000 becomes 900.0.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

                // Convert to bit array reversing array of bytes because math approach
                BitArray ProNitro_Stages_EN = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                // The BitArray holds exactly 16 bits. ProNitro_Stages_EN on Config can therefore
                // take at most 16 entries before Get(i) goes out of range.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = ProNitro_Stages_EN.Get(i);

                // The accelerometer gain is in hundredths; the fast wastegate targets after it are
                // thousandths.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // One thousandths value is read per gear slot in WSTGT_Target_Fast_Gear.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The filter level is parsed with the current value passed as the alternative,
                // like FuelType.
                Ajuste.Config.Accel_Filter_Level = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.AccelFilterEnum>(buffer.ToShort(ref idx), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref idx));

                // Convert to bit array reversing array of bytes because math approach
                BitArray Adjust_Changer_EN = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = Adjust_Changer_EN.Get(i);

                // Per-gear power-reduction durations, ignition values in tenths and cut levels,
                // then gear detect delays, are each read for their array's full length.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref idx));
                // The filter Q factor is in hundredths: a raw 70 becomes 0.7.
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // This is the fourth and last 8-byte auxiliary output flag block.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                // A raw 1050 becomes 10.5.
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

                // 5.5
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref idx));
                // This loop is bounded by the TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant rather
                // than the array's own length. The Config array must be at least that long, and
                // exactly that many values are consumed.
                for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

                // Criado para permitir tune do Max ETC de Two-Step
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

                // Criado para permitir tune do GenericOutputs
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idx, 2));

                // Criado para permitir tune do ETC na PARTIDA

                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // All nine traction control PID gains (cut, retard and ETC) are in thousandths: a
                // raw 250 becomes 0.25.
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
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));

                // Criados para permitir controle do TwoStep_Retard
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref idx));

                // Each mechanical fuel stage is a 22-byte slice passed with its Config object, so
                // the eight stages consume 176 bytes.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref idx, 22));

                // Criado para definir a carga total de cada bancada
                double divisor_inj_a = 1;
                double divisor_inj_b = 1;
                // A count of 2 divides bank A by 100 and a count of 1 divides it by 10. For
                // example, a raw 12345 becomes 123.45 or 1234.5.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                {
                    divisor_inj_a = 100d;
                }
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                {
                    divisor_inj_a = 10d;
                }

                // Bank B uses the same choice, driven by its own decimal count.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                {
                    divisor_inj_b = 100d;
                }
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                {
                    divisor_inj_b = 10d;
                }

                // These are the last assignments. The flows read earlier are scaled only now that
                // both decimal counts are known.
                Ajuste.Config.InjBankA_TotalFlow = InjBankA_TotalFlow / divisor_inj_a;
                Ajuste.Config.InjBankB_TotalFlow = InjBankB_TotalFlow / divisor_inj_b;
            }
            catch (Exception ex)
            {
                // Any exception from a read or helper is passed on to the caller. Decoding stops
                // at that point.
                throw ex;
            }
        }
        #endregion Versão 1.55.00
    }
}
