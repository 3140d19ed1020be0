/*
 * Decodes one binary configuration block into the shared Ajuste.Config object, one field at a
 * time, in a fixed order. A single integer cursor is passed by reference to every ByteArray read,
 * so each read starts where the previous one stopped and the order of the statements is the byte
 * layout. Most scalars are 16-bit raw integers multiplied by a fixed factor. Flag groups, tables
 * and repeated sub-structures are cut out as byte slices and handed to the matching *_SetData
 * helpers of this partial class. The two injector-bank total-flow values are held back and written
 * last, after the AuxOutFlags2 flags that set their decimal scaling have been decoded.
 */
using System;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using static FTManager_Bll.FTAdjust.Configuration.Config;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using static FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config from buffer, which must hold the configuration block starting at
        /// index 0. Nothing is returned: each decoded value is written straight into Ajuste.Config
        /// or passed to a helper that writes it. The buffer must be long enough for every read
        /// below, including the array loops, whose byte counts follow the lengths of the Config
        /// arrays rather than any count stored in the block.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Any exception raised while decoding reaches the catch below and is thrown again, so
            // the caller always sees the failure instead of a silently skipped field.
            try
            {
                // Read cursor shared by every call below. Each ToShort, ToUShort and
                // SubArrayFromRefIdx call takes it by reference and leaves it past the bytes it
                // consumed, and the single-byte reads use aux++ for the same effect. Inserting,
                // removing or reordering any statement shifts every later field.
                int aux = 0;

                // The first 8 bytes are the engine flag group. EngineFlags_SetData receives only
                // that slice and not the cursor, so the slice length given here alone decides how
                // far aux moves.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 8));
                // 192 bytes of injection angle table, passed whole to InjAngleTable_SetData. The
                // table's internal layout is handled there, not here.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref aux, 192));
                // Signed 16-bit raw value in hundredths: a raw 150 becomes 1.5. Because the raw
                // type is short, a hundredths field can only span -327.68 to 327.67; tenths fields
                // span -3276.8 to 3276.7 and thousandths fields -32.768 to 32.767.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                // Stored unscaled: the raw short goes into the property as it is, so only whole
                // values from -32768 to 32767 are possible.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref aux);
                // 64-byte ignition angle table slice.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref aux, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref aux);
                // Read as unsigned and cast straight to the enum, so any number from 0 to 65535 is
                // stored even if no member of PredefRefSyncSensorEnum has that value. The later
                // enum fields go through Extensions.TryParseEnum instead.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref aux);
                // Unsigned read: 0 to 65535, no scaling.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref aux);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref aux);
                // Tenths: a raw 75 gives 7.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Thousandths: a raw 1200 gives 1.2.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // 48-byte wheel gap table slice for WheelGapTable_SetData.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref aux, 48));
                // Two-byte flag group. The flag groups in this block are 2, 4 or 8 bytes wide, or
                // take their width from a SIZE_BYTES constant.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                // Thousandths: a raw 2500 gives 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                // Three unscaled limits in a row, each taking two bytes.
                Ajuste.Config.MaxRPM = buffer.ToShort(ref aux);
                Ajuste.Config.StartRPM = buffer.ToShort(ref aux);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref aux);
                // Three consecutive tenths values: a raw 120 gives 12.0, a raw -35 gives -3.5.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Two-byte launch control flag group.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                // Two unscaled shorts for the bank output numbers.
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref aux);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref aux);


                // One unsigned 16-bit word per slot of FiringOrder. The bytes consumed equal 2 ×
                // FiringOrder.Length, so the array's allocated length, not NoCilindros read above,
                // decides how far the cursor moves; an 8-slot array takes 16 bytes.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref aux);

                // Four-byte throttle flag group.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));
                // ETC_MaxTpsOpen is in tenths; the gains, code and calibration limits that follow
                // are stored as unscaled raw shorts.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref aux);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref aux);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref aux);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref aux);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref aux);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref aux);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref aux);
                // Four Borb pairs and then two Pedal pairs, each written Max before Min. Swapping
                // the two reads of a pair would swap the stored limits without any error.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref aux);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref aux);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref aux);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref aux);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref aux);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref aux);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref aux);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref aux);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref aux);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref aux);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref aux);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref aux);
                // Two-byte idle flag group, then unscaled idle step, frequency and reaction level.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref aux);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref aux);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref aux);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref aux) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref aux) * 0.1;
                // Five tenths values for fast injection and start-up settings.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Dead times in thousandths: a raw 950 gives 0.95.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref aux);
                // Eight-byte auxiliary output flag group (first of four such groups in this
                // block).
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 8));
                // Two sets of three tenths values, set 1 complete before set 2.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Hi is read before Lo, both in thousandths.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                // Four single-byte values follow. buffer[aux++] reads the byte at the cursor and
                // then advances it by one, unlike the two-byte short reads around them.
                Ajuste.Config.WheelBias = buffer[aux++];
                Ajuste.Config.WheelPeak = buffer[aux++];
                Ajuste.Config.CamBias = buffer[aux++];
                Ajuste.Config.CamPeak = buffer[aux++];
                // Trims in thousandths: a raw 50 gives 0.05.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                // TPS threshold in tenths; the two RPM thresholds and the delay are unscaled, and
                // AC_Enrich is in tenths.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref aux);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref aux);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref aux);
                // Two unscaled RPM bounds, lower bound read first.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref aux);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref aux);
                // Boost settings: two tenths values, then an unscaled PWM value.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref aux);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref aux);
                // CutOff_RPM unscaled and CutOff_Delay in tenths.
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref aux);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Nitro settings with the same scaling pattern as boost, plus a minimum
                // temperature in tenths.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref aux);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Burnout limits are unscaled; timing and enrichment are in tenths.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref aux);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref aux);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref aux);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref aux);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // The alert flag group's width comes from AlertasFlagsType.SIZE_BYTES rather than
                // a literal, so changing that constant moves every later field.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Read unscaled, unlike its neighbours in tenths.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Idle PID gains are stored as raw shorts with no scaling.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref aux);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref aux);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref aux);
                // Four idle control values converted to double but not scaled.
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref aux));
                // Auxiliary idle output: start-up and temperature in tenths, both RPM values
                // unscaled, enrichment in tenths.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Tenths: a raw 15 gives 1.5.
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Wheel flag group sized by WheelFlagsType.SIZE_BYTES.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, WheelFlagsType.SIZE_BYTES));
                // Front and rear wheel geometry: teeth, height, rim and slick height in tenths,
                // width unscaled, front group read entirely before the rear group.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Drive shaft teeth in tenths, then four unscaled boost blade and divider values.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref aux));
                // Hundredths: a raw 410 gives 4.1.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                // Drive shaft wheel: width unscaled, the rest in tenths.
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;

                // Unsigned and unscaled, two bytes per element of GearRPMDrop.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref aux);

                // Both gear delays in hundredths: a raw 25 gives 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;

                // Unsigned words in hundredths: a raw 315 gives 3.15. Ushort times double is
                // already double, so no Convert call is needed.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref aux) * 0.01;

                // Retard threshold and the ignition timing bounds, all in tenths; max is read
                // before min.
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // 20-byte gear ramp slice for GearRamps_SetData.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref aux, 20));
                // Thousandths: a raw 1500 gives 1.5.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref aux));
                // Converted to int rather than double, so the gear count stays a whole number.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref aux));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref aux);
                // Three-step retard, timing and enrichment in tenths, matching the two-step fields
                // above.
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref aux);

                // Unsigned words in hundredths, two bytes per element of GearAnalogLevels.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref aux)) * 0.01;

                // Two more single-byte reads, each advancing the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[aux++];
                Ajuste.Config.CamPeakLo = buffer[aux++];

                // Signed and unscaled, one short per element.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref aux));

                // Hundredths, then an unscaled stage count.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref aux);
                // Closed-loop temperature and the three gains in tenths; the cut target is in
                // thousandths.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;

                // The two injector-bank total flows are read here to keep the cursor in step, but
                // held in locals. Their decimal scale depends on AuxOutFlags2, which is only
                // decoded further down, so they are assigned at the end of the method.
                double Ajuste_InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref aux));
                double Ajuste_InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref aux));

                // Loop time and the RPM window are unscaled.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref aux));
                // Extensions.TryParseEnum receives the raw number together with the property's
                // current value, which also fixes the enum type of the result.
                Ajuste.Config.FuelType = Extensions.TryParseEnum(buffer.ToShort(ref aux), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref aux);

                // Signed and unscaled, one short per element of ShiftAlertRpmGear.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref aux));

                // Range divider unscaled; idle target in thousandths: a raw 1000 gives 1.0.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                // Same TryParseEnum pattern as FuelType; the sensor value that follows is
                // unscaled.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum(buffer.ToShort(ref aux), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref aux));
                // Two-byte ProNitro flag group, then on and off TPS thresholds in tenths.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;

                // The injection delays for every stage come first, then the ignition delays; each
                // array is read in full before the next, and both are in hundredths.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // AuxOutFlags2 is decoded here; its fuel-flow decimal counts scale the flow totals
                // when the method finishes.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref aux, 8));
                // Timeout, time and pulse in hundredths; RPM, drive shaft and speed unscaled; TPS
                // in tenths.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Two-step PWM, enrichment and retard values in tenths.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Nitro RPM window unscaled; the ramp and all nitro on/off delays below are in
                // hundredths.
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;

                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;

                // Cam sync position and the wheelie heights, rates and retard in tenths; the ramp
                // and duration are in hundredths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                // Cut level and range are stored unscaled.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                // Four limiter ranges, all unscaled.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref aux));
                // Lock time in tenths; RPM minimum and the cut values unscaled.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref aux));
                // Four-byte injection and lambda sensor flag group.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));
                // Power-reduction delay and duration in hundredths, timing in tenths, cut level
                // unscaled.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref aux));
                // Pressure targets in thousandths and TPS bounds in tenths: a raw 1800 pressure
                // gives 1.8, a raw 300 TPS gives 30.0.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Hundredths, then the pressure targets and increment in thousandths.
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                // Frequency stored as the raw short.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref aux);

                // Gains in thousandths: a raw 250 gives 0.25.
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                // Four-byte wastegate flag group, then the maximum pressures in thousandths.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;

                // Three per-gear arrays laid out one after another, not interleaved per gear: all
                // durations, then all ignition values in tenths, then all cut levels.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref aux));

                // Gain unscaled, lock time in hundredths, both force values in thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                // Third eight-byte auxiliary output flag group.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref aux, 8));

                // Thousandths, then PWM in tenths and frequency unscaled.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref aux));
                // Both alert temperatures in tenths, high read before low.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;

                // Two bytes are reversed before building the BitArray, which numbers bits from the
                // low bit of its first byte. The pair is therefore read as one big-endian word:
                // buffer bytes 0 then 1 set bit 0, and bytes 1 then 0 set bit 8. Exactly two bytes
                // are consumed whatever the length of the target array.
                var bitarray_ProNitro_Stages_EN = new BitArray(buffer.SubArrayFromRefIdx(ref aux, 2).ToArray().Reverse().ToArray());
                // Copies the first ProNitro_Stages_EN.Length bits. The array must hold at most 16
                // entries, since BitArray.Get beyond index 15 throws ArgumentOutOfRangeException.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) Ajuste.Config.ProNitro_Stages_EN[i] = bitarray_ProNitro_Stages_EN.Get(i);

                // Hundredths, then two values in thousandths.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;

                // Thousandths, one short per element of WSTGT_Target_Fast_Gear.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;

                // Hundredths: a raw 300 gives 3.0.
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;

                // Unscaled RPM value, then a target in thousandths.
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                // TryParseEnum with the current value, as for the other enum fields.
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum(buffer.ToShort(ref aux), Ajuste.Config.Accel_Filter_Level);
                // Three unscaled values, two bytes each.
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref aux));

                // Same two-byte reversed bit-field decoding as ProNitro_Stages_EN, with the same
                // 16-entry limit on Adjust_Changer_EN.
                var bitarray_Adjust_Changer_EN = new BitArray(buffer.SubArrayFromRefIdx(ref aux, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) Ajuste.Config.Adjust_Changer_EN[i] = bitarray_Adjust_Changer_EN.Get(i);

                // Four per-element arrays read one after another: durations unscaled, ignition in
                // tenths, cut levels and detection delays unscaled.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref aux));

                // Pit limit speed and cut unscaled, ETC maximum in tenths.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Sample count and filter cut-off unscaled; Q factor in hundredths: a raw 70 gives
                // 0.7.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                // Timeout and PWM in tenths, attempt count unscaled.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Frequency stored as the raw short; duty in tenths.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref aux);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Fourth eight-byte auxiliary output flag group.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref aux, 8));
                // Time unscaled, speed in hundredths.
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                // Eight-byte traction control flag group.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 8));
                // Traction thresholds: RPM and speeds unscaled, slip and both lock times in
                // tenths, table quantity unscaled.
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref aux));

                // Bounded by the TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant rather than the
                // array's Length, so TractionCtrl_Analog_Levels must have at least that many
                // elements; values are in thousandths.
                for (int i = 0; i < TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;

                // Reaction level and cut unscaled; retard and ETC maxima in tenths.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;

                // Eight generic outputs of two bytes each, 16 bytes in total; each call receives
                // its target object from Ajuste.Config together with its slice.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref aux, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref aux, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref aux, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref aux, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref aux, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref aux, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref aux, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref aux, 2));

                // Cold then hot start position references, both in tenths.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;

                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                // Loop time unscaled; three-step lock time in tenths.
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref aux));
                // Level and range unscaled, limit in tenths, analog window in thousandths.
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref aux) * 0.1);
                // Four pump and return constants, stored unscaled.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref aux));

                // Eight mechanical fuel stages of 22 bytes each, 176 bytes in total, decoded by
                // MechFuelStage_SetData into the matching stage object.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref aux, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref aux, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref aux, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref aux, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref aux, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref aux, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref aux, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref aux, 22));
                // Dead zones in tenths and timeout in hundredths, with the scaling applied before
                // the conversion as above.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref aux) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref aux) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref aux) * 0.01);
                // The second nitro set mirrors the first: TPS points and temperature in tenths,
                // PWM raw, two-step values in tenths, RPM window unscaled, and ramps and delays in
                // hundredths.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref aux);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;
                // Hundredths: a raw 150 gives 1.5.
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;

                // Four VVTI blocks of 8 × 2 = 16 bytes each, 64 bytes in total, in intake 1,
                // exhaust 1, intake 2, exhaust 2 order.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref aux, 8 * 2));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref aux, 8 * 2));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref aux, 8 * 2));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref aux, 8 * 2));
                // Two unscaled teeth counts, ETC opening in tenths, timeout unscaled.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref aux));
                // 16 × 2 = 32 bytes for the cam sync teeth table, then a tolerance in tenths.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref aux, 16 * 2));
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
                // Four cam sensor blocks of 10 × 2 × 2 = 40 bytes each, 160 bytes in total, in the
                // same intake/exhaust order as the VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref aux, 10 * 2 * 2));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref aux, 10 * 2 * 2));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref aux, 10 * 2 * 2));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref aux, 10 * 2 * 2));

                // A divider of 1 leaves the raw flow unchanged; it stays 1 for any decimal count
                // other than 1 or 2.
                double bankADivider = 1;
                double bankBDivider = 1;

                // A decimal count of 2 means hundredths and 1 means tenths. Each bank is scaled by
                // its own flag.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) bankADivider = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) bankADivider = 10;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) bankBDivider = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) bankBDivider = 10;



                // With a raw 4530, a count of 2 gives 45.3, a count of 1 gives 453.0, and any
                // other count gives 4530.0.
                Ajuste.Config.InjBankA_TotalFlow = Ajuste_InjBankA_TotalFlow / bankADivider;
                Ajuste.Config.InjBankB_TotalFlow = Ajuste_InjBankB_TotalFlow / bankBDivider;
            }
            catch (Exception exc)
            {
                // The same exception object is thrown again, and nothing already written is rolled
                // back, so Ajuste.Config can be left partly updated with the values decoded before
                // the failure.
                throw exc;
            }
        }
    }
}
