/*
 * Decodes one flat configuration buffer into the fields of Ajuste.Config, reading it strictly
 * front to back with a single cursor, idxBuffer, passed by ref to every reader. Scalar fields are
 * read one after another and usually scaled by 0.1, 0.01 or 0.001 into doubles. Fixed-length
 * slices are handed to the *_SetData helpers, which fill flag groups, tables and sub-objects.
 * Because nothing records offsets, the order and length of every read is the layout: adding,
 * removing or resizing one read shifts every later field. Two raw flow totals are held back and
 * scaled only at the end, once the decimal-count flags have been decoded.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        /// <summary>
        /// Metodo que converte a leitura de um (.aconf) para um objeto de configuração (Conjunto de diversas parametrizações VelnoTorPrincipal)
        /// </summary>
        /// <param name="buffer">Array de dados que será utilizado na conversão</param>
        private void ConfigSetData(ByteArray buffer)
        {
            // Wraps the whole decode, so any exception from a reader or a helper leaves the method
            // at that point.
            try
            {
                // Single read position shared by every call below; each reader takes it by ref, so
                // where one field ends is where the next one begins.
                int idxBuffer = 0;

                // First block of the layout: an 8-long slice goes to the engine flag decoder, and
                // the cursor moves past it before the next read.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                // The injection angle table takes the next 192 entries as one slice; its internal
                // layout is left to InjAngleTable_SetData.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 192));

                // Raw integers carry a fixed number of implied decimals, undone by multiplying:
                // with a 0.01 scale, a raw 150 becomes 1.5.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                // Fields with no multiplier are stored as the raw integer value as read.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idxBuffer);

                // The ignition angle table is a 64-long slice, read right after the two scalars
                // above.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 64));

                Ajuste.Config.NoCilindros = buffer.ToShort(ref idxBuffer);
                // The raw unsigned value is cast straight to the enum; any number is accepted,
                // including one with no named member.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idxBuffer);

                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idxBuffer);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idxBuffer);

                // Scale 0.1 gives one implied decimal: raw 125 becomes 12.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // Scale 0.001 gives three implied decimals: raw 1500 becomes 1.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // The wheel gap table is a 48-long slice.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 48));

                // Each flag group is passed as its own slice, 2 long here, so its bits are decoded
                // apart from the neighbouring scalar fields.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                // Three implied decimals: raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.StartRPM = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idxBuffer);
                // This group of settings uses one implied decimal each: raw 35 becomes 3.5.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // 2-long slice for the launch control flags.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idxBuffer);

                // The number of entries read equals the length of the FiringOrder array already in
                // Config, so that array's size fixes how far the cursor moves here and where every
                // later field starts.
                for(int idx = 0; idx < Ajuste.Config.FiringOrder.Length; idx++)
                     Ajuste.Config.FiringOrder[idx]   = buffer.ToUShort(ref idxBuffer);

                // 4-long slice for the throttle flag group.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 4));

                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // The gain values are stored raw, without any scaling.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.ETC_Code = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idxBuffer);

                // Minimum and maximum pairs are read in the order Max then Min for every sensor,
                // matching the fixed buffer layout.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.Borb1BMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.Borb2AMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.Borb2BMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.PedalAMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.PedalBMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref idxBuffer);

                // 2-long slice for the idle flag group.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                Ajuste.Config.MaxStep = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idxBuffer) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idxBuffer) * 0.1;

                // Two values keyed by the suffixes _0 and _50, read in that order.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Three implied decimals for both banks: raw 1200 becomes 1.2.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idxBuffer);

                // 8-long slice for the first auxiliary output flag group; three more groups of the
                // same length are read further down.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                // Two sets of three values, the set suffixed _1 first and then the set suffixed
                // _2, each with one implied decimal.
                Ajuste.Config.EletroHiTemp_1  = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.EletroLoTemp_1  = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // Each of these four fields is taken from a single buffer element read by index;
                // the post-increment moves the cursor by exactly one, unlike the ToShort reads.
                Ajuste.Config.WheelBias = buffer[idxBuffer++];
                Ajuste.Config.WheelPeak = buffer[idxBuffer++];

                Ajuste.Config.CamBias = buffer[idxBuffer++];
                Ajuste.Config.CamPeak = buffer[idxBuffer++];

                // Trim values for low and high MAP with three implied decimals.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // The threshold for TPS gets one implied decimal, while the two RPM bounds and the
                // delay stay raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idxBuffer);

                // The values for 0 and 100 are read in that order.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idxBuffer);
                // Scale 0.1 gives one implied decimal: raw 15 becomes 1.5.
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Of this group, the ignition degree and the enrichment use one implied decimal,
                // and the three RPM fields stay raw.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // The slice length is taken from the flag type's own SIZE_BYTES constant, so a
                // change to that constant also moves every field after it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, Alertas.AlertasFlagsType.SIZE_BYTES));

                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // Only the position and advance compensations are scaled; the RPM compensation
                // stays a raw count converted to double.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // PID gains are stored raw, and the approach rate, dead band and RPM limits that
                // follow are plain doubles with no scaling.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // The startup, temperature and enrichment values take one implied decimal; the two
                // RPM values stay unscaled.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // The wheel flag slice length comes from FlagsType.WheelFlagsType.SIZE_BYTES
                // rather than a literal.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, FlagsType.WheelFlagsType.SIZE_BYTES));

                // Front then rear: the teeth count and width are unscaled, while height, rim and
                // slick height carry one implied decimal.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Blade counts and RPM dividers for two boost inputs, stored unscaled.
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Two implied decimals: raw 385 becomes 3.85.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Reads as many unsigned values as GearRPMDrop holds, stored without scaling.
                for (int idx = 0; idx < Ajuste.Config.GearRPMDrop.Length; idx++)
                    Ajuste.Config.GearRPMDrop[idx] = buffer.ToUShort(ref idxBuffer);

                // Two implied decimals: raw 25 becomes 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // Unsigned raw values with two implied decimals, so raw 65535 becomes 655.35, and
                // no ratio here can come out negative.
                for (int idx = 0; idx < Ajuste.Config.GearSpeedRatio.Length; idx++)
                    Ajuste.Config.GearSpeedRatio[idx] = buffer.ToUShort(ref idxBuffer) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // 20-long slice for the gear ramps.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 20));

                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // The gear count is kept as an integer, not a double.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idxBuffer);

                // Each analog level is read as an unsigned value and given two implied decimals.
                for (int idx = 0; idx < Ajuste.Config.GearAnalogLevels.Length; idx++)
                    Ajuste.Config.GearAnalogLevels[idx] = Convert.ToDouble(buffer.ToUShort(ref idxBuffer)) * 0.01;

                // Two more single-element reads, each moving the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[idxBuffer++];
                Ajuste.Config.CamPeakLo = buffer[idxBuffer++];

                // One unscaled entry per element of ShiftAlertOutRpmGear.
                for (int idx = 0; idx < Ajuste.Config.ShiftAlertOutRpmGear.Length; idx++)
                    Ajuste.Config.ShiftAlertOutRpmGear[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idxBuffer);

                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // Three implied decimals: raw 950 becomes 0.95.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // The two bank flow totals are kept raw in locals here, and their scaling is
                // worked out only at the end of the method, after the AuxOutFlags2 block further
                // down has been read.
                double bankATotalFlowRaw = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                double bankBTotalFlowRaw = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Loop time and RPM bounds are stored unscaled.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // The raw number goes through Extensions.TryParseEnum together with the current
                // FuelType, and the field takes whatever that helper returns.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref idxBuffer), Ajuste.Config.FuelType);

                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idxBuffer);

                // Reads one unscaled value for each element of ShiftAlertRpmGear; this array is
                // separate from ShiftAlertOutRpmGear read earlier.
                for (int idx = 0; idx < Ajuste.Config.ShiftAlertRpmGear.Length; idx++)
                    Ajuste.Config.ShiftAlertRpmGear[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // Same pattern as FuelType: the current TwoStepSensor value is passed along with
                // the raw number.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref idxBuffer), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // 2-long slice for the nitro flag group.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Two arrays of stage delays, injection first and then ignition, each entry with
                // two implied decimals; their lengths set how many values are consumed.
                for (int idx = 0; idx < Ajuste.Config.ProNitroInjStagesDelay.Length; idx++)
                    Ajuste.Config.ProNitroInjStagesDelay[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                for (int idx = 0; idx < Ajuste.Config.ProNitroIgnStagesDelay.Length; idx++)
                    Ajuste.Config.ProNitroIgnStagesDelay[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Second auxiliary output group, 8 long; it is the group whose bank decimal-count
                // fields set the flow scaling at the end of the method.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                // Two implied decimals: raw 150 becomes 1.5.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // One entry is read for each element of ProNitroReturnDelay, with two implied
                // decimals.
                for (int idx = 0; idx < Ajuste.Config.ProNitroReturnDelay.Length; idx++)
                    Ajuste.Config.ProNitroReturnDelay[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // The height, yaw rate and retard values carry one implied decimal, and the ramp
                // and duration values carry two.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // The cut level and range values are stored unscaled.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // 4-long slice for the injector and lambda sensor flags.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 4));

                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Most pressure-like values in this block use three implied decimals, TPS values
                // use one, and the delay uses two.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                // Output frequency is stored raw, with no conversion to double and no scaling.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // 4-long slice for the flag group of this block, placed between the two runs of
                // Wstgt fields.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 4));

                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Three per-element arrays read one after another, each sized by its own Length:
                // cut duration raw, cut ignition with one decimal, cut level raw.
                for (int idx = 0; idx < Ajuste.Config.GearCtrl_Cut_Duration.Length; idx++)
                    Ajuste.Config.GearCtrl_Cut_Duration[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                for (int idx = 0; idx < Ajuste.Config.GearCtrl_Cut_Ign.Length; idx++)
                    Ajuste.Config.GearCtrl_Cut_Ign[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                for (int idx = 0; idx < Ajuste.Config.GearCtrl_Cut_Level.Length; idx++)
                    Ajuste.Config.GearCtrl_Cut_Level[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // Third auxiliary output group, 8 long.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Two elements are sliced and reversed before building the BitArray; BitArray
                // numbers bit 0 as the lowest bit of its first byte, so after the reversal bit 0
                // is the lowest bit of the second element in the buffer. Example: elements 0x01,
                // 0x80 give bit 7 and bit 8 set, and bit 0 clear.
                BitArray proNitroStagesBits = new BitArray(buffer.SubArrayFromRefIdx(ref idxBuffer, 2).ToArray().Reverse().ToArray());
                // Only as many bits as ProNitro_Stages_EN holds are copied; the remaining bits of
                // the 16 are ignored.
                for (int idx = 0; idx < Ajuste.Config.ProNitro_Stages_EN.Length; idx++)
                    Ajuste.Config.ProNitro_Stages_EN[idx] = proNitroStagesBits.Get(idx);

                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // One entry with three implied decimals per element of WSTGT_Target_Fast_Gear.
                for (int idx = 0; idx < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; idx++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // Enum read through TryParseEnum with the current Accel_Filter_Level passed along,
                // like FuelType.
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum<Config.AccelFilterEnum>(buffer.ToShort(ref idxBuffer), Ajuste.Config.Accel_Filter_Level);

                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Same reversed two-element bit decoding as the nitro stages, copied into
                // Adjust_Changer_EN up to that array's length.
                BitArray adjustChangerBits = new BitArray(buffer.SubArrayFromRefIdx(ref idxBuffer, 2).ToArray().Reverse().ToArray());
                for (int idx = 0; idx < Ajuste.Config.Adjust_Changer_EN.Length; idx++)
                    Ajuste.Config.Adjust_Changer_EN[idx] = adjustChangerBits.Get(idx);

                // Four arrays read in sequence, each sized by its own Length: duration raw,
                // ignition with one decimal, cut raw, and detect delay raw.
                for (int idx = 0; idx < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; idx++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                for (int idx = 0; idx < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; idx++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                for (int idx = 0; idx < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; idx++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                for (int idx = 0; idx < Ajuste.Config.GearDetect_Delay.Length; idx++)
                    Ajuste.Config.GearDetect_Delay[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                // Two implied decimals: raw 71 becomes 0.71.
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Fourth auxiliary output group, 8 long.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // 8-long slice for the traction control flags.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // The count comes from the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH, not from
                // the array's Length, so the array must hold at least that many entries.
                for (int idx = 0; idx < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; idx++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Eight generic outputs, each filled from its own 2-long slice into the object
                // already held by Config, in order 1 to 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // All nine PID gains in this block carry three implied decimals, while the loop
                // time after them stays raw.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // Here the scaling happens before the conversion; the value stored is the same as
                // with the usual Convert-then-multiply form.
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref idxBuffer) * 0.1);

                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Eight mechanical fuel stages in order 1 to 8, each decoded from a 22-long slice
                // into the existing stage object.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));

                // Dead zones with one implied decimal; the timeout below uses two.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idxBuffer) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idxBuffer) * 0.1);

                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref idxBuffer) * 0.01);

                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // The PWM value for the second nitro set is stored raw.
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // Four valve timing objects, each filled from a 16-long slice, in the order intake
                // 1, exhaust 1, intake 2, exhaust 2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 16));

                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // 32-long slice decoded into the existing CamSyncTeethTable object.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref idxBuffer, 32));

                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Four cam sensor objects, each 40 long, in the same intake/exhaust order as the
                // VVTI block.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 40));

                // Both divisors start at 1, which leaves the raw total unchanged for any decimal
                // count other than 1 or 2.
                double bankAFlowDivider = 1d;
                double bankBFlowDivider = 1d;

                // A decimal count of 2 divides by 100 and 1 divides by 10, so a raw 12345 becomes
                // 123.45 or 1234.5.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    bankAFlowDivider = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    bankAFlowDivider = 10d;

                // Bank B follows the same rule with its own decimal-count field.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    bankBFlowDivider = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    bankBFlowDivider = 10d;

                // Raw totals read earlier are scaled only now, after all the flag groups in the
                // buffer have been decoded.
                Ajuste.Config.InjBankA_TotalFlow = bankATotalFlowRaw / bankAFlowDivider;
                Ajuste.Config.InjBankB_TotalFlow = bankBTotalFlowRaw / bankBFlowDivider;
            }
            catch (Exception ex)
            {
                // The exception is passed on to the caller; nothing is rolled back, so Config
                // fields assigned before the failure keep their new values.
                throw ex;
            }
        }
    }
}
