/*
 * Decodes one flat binary configuration block into the fields of Ajuste.Config, reading it front
 * to back with the single cursor i. Numbers are read as signed or unsigned 16-bit values and
 * mostly scaled by 0.1, 0.01 or 0.001 into doubles. Flag groups, tables and sub-structures are cut
 * out as fixed-length slices and handed to the *_SetData helpers of this partial class. Field
 * order and widths are the whole format, so adding, removing or resizing any read shifts every
 * field after it. Injector bank flows are read early into locals and converted only at the end,
 * once AuxOutFlags2 has been decoded, because their divisor depends on those flags.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using System;
using System.Collections;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.Config;
using static FTManager_Bll.Util.Extensions;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place from buffer in one forward pass and returns nothing. Values
        /// already in Config are overwritten field by field, and the helpers called here receive
        /// separate slices rather than the whole buffer.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            try
            {
                // Cursor into buffer, starting at 0, so the block must begin at the first byte.
                // Every read below takes i by reference, and the next field starts where that read
                // leaves it, which makes the position of each statement part of the format.
                int i = 0;

                // The first 8 bytes are the engine flag block, passed to its helper as a separate
                // slice.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                // Injection angle table, 16 × 12 = 192 bytes, handed to the helper in a single
                // slice.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 16 * 12)); //16*12
                // Signed raw value scaled by 0.01: a raw 150 gives 1.5, and the signed range
                // limits the result to -327.68 through 327.67.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Stored without scaling. Because the read is signed, a raw bit pattern at or
                // above 0x8000 comes out negative.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref i);
                // Ignition angle table, 16 × 4 = 64 bytes.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 16 * 4));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref i);
                // Cast straight from the unsigned value to the enum. C# accepts any number in such
                // a cast, so a value with no named member is stored as it is, unlike the
                // TryParseEnum reads further down.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref i);
                // Read unsigned, so counts from 0 to 65535 can be represented, while GapTeeth just
                // below is read signed.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref i);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref i);
                // 0.1 scale on a signed raw value: raw -55 gives -5.5, and raw 3600 gives 360.0.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // 0.001 scale: raw 250 gives 0.25.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Wheel gap table, 16 × 3 = 48 bytes.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref i, 16 * 3));

                // 2-byte flag slice between the wheel table and the MaxPress/RPM group.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                // 0.001 scale: raw 3500 gives 3.5. The two RPM values that follow are stored raw.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref i);
                Ajuste.Config.StartRPM = buffer.ToShort(ref i);

                // TwoStep block: one raw RPM, then three values at 0.1 scale (raw 120 gives 12.0).
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref i);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // 2-byte flag slice ahead of the bank output counts.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref i);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref i);
                // One unsigned entry per element of FiringOrder. The loop bound is the current
                // length of that array, so the bytes consumed here, and the position of every
                // later field, depend on how FiringOrder was sized before this call.
                for (int c = 0; c < Ajuste.Config.FiringOrder.Length; c++)
                    Ajuste.Config.FiringOrder[c] = buffer.ToUShort(ref i);


                // 4-byte throttle flag slice, followed by one 0.1-scaled limit and a run of gains
                // and calibration values stored without scaling.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref i);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref i);
                // Six max/min pairs stored raw, each pair as Max then Min, in the order Borb1A,
                // Borb1B, Borb2A, Borb2B, PedalA, PedalB.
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

                // 2-byte idle flag slice, then three raw integers and two 0.1-scaled limits.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref i);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref i);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref i);
                Ajuste.Config.IdleIgnMax = (buffer.ToShort(ref i) * 0.1);
                Ajuste.Config.IdleIgnMin = (buffer.ToShort(ref i) * 0.1);

                // Five 0.1-scaled values, e.g. raw 500 gives 50.0.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Per-bank values at 0.001 scale: raw 1200 gives 1.2.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref i);

                // First of four 8-byte auxiliary output flag blocks. AuxOutFlags2, 3 and 4 follow
                // further on, each decoded by its own helper.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                // Two groups of three 0.1-scaled values, group 1 then group 2.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;


                // 0.001 scale, Hi before Lo.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // Four single-byte fields read through the indexer. Each advances i by exactly one
                // and is assigned without scaling.
                Ajuste.Config.WheelBias = buffer[i++];
                Ajuste.Config.WheelPeak = buffer[i++];
                Ajuste.Config.CamBias = buffer[i++];
                Ajuste.Config.CamPeak = buffer[i++];

                // 0.001 scale, LoMap then HiMap.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // FUNCOES EXTRAS
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The RPM bounds are kept as raw integers, while the TPS threshold above and
                // AC_Enrich below use the 0.1 scale.
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref i);
                // Two raw RPM thresholds, AbaixoDe before AcimaDe.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref i);

                // Two 0.1-scaled values for the 0 and 100 TPS points, then Boost_PWM raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref i);


                // Of these three, only CutOff_Delay is scaled, by 0.1.
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref i);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref i);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Same shape as the Boost group, plus Nitro_TempMin at 0.1 scale.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref i);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Three raw RPM values and two 0.1-scaled ones, then SecureRPMLimit raw and a
                // 0.1-scaled increment.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref i);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref i);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref i);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref i);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The slice length comes from AlertasFlagsType.SIZE_BYTES rather than a literal,
                // so resizing that type moves every later field in the layout.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref i, AlertasFlagsType.SIZE_BYTES));

                // Mixed scales: two values at 0.1, then IdleLoadRPMComp unscaled, then
                // IdleLoadAdvanceComp at 0.1 again.
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref i))* 0.1;

                // Three raw integer gains, followed by doubles that are unscaled except for the
                // 0.1-scaled AuxOut, load compensation and delay entries.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref i);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref i);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref i);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref i))* 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The slice length comes from WheelFlagsType.SIZE_BYTES, as with the alert flags.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref i, WheelFlagsType.SIZE_BYTES));

                // Front, rear and drive shaft wheel sizes: teeth and width raw, height, rim and
                // slick height at 0.1 scale (raw 155 gives 15.5).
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
                // Two blade count and divider pairs stored raw. DriveShaftRatio below uses 0.01,
                // so raw 410 gives 4.10.
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                // GearRPMDrop entries are read unsigned, one per existing element, so the element
                // count of that array fixes how much of the buffer this loop consumes.
                for (int c = 0; c < Ajuste.Config.GearRPMDrop.Length; c++)
                    Ajuste.Config.GearRPMDrop[c] = buffer.ToUShort(ref i);
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Unsigned raw value scaled by 0.01: raw 250 gives 2.5. Reading unsigned lets
                // values reach 655.35 without turning negative.
                for (int c = 0; c < Ajuste.Config.GearSpeedRatio.Length; c++)
                    Ajuste.Config.GearSpeedRatio[c] = buffer.ToUShort(ref i) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Gear ramps take a fixed 20-byte slice, independent of GearQtde, which is only
                // read a few fields later.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref i, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref i));
                // The gear count is kept as an integer, not a double like the neighbouring fields.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref i));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref i);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref i);


                // Unsigned raw value scaled by 0.01 for each element of GearAnalogLevels.
                for (int c = 0; c < Ajuste.Config.GearAnalogLevels.Length; c++)
                    Ajuste.Config.GearAnalogLevels[c] = Convert.ToDouble(buffer.ToUShort(ref i)) * 0.01;

                // Two more single-byte reads, each advancing i by one.
                Ajuste.Config.WheelPeakLo = buffer[i++];
                Ajuste.Config.CamPeakLo = buffer[i++];
                // One signed raw value per element of ShiftAlertOutRpmGear, then a 0.01-scaled
                // time.
                for (int c = 0; c < Ajuste.Config.ShiftAlertOutRpmGear.Length; c++)
                    Ajuste.Config.ShiftAlertOutRpmGear[c] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref i);

                // Temperature and gains at 0.1 scale; the cut target that follows uses 0.001.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref i))* 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Both bank flows stay in unscaled locals because their divisor is set by
                // AuxOutFlags2, which is decoded further down. They are written to Config only in
                // the calculation at the end.
                double nInjectorBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref i));
                double nInjectorBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref i));

                // Read through TryParseEnum with the current FuelType as its second argument,
                // unlike the direct cast used for WheelType.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref i), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref i);

                // A second per-gear RPM array, sized by its own Length, independently of
                // ShiftAlertOutRpmGear.
                for (int c = 0; c < Ajuste.Config.ShiftAlertRpmGear.Length; c++)
                    Ajuste.Config.ShiftAlertRpmGear[c] = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Same TryParseEnum pattern, here with the InSensor.MeasureTypeEnum type of
                // TwoStepSensor.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref i), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref i));


                // 2-byte ProNitro flag slice, followed by two 0.1-scaled TPS thresholds.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Two per-stage delay arrays at 0.01 scale, injection first and ignition second,
                // each filled one value per element of its own length.
                for (int c = 0; c < Ajuste.Config.ProNitroInjStagesDelay.Length; c++) 
                    Ajuste.Config.ProNitroInjStagesDelay[c] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                for (int c = 0; c < Ajuste.Config.ProNitroIgnStagesDelay.Length; c++)
                    Ajuste.Config.ProNitroIgnStagesDelay[c] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref i))* 0.1;

                #region Flags

                // Decoded ahead of the final calculation. The Inj_BankA/B_FuelFlow_DecQtty fields
                // it sets choose the divisors applied to the flows read earlier.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                #endregion

                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // Time and pulse at 0.01, RPM, drive shaft and speed raw, TPS at 0.1.
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Nitro and boost values at 0.1, RPM bounds raw, ramp and gear-change times at
                // 0.01.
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
                // One 0.01-scaled delay per ProNitroReturnDelay element.
                for (int c = 0; c < Ajuste.Config.ProNitroReturnDelay.Length; c++) 
                    Ajuste.Config.ProNitroReturnDelay[c] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // 0.1 scale on a signed value: raw -150 gives -15.0.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Wheelie stages: height, yaw rate and retard at 0.1, ramp and duration at 0.01.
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

                // Cut level and range unscaled, then two start delays at 0.01.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref i));

                // The lock time is at 0.1; the other three TwoStep values are unscaled.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));

                // 4-byte injection and lambda sensor flag slice.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                // Power reduction: delay and duration at 0.01, timing at 0.1, cut level raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref i));

                // Targets and MinMAP at 0.001, TPS values at 0.1, and the off delay at 0.01.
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
                // Wstgt_Output_Freq is the only raw integer among the Wstgt values. The three
                // gains use 0.001, so raw 75 gives 0.075.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref i);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // 4-byte Wstgt flag slice, followed by two 0.001-scaled limits.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Three per-gear arrays read back to back, each sized by its own Length: durations
                // raw, ignition at 0.1, levels raw.
                for (int c = 0; c < Ajuste.Config.GearCtrl_Cut_Duration.Length; c++) 
                    Ajuste.Config.GearCtrl_Cut_Duration[c] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int c = 0; c < Ajuste.Config.GearCtrl_Cut_Ign.Length; c++) 
                    Ajuste.Config.GearCtrl_Cut_Ign[c] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int c = 0; c < Ajuste.Config.GearCtrl_Cut_Level.Length; c++) 
                    Ajuste.Config.GearCtrl_Cut_Level[c] = Convert.ToDouble(buffer.ToShort(ref i));


                // Gain raw, lock time at 0.01, and both forces at 0.001.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // Third 8-byte auxiliary output flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                // 0.001 scale here, while most other delays in this method use 0.01.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Two bytes become a 16-bit enable mask. Reversing them before building the
                // BitArray puts the second byte first, so bit 0 is the low bit of the second byte
                // and bit 8 is the low bit of the first, as in a big-endian word: bytes 0x01, 0x02
                // enable indices 1 and 8. ProNitro_Stages_EN must have at most 16 elements, or Get
                // throws.
                BitArray tempStagesArray = new BitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray().Reverse().ToArray());
                for (int c = 0; c < Ajuste.Config.ProNitro_Stages_EN.Length; c++) 
                    Ajuste.Config.ProNitro_Stages_EN[c] = tempStagesArray.Get(c);
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;


                // A single target, then one target per WSTGT_Target_Fast_Gear element, all at
                // 0.001.
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                for (int c = 0; c < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; c++) 
                    Ajuste.Config.WSTGT_Target_Fast_Gear[c] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Third TryParseEnum read, here for Accel_Filter_Level with its current value as
                // the second argument.
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum<Config.AccelFilterEnum>(buffer.ToShort(ref i), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref i));
                // Same reversed two-byte mask pattern, here for Adjust_Changer_EN, with the same
                // limit of 16 entries.
                BitArray tempChangerArray = new BitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray().Reverse().ToArray());
                for (int c = 0; c < Ajuste.Config.Adjust_Changer_EN.Length; c++) 
                    Ajuste.Config.Adjust_Changer_EN[c] = tempChangerArray.Get(c);
                // Four per-gear arrays in sequence, each sized by its own Length. Only the
                // ignition values are scaled, by 0.1.
                for (int c = 0; c < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; c++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[c] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int c = 0; c < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; c++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[c] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int c = 0; c < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; c++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[c] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int c = 0; c < Ajuste.Config.GearDetect_Delay.Length; c++)
                    Ajuste.Config.GearDetect_Delay[c] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref i));
                // 0.01 scale: raw 71 gives 0.71.
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref i);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Fourth 8-byte auxiliary output flag block.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // 8-byte traction control flag slice, then its thresholds at mixed scales.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref i));
                // The count comes from TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than the Length of
                // the array. TractionCtrl_Analog_Levels must hold at least that many elements, or
                // the assignment throws. Each value is scaled by 0.001.
                for (int c = 0; c < TRACTIONCTRL_ANALOG_LEVELS_LENGTH; c++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[c] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Eight GenericOutput objects, each passed with its own 2-byte slice, 16 bytes in
                // total, in order 1 to 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Three PID sets of 0.001-scaled gains, Cut, Ret and ETC, each as P, I, D, then a
                // raw loop time.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref i) * 0.1);
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref i));
                // Eight MechFuelStage blocks of 22 bytes each, 176 bytes in total, in order 1 to
                // 8.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref i, 22));
                // Same already-double product pattern as FlexFuel_Safe_Mixture. The timeout below
                // uses 0.01.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref i) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref i) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref i) * 0.01);
                // Second nitro group, mirroring the first: TPS points, 2-step values and
                // temperature at 0.1, PWM and RPM raw, delays and ramps at 0.01.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref i);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Four 16-byte VVTI blocks, 64 bytes, in the order VVTI_Intake_1, VVTI_Exaust_1,
                // VVTI_Intake_2, VVTI_Exaust_2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref i, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref i, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref i, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref i, 16));
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref i));
                // 32-byte slice for CamSyncTeethTable.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref i, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Four 40-byte cam sensor blocks, 160 bytes, in the same intake and exhaust order
                // as the VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref i, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref i, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref i, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref i, 40));

                #region Calculates

                // The divisors default to 1, so a raw flow passes through unchanged when its
                // DecQtty flag is neither 1 nor 2.
                double factorA = 1;
                double factorB = 1;

                // DecQtty picks a decimal shift: 2 divides by 100 and 1 divides by 10. For
                // example, raw 1234 becomes 12.34 or 123.4.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    factorA = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    factorA = 10;

                // Bank B is chosen from its own flag, independently of bank A.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    factorB = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    factorB = 10;

                // The flows are written only here, so both depend on the AuxOutFlags2 values
                // decoded in this same call.
                Ajuste.Config.InjBankA_TotalFlow = nInjectorBankA_TotalFlow / factorA;
                Ajuste.Config.InjBankB_TotalFlow = nInjectorBankB_TotalFlow / factorB;

                #endregion

            }
            catch (Exception ex)
            {
                // Exceptions from any read or helper leave the method here. Fields assigned before
                // the failure keep their new values, so Config may hold a mix of old and new
                // settings.
                throw ex;
            }
        }

    }
}
