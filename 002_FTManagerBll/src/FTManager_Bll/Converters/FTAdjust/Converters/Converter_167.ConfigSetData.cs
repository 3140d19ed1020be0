/*
 * Decodes one flat binary configuration block into the fields of Ajuste.Config. ConfigSetData
 * walks the buffer with a single cursor. Scalar fields are read one after another and multiplied
 * by a fixed scale. Flag bytes and tables are cut out as fixed-length slices and handed to the
 * matching SetData helpers, and arrays are filled element by element up to a length Config already
 * holds. Because each read continues from where the previous one left the cursor, the order and
 * size of every step is the layout itself. The two injector bank total flows are the only values
 * finished after the walk, using a divisor taken from Ajuste.Config.AuxOutFlags2.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        #region ConfigSetData
        /// <summary>
        /// Fills Ajuste.Config in place from buffer and returns nothing. No length check is made on
        /// the buffer before the reads begin.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Any exception from a read or a helper leaves this method. Fields assigned before the
            // failing read keep their new values, so Config can end up partly updated. The bank
            // total flows at the very end are set only if every read before them succeeds.
            try
            {
                // b is the one read cursor shared by every call below. Each reader receives it by
                // ref, so the next field is taken from wherever the previous read left it.
                // Inserting, removing or resizing any step shifts every field after it.
                var b = 0;

                // Flag and table blocks are cut out as fixed-length slices: 8 bytes of engine
                // flags here, then 192 bytes for the injection angle table. The length passed is
                // the size of that block in the layout, so it has to match what the helper
                // decodes.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 8));
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref b, 192));
                // Scaled fields are stored in the buffer as whole numbers, converted to double,
                // then multiplied by a fixed factor. With a factor of 0.01, a raw 150 becomes 1.5.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                // Fields with no factor, such as HardCutRPM, keep the integer exactly as read.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref b);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref b, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref b);
                // The cast to the wheel enum does not check the value. A number with no matching
                // member is still stored as that enum type.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref b);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref b);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref b);
                // Three different scales follow in a row: 0.1 for AdditionalToothAngle, 0.001 for
                // GapThreshold (raw 250 gives 0.25), and 0.1 for TeethOneAlignment. Each field has
                // its own factor, so a copied line for a new field needs its factor checked.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // 48 bytes of wheel gap table follow, then 2 bytes of edition mode flags.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref b, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 2));
                // MaxPress uses the 0.001 scale, so raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref b);
                Ajuste.Config.StartRPM = buffer.ToShort(ref b);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref b);
                // The two-step retard, ignition and enrichment values all use 0.1: raw 35 gives
                // 3.5.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 2));
                // Bank output numbers are plain counts. The firing order follows immediately after
                // them.
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref b);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref b);
                // The firing order takes one ToUShort read per element of the FiringOrder array
                // already held by Config. The array's length, not anything in the buffer, sets how
                // many values are consumed, so a different length would misalign every later
                // field.
                for (var ix = 0; ix < Ajuste.Config.FiringOrder.Length; ix++)
                    Ajuste.Config.FiringOrder[ix] = buffer.ToUShort(ref b);
                // 4 bytes of throttle flags come before the throttle values. The KP, KI and KD
                // gains of both sets, and ETC_Code, are stored raw with no scaling.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref b);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref b);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref b);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref b);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref b);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref b);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref b);
                // The eight Borb limits and four pedal limits are read as raw integers in max/min
                // order, A before B.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref b);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref b);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref b);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref b);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref b);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref b);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref b);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref b);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref b);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref b);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref b);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref b);
                // 2 bytes of idle flags open the idle group. MaxStep, the PWM frequency and the
                // reaction level after them are raw.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref b);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref b);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref b);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref b) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref b) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // Injector dead times use 0.001, so raw 1050 becomes 1.05.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref b);
                // 8 bytes of auxiliary output flags. The two electro groups after them share one
                // layout: high temperature, low temperature and fuel compensation, each at 0.1.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // Map output limits use 0.001.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                // Four single bytes are read straight from the indexer. b++ supplies the current
                // index and then moves the cursor one byte, unlike ToShort, which is given b by
                // ref. These four values are stored as raw bytes with no scaling.
                Ajuste.Config.WheelBias = buffer[b++];
                Ajuste.Config.WheelPeak = buffer[b++];
                Ajuste.Config.CamBias = buffer[b++];
                Ajuste.Config.CamPeak = buffer[b++];
                // Cylinder trim limits use 0.001.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                // The air conditioning group mixes scales. The TPS threshold and the enrichment
                // use 0.1, while the two RPM limits and the delay stay raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref b);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref b);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref b);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref b);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref b);
                // Boost TPS outputs use 0.1, and Boost_PWM is raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref b);
                // TwoStepCutLag_RPM and CutOff_RPM are raw. CutOff_Delay is scaled by 0.1.
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref b);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref b);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // The first nitro group uses 0.1 for its TPS outputs and minimum temperature, and
                // keeps the PWM raw.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref b);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // The burnout RPM values are raw. The ignition and enrichment values use 0.1.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref b);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref b);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref b);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref b);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // The alert flag slice takes its length from AlertasFlagsType.SIZE_BYTES rather
                // than a literal, so the slice size and the flags type share one constant.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref b, AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // IdleLoadRPMComp is converted to double with no factor, and so are the idle
                // approach, dead band, delta and boundary values below. These keep whole-number
                // values.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref b);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref b);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref b);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref b));
                // The auxiliary idle outputs use 0.1 for start-up, temperature and enrichment, and
                // raw values for both RPM settings.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // The wheel flags slice also takes its length from its flags type's SIZE_BYTES
                // constant. The tyre sizes that follow read teeth and width raw, and height, rim
                // and slick height at 0.1.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref b, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref b));
                // Blade counts and RPM dividers for both boost inputs are whole numbers with no
                // scaling.
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref b));
                // DriveShaftRatio uses 0.01: raw 410 gives 4.1.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref b));
                // GearRPMDrop reads one ToUShort per element of the existing array, like
                // FiringOrder, so Config fixes the element count rather than the buffer.
                for (var ix = 0; ix < Ajuste.Config.GearRPMDrop.Length; ix++)
                    Ajuste.Config.GearRPMDrop[ix] = buffer.ToUShort(ref b);
                // Gear change and launch delays use 0.01.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                // Gear speed ratios are ToUShort reads scaled by 0.01, so raw 285 is stored as
                // 2.85.
                for (var ix = 0; ix < Ajuste.Config.GearSpeedRatio.Length; ix++)
                    Ajuste.Config.GearSpeedRatio[ix] = buffer.ToUShort(ref b) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // 20 bytes of gear ramps are handed over as one slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref b, 20));
                // ThreeStepStartPress uses 0.001. ThreeStepCutRPM is raw.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref b));
                // GearQtde is converted to int rather than double, so it stays an integer count.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref b));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref b);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref b);
                // GearAnalogLevels are ToUShort reads scaled by 0.01 per element. The two single
                // bytes after the loop go through the indexer, like WheelPeak and CamPeak.
                for (var ix = 0; ix < Ajuste.Config.GearAnalogLevels.Length; ix++)
                    Ajuste.Config.GearAnalogLevels[ix] = Convert.ToDouble(buffer.ToUShort(ref b)) * 0.01;
                Ajuste.Config.WheelPeakLo = buffer[b++];
                Ajuste.Config.CamPeakLo = buffer[b++];
                // ShiftAlertOutRpmGear takes one ToShort per array element with no factor.
                for (var ix = 0; ix < Ajuste.Config.ShiftAlertOutRpmGear.Length; ix++)
                    Ajuste.Config.ShiftAlertOutRpmGear[ix] = Convert.ToDouble(buffer.ToShort(ref b));
                // The first-gear shift alert time uses 0.01.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref b);
                // The lambda closed-loop temperature and the PID gains use 0.1. The cut target
                // uses 0.001.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                // The two injector bank total flows are read here so the cursor keeps moving, but
                // they are kept in locals. Their divisor comes from Ajuste.Config.AuxOutFlags2,
                // checked only after the AuxOutFlags2 block further along has been passed, so they
                // are stored in Config at the end.
                var injBankA_TotalFlow_Hold = Convert.ToDouble(buffer.ToShort(ref b));
                var injBankB_TotalFlow_Hold = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref b));
                // FuelType, TwoStepSensor and Accel_Filter_Level go through TryParseEnum rather
                // than a direct cast. In each case the raw short is widened to int and the field's
                // current value is passed in.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref b)).TryParseEnum(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref b);
                // ShiftAlertRpmGear is a separate array from ShiftAlertOutRpmGear, which was read
                // earlier. Both are sized by Config, not by the buffer.
                for (var ix = 0; ix < Ajuste.Config.ShiftAlertRpmGear.Length; ix++)
                    Ajuste.Config.ShiftAlertRpmGear[ix] = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref b)).TryParseEnum(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref b));
                // 2 bytes of pro nitro flags come first. The stage delay arrays that follow use
                // 0.01 per element, so raw 25 becomes 0.25.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                for (var ix = 0; ix < Ajuste.Config.ProNitroInjStagesDelay.Length; ix++)
                    Ajuste.Config.ProNitroInjStagesDelay[ix] = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                for (var ix = 0; ix < Ajuste.Config.ProNitroIgnStagesDelay.Length; ix++)
                    Ajuste.Config.ProNitroIgnStagesDelay[ix] = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // 8 bytes for AuxOutFlags2. The two bank flow divisors at the end are chosen from
                // the decimal quantity settings in Ajuste.Config.AuxOutFlags2.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref b, 8));
                // Timeouts, times and pulses in this stretch use 0.01. RPM, drive shaft and speed
                // values are raw, and TPS values use 0.1.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                // ProNitroReturnDelay uses the same 0.01 scale per element as the stage delays.
                for (var ix = 0; ix < Ajuste.Config.ProNitroReturnDelay.Length; ix++)
                    Ajuste.Config.ProNitroReturnDelay[ix] = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                // The wheelie heights, yaw rates and retard use 0.1. The ramp and duration use
                // 0.01.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                // Cut levels and ranges are stored raw. The nitro start delays between them use
                // 0.01.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref b));
                // 4 bytes of injection and lambda sensor flags come next. The power reduction
                // delay and duration after them use 0.01, and the timing uses 0.1.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref b));
                // Wastegate pressure targets and gains use 0.001 (raw 1200 gives 1.2). The TPS
                // limits use 0.1, Wstgt_Off_Delay uses 0.01, and Wstgt_Output_Freq is stored raw.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref b);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                // 4 bytes of wastegate flags sit between the CO2 bottle pressure and the MAP
                // pressure limits.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // The three gear control arrays are each read in full before the next one starts:
                // all cut durations, then all ignition values at 0.1, then all cut levels. Their
                // lengths come from Config.
                for (var ix = 0; ix < Ajuste.Config.GearCtrl_Cut_Duration.Length; ix++)
                    Ajuste.Config.GearCtrl_Cut_Duration[ix] = Convert.ToDouble(buffer.ToShort(ref b));
                for (var ix = 0; ix < Ajuste.Config.GearCtrl_Cut_Ign.Length; ix++)
                    Ajuste.Config.GearCtrl_Cut_Ign[ix] = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                for (var ix = 0; ix < Ajuste.Config.GearCtrl_Cut_Level.Length; ix++)
                    Ajuste.Config.GearCtrl_Cut_Level[ix] = Convert.ToDouble(buffer.ToShort(ref b));
                // The gear detection gain is raw, the lock time uses 0.01, and both force values
                // use 0.001.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                // 8 bytes of AuxOutFlags3. TwoStep_Lauch_Delay after them uses 0.001.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref b, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // The 2-byte enable mask is reversed before the BitArray is built. BitArray
                // numbers bits from the lowest bit of its first byte, so after the reversal bits 0
                // to 7 come from the second byte read and bits 8 to 15 from the first. For the
                // bytes 0x01, 0x80 the reversed order is 0x80, 0x01, which sets indexes 7 and 8.
                var tmpBA_ProNitro_Stages_EN = new BitArray(buffer.SubArrayFromRefIdx(ref b, 2).ToArray().Reverse().ToArray());
                // As many bits are copied as ProNitro_Stages_EN has elements. The mask holds 16
                // bits, and BitArray.Get throws ArgumentOutOfRangeException for any index past
                // that.
                for (var ix = 0; ix < Ajuste.Config.ProNitro_Stages_EN.Length; ix++)
                    Ajuste.Config.ProNitro_Stages_EN[ix] = tmpBA_ProNitro_Stages_EN.Get(ix);
                // Accelerometer gain uses 0.01. The MAP minimum and the single fast wastegate
                // target use 0.001.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                // Fast wastegate targets per gear use 0.001 per element.
                for (var ix = 0; ix < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; ix++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[ix] = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref b)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref b));
                // Adjust_Changer_EN is decoded the same way as the pro nitro stage mask: 2 bytes,
                // reversed, then copied bit by bit up to the array length.
                var tmpBA_Adjust_Changer_EN = new BitArray(buffer.SubArrayFromRefIdx(ref b, 2).ToArray().Reverse().ToArray());
                for (var ix = 0; ix < Ajuste.Config.Adjust_Changer_EN.Length; ix++)
                    Ajuste.Config.Adjust_Changer_EN[ix] = tmpBA_Adjust_Changer_EN.Get(ix);
                // The power reduction arrays come in the order duration, ignition at 0.1, then
                // cut. GearDetect_Delay follows with raw values.
                for (var ix = 0; ix < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; ix++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[ix] = Convert.ToDouble(buffer.ToShort(ref b));
                for (var ix = 0; ix < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; ix++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[ix] = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                for (var ix = 0; ix < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; ix++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[ix] = Convert.ToDouble(buffer.ToShort(ref b));
                for (var ix = 0; ix < Ajuste.Config.GearDetect_Delay.Length; ix++)
                    Ajuste.Config.GearDetect_Delay[ix] = Convert.ToDouble(buffer.ToShort(ref b));
                // The pit limit throttle maximum uses 0.1, and the MAP filter Q factor uses 0.01.
                // The speeds, cut, sample count and cutoff frequency are raw.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref b);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // 8 bytes of AuxOutFlags4. Two fields later come 8 bytes of traction control
                // flags.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref b, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref b, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref b));
                // This loop is bounded by Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than the
                // array's Length, so the constant sets how many values are consumed. If the array
                // is shorter than the constant, an IndexOutOfRangeException is raised; if it is
                // longer, its extra elements are left untouched. Levels are scaled by 0.001.
                for (var ix = 0; ix < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; ix++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[ix] = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // Eight generic outputs each get their own 2-byte slice, in order 1 to 8, for 16
                // bytes in all. The target object from Config is passed alongside each slice.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref b, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref b, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref b, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref b, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref b, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref b, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref b, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref b, 2));
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // The traction PID gains for cut, retard and throttle all use 0.001, so raw 150
                // becomes 0.15. The loop time after them is raw.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref b)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref b) * 0.1);
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref b));
                // Eight mechanical fuel stages of 22 bytes each, 176 bytes in all, are handed to
                // MechFuelStage_SetData together with their target objects.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref b, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref b, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref b, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref b, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref b, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref b, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref b, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref b, 22));
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref b) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref b) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref b) * 0.01);
                // The Nitro2 group follows the first nitro group's scales. TPS, temperature and
                // two-step values use 0.1, RPM limits are raw, and delays and ramps use 0.01.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref b);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref b)) * 0.01;
                // Four VVTI blocks of 16 bytes each: intake then exhaust for set 1, then the same
                // for set 2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref b, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref b, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref b, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref b, 16));
                // Flywheel tooth counts and the blip timeout are raw. The blip throttle opening
                // uses 0.1.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref b));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref b));
                // 32 bytes of cam sync teeth table come first, then the tooth tolerance at 0.1.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref b, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref b)) * 0.1;
                // Four cam sensor blocks of 40 bytes each, 160 bytes in all, end the buffer layout
                // this method reads.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref b, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref b, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref b, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref b, 40));

                // Both divisors start at 1. A decimal quantity of 0, or any value other than 1 or
                // 2, leaves the raw flow unscaled.
                var diviseraA = 1d;
                var diviseraB = 1d;
                // A decimal quantity of 2 divides by 100, and 1 divides by 10, so a raw 4500
                // becomes 45 or 450.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    diviseraA = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    diviseraA = 10d;
                // Bank B takes its divisor from its own setting, so the two banks can carry
                // different decimal counts.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    diviseraB = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    diviseraB = 10d;
                // These are the last assignments, so the total flows are set only after every read
                // above has finished.
                Ajuste.Config.InjBankA_TotalFlow = injBankA_TotalFlow_Hold / diviseraA;
                Ajuste.Config.InjBankB_TotalFlow = injBankB_TotalFlow_Hold / diviseraB;
            }
            catch(Exception ex) { throw ex; }
        }
        #endregion
    }
}
