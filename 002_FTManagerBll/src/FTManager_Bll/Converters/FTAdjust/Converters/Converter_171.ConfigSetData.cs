/*
 * Decodes one flat configuration buffer into the fields of Ajuste.Config, as part of
 * Converter_171. A single cursor, ptr, walks the buffer once, and every read moves it forward, so
 * the statement order is the buffer layout: moving, adding or dropping one read shifts every value
 * after it. Scalars are read one at a time and multiplied by a fixed factor. Flag words and tables
 * are cut out as fixed-length slices and passed to the matching *_SetData helpers. The two
 * injector flow totals are held in locals until the end, because their divisor depends on flags
 * decoded later in the same pass.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place from buffer and returns nothing. No field is cleared first,
        /// so any field this method does not assign keeps its previous value. The buffer must hold
        /// at least as many elements as all the reads below consume, and it must be laid out in
        /// exactly this read order.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Any exception from a read, cast or helper reaches the caller. Assignments made
            // before the failing statement are not undone, so Ajuste.Config can be left partly
            // updated.
            try
            {
                // The one shared cursor into buffer. Each ref-taking read and each buffer[ptr++]
                // moves it past what it consumed, so the value a line gets depends on every line
                // above it.
                int ptr = 0;

                // The count passed to SubArrayFromRefIdx decides how far ptr moves, whatever the
                // helper later reads from the slice. The first 8 elements go to the engine flags.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                // At 192 elements this is the largest single slice in the layout. It is read
                // straight after the engine flags.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ptr, 192));

                // Scaled by 0.01: a raw value of 150 becomes 1.50.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // Stored without scaling, so the raw integer is the final value. The same holds
                // for every other plain buffer.ToShort assignment below.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref ptr);

                // The 64-element ignition angle table sits between scalar fields, not next to the
                // injection table. Its place in the order has to be kept.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ptr, 64));

                // Dados principais de RPM
                Ajuste.Config.NoCilindros = buffer.ToShort(ref ptr);
                // The raw unsigned value is cast straight to PredefRefSyncSensorEnum. A C# enum
                // cast does not check that the number is a defined member, so an unknown code is
                // stored as it is instead of failing.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref ptr);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref ptr);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref ptr);
                // Tenths: raw 35 gives 3.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Thousandths: raw 1500 gives 1.5. The factor differs from the 0.1 fields on
                // either side, so each factor belongs to its own field.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // A 48-element gap table, then a 2-element edition mode flag word. Both are
                // decoded only after the wheel scalars above have been stored.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref ptr, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));

                // Pressure in thousandths: raw 2500 becomes 2.5. MaxRPM and StartRPM after it are
                // kept as raw integers.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.StartRPM = buffer.ToShort(ref ptr);

                // The two-step cut RPM is raw. The TPS retard, ignition degrees and enrichment
                // that follow are tenths: raw 125 gives 12.5.
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // A 2-element launch control flag word between the two-step scalars and the bank
                // output numbers.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref ptr);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref ptr);

                // Reads one unsigned value for each entry of the FiringOrder array already held in
                // Ajuste.Config, so that array must be allocated beforehand. Its Length, not a
                // constant, sets how many values are consumed: a 4-entry array takes four reads in
                // index order. Any other length shifts every later field.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref ptr);

                // A 4-element throttle flag slice comes before the ETC scalars.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));

                // Only the maximum opening is scaled (tenths). The two sets of PID gains and
                // ETC_Code below are stored as raw integers.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref ptr);

                // Raw limits for Borb1, then Borb2, then Pedal, each read as A max, A min, B max,
                // B min. Swapping two lines in a group would store a max value in a min field.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref ptr);

                Ajuste.Config.Borb2AMax = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref ptr);

                Ajuste.Config.PedalAMax = buffer.ToShort(ref ptr);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref ptr);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref ptr);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref ptr);

                // A 2-element idle flag slice, followed by three raw idle settings.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));

                Ajuste.Config.MaxStep = buffer.ToShort(ref ptr);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref ptr);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref ptr);

                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref ptr) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref ptr) * 0.1;

                // The fast injection deltas and the cold percentage are tenths.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The start-up ignition value and the start-up TPS limit are both tenths.
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Dead times in thousandths: raw 950 gives 0.95.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // The gear change output RPM is raw.
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref ptr);

                // The first of four 8-element auxiliary output flag blocks (AuxOutFlags, 2, 3 and
                // 4). They sit at separate places in the layout, not side by side.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

                // Each of the two Eletro groups is read as high temperature, low temperature and
                // fuel compensation, all in tenths.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The map output limits use 0.001, not the tenths used by the temperature fields
                // just above.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // Each of these four values takes a single buffer element through buffer[ptr++],
                // not a ToShort read. The cursor steps by one element per line here.
                Ajuste.Config.WheelBias = buffer[ptr++];
                Ajuste.Config.WheelPeak = buffer[ptr++];
                Ajuste.Config.CamBias = buffer[ptr++];
                Ajuste.Config.CamPeak = buffer[ptr++];

                // The cylinder trim values at low and high map are thousandths.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // A/C group: the TPS threshold and the enrichment are tenths; the two RPM bounds
                // and the delay are raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref ptr);

                // The two VTEC RPM bounds are stored raw, lower bound first.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref ptr);

                // Boost TPS points at 0 and 100 are tenths; the PWM value is raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref ptr);

                // CutOff_Delay is in tenths, while the two RPM values before it are raw.
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // First nitro group: the TPS points and the minimum temperature are tenths, the
                // PWM is raw.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref ptr);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Burnout group: the RPM values are raw; the ignition degrees and enrichment are
                // tenths.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref ptr);

                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref ptr);

                // The button increment is in tenths: raw 5 becomes 0.5.
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The slice width comes from AlertasFlagsType.SIZE_BYTES. Changing that constant
                // moves every field after this point with it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, AlertasFlagsType.SIZE_BYTES));

                // The idle position reference and the load position compensation are tenths.
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // IdleLoadRPMComp is converted to double with no scaling, unlike the tenths fields
                // on either side of it.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The idle PID gains are stored as raw integers, unlike the lambda and wastegate
                // gains further down.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref ptr);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref ptr);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref ptr);

                // These four idle values are whole numbers, converted to double with a factor of
                // 1.
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref ptr));

                // Aux idle output: the start-up value, temperature and enrichment are tenths; the
                // two RPM values are raw.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref ptr));

                // The two Eletro idle load compensations and the ignition system delay are all
                // tenths.
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Like the alert flags, this slice width follows WheelFlagsType.SIZE_BYTES rather
                // than a literal count.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, WheelFlagsType.SIZE_BYTES));

                // The front and rear wheel blocks follow the same pattern. Teeth and width are
                // raw; height, rim and slick height are tenths, so a raw rim of 170 gives 17.0.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The drive shaft teeth count and the blade and divider counts of both boost
                // groups are stored raw.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));

                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref ptr));

                // The drive shaft ratio is hundredths (raw 410 gives 4.10). The drive shaft wheel
                // then repeats the front and rear wheel scaling.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));

                // GearRPMDrop is filled from unsigned reads with no scaling. As with FiringOrder,
                // the array's current Length decides how many values are consumed.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref ptr);

                // The gear change and launch delays are hundredths.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // Gear ratios are unsigned values in hundredths. ToUShort * 0.01 promotes to
                // double without Convert, so raw 285 becomes 2.85.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref ptr) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // The ignition timing bounds are tenths; the gear change TPS retard before them is
                // tenths too.
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // A 20-element gear ramp slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref ptr, 20));

                // The three-step start pressure is thousandths and the cut RPM is raw.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                // GearQtde is the only value in this method converted with Convert.ToInt32. No
                // scaling is applied.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref ptr));

                // The three-step lag is raw; the TPS retard, ignition degrees and enrichment are
                // tenths, like the two-step group near the top.
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref ptr);

                // The gear analog levels are unsigned hundredths: raw 250 gives 2.50. The array
                // length sets the count.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref ptr)) * 0.01;

                // Two more single-element reads, the low peak settings, placed between two array
                // loops.
                Ajuste.Config.WheelPeakLo = buffer[ptr++];
                Ajuste.Config.CamPeakLo = buffer[ptr++];

                // The ShiftAlertOutRpmGear entries are raw, and the first-gear time read after
                // them is hundredths. The array length again fixes how many values are read.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref ptr);

                // The lambda closed-loop temperature and PID gains are tenths; the cut target is
                // thousandths.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // The two injector bank flow totals go into locals instead of straight into
                // Ajuste.Config. Their decimal divisor comes from AuxOutFlags2, which is decoded
                // further down, so the final values are set at the end of the method.
                double InjTotalFlowA_L_min = Convert.ToDouble(buffer.ToShort(ref ptr));
                double InjTotalFlowB_L_min = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The loop time and the two RPM bounds are raw.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref ptr));
                // FuelType goes through TryParseEnum with the current FuelType passed in, not the
                // direct cast used for WheelType. The raw value is widened to int first.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref ptr)).TryParseEnum(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref ptr);

                // A separate array from ShiftAlertOutRpmGear, filled with raw values, one per
                // entry.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ptr));

                // The range divider is raw; the TPS idle target is thousandths.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // Same TryParseEnum pattern as FuelType. The sensor value after it is stored raw.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref ptr)).TryParseEnum(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref ptr));

                // A 2-element pro nitro flag slice, followed by the on and off TPS thresholds in
                // tenths.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The injection and ignition stage delays are separate arrays read back to back,
                // each in hundredths. All injection delays come before any ignition delay, and
                // each array's length sets its own count.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // AuxOutFlags2 is decoded here. The Inj_BankA and Inj_BankB FuelFlow_DecQtty
                // values read at the end of the method come from this block, which is why the flow
                // totals wait until then.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

                // Time-based output: the time and pulse are hundredths, the TPS is tenths, and
                // RPM, drive shaft and speed are raw.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref ptr));

                // Map output RPM is raw and its TPS is tenths. The nitro and boost two-step PWM,
                // the enrichments and the retard are tenths; the nitro RPM bounds are raw and the
                // ramp time is hundredths.
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The gear change output time and pulse are hundredths.
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The pro nitro return delays are in hundredths, one per array entry.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The cam sync position is tenths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Wheelie retard stage: height, yaw rate and retard are tenths; the return ramp is
                // hundredths.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // Wheelie cut stage: height and yaw rate are tenths; the duration is hundredths.
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The nitro injection and ignition off delays and ramps are all hundredths.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The ignition cut level and range are raw, and the nitro start delays after them
                // are hundredths.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref ptr));

                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The rev and speed limiter ranges are raw.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref ptr));

                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref ptr));

                // TwoStepLockTime is tenths; the minimum RPM and the cut level and range are raw.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref ptr));

                // A 4-element injection and lambda sensor flag slice.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));

                // Power reduction: the delay and duration are hundredths, the timing is tenths,
                // and the cut level is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref ptr));

                // Wastegate group: the targets, pressures and PID gains are thousandths (raw 1200
                // gives 1.2). The TPS values are tenths, the off delay is hundredths, and
                // Wstgt_Output_Freq stays a raw integer.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref ptr);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // A 4-element wastegate flag slice, followed by two maximum map pressures in
                // thousandths.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));

                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Three arrays are read one after another, not interleaved. All cut durations come
                // first (raw), then all ignition values (tenths), then all cut levels (raw).
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref ptr));

                // Gear detection: the gain is raw, the lock time hundredths, and the forward and
                // backward forces thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // The third 8-element auxiliary output flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

                // TwoStep_Lauch_Delay uses 0.001, unlike the other two-step timings, which use
                // 0.1. The transbreak PWM is tenths and its frequency raw.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The EGT alert high and low values are tenths.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Two elements become a 16-bit BitArray after their order is reversed. BitArray
                // treats the first byte's least significant bit as index 0, so indices 0 to 7 come
                // from the second buffer element and 8 to 15 from the first. For example, elements
                // 0x01, 0x80 set only indices 7 and 8. The copy loop reads Length entries from
                // those 16 bits, so ProNitro_Stages_EN must have no more than 16.
                var ProNitro_Stages_EN = new BitArray(buffer.SubArrayFromRefIdx(ref ptr, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) Ajuste.Config.ProNitro_Stages_EN[i] = ProNitro_Stages_EN.Get(i);

                // The accelerometer gain is hundredths; the generic PWM map minimum is
                // thousandths.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // The fast wastegate target is read once as a single value in thousandths, then
                // once per entry of WSTGT_Target_Fast_Gear.
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // The fuel pump pulse time is hundredths and the RPM-based output value is raw.
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref ptr));

                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // Accel_Filter_Level uses the same TryParseEnum pattern. DiffCtrl_Speed_Max,
                // LineLock_FREQ and CamSync_Teeth_Window are raw.
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref ptr)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref ptr));

                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref ptr));

                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref ptr));

                // Same reversed two-element BitArray decoding as ProNitro_Stages_EN, copied into
                // Adjust_Changer_EN. That array's length sets how many of the 16 bits are used.
                var Ajuste_Changer_EN = new BitArray(buffer.SubArrayFromRefIdx(ref ptr, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) Ajuste.Config.Adjust_Changer_EN[i] = Ajuste_Changer_EN.Get(i);

                // Four arrays are consumed in full, one after another. Only the ignition values
                // are scaled (tenths).
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref ptr));

                // Pit limit: speed and cut are raw; the ETC maximum is tenths.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The map sample count and cutoff are raw; the Q factor is hundredths, so raw 71
                // gives 0.71.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The transbreak timeout and PWM are tenths; the attempt count is raw.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The Eletro1 PWM frequency is stored as a raw integer; the duty is tenths.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref ptr);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The fourth 8-element auxiliary output flag block.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

                // The lambda fast protection time is raw; the wheel lock speed is hundredths.
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // An 8-element traction control flag slice, followed by the traction control
                // scalars.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

                // RPM, speed bounds and the table count are raw; slip and the two lock times are
                // tenths.
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Unlike the other array loops, the count comes from the constant
                // Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH, not the array's Length.
                // TractionCtrl_Analog_Levels must therefore hold at least that many entries. The
                // values are thousandths.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // The reaction level and the maximum cut are raw; the maximum retard and ETC
                // values are tenths.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Eight generic outputs, each decoded from its own 2-element slice into the object
                // Ajuste.Config already holds. Slices map to outputs 1 to 8 in order, 16 elements
                // in all.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref ptr, 2));

                // The cold and hot idle ETC start positions are tenths. The traction cut, retard
                // and ETC PID gains that follow are all thousandths.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // The PID loop time and the three-step lock RPM are raw; the three-step lock time
                // is tenths.
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The two-step retard level and range are raw; the retard limit is tenths.
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The analog gear detection window is thousandths.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref ptr) * 0.1);

                // The four flow constants are stored raw.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref ptr));

                // Eight mechanical fuel stages of 22 elements each, 176 in total, decoded into the
                // existing stage objects in order 1 to 8.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref ptr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref ptr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref ptr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref ptr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref ptr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref ptr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref ptr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref ptr, 22));

                // The two TPS dead zones are tenths, multiplied before conversion like
                // FlexFuel_Safe_Mixture. The last-gear timeout is hundredths.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref ptr) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref ptr) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref ptr) * 0.01);

                // Second nitro group: the TPS, temperature and two-step values are tenths, the PWM
                // and RPM bounds raw, and the ramp time hundredths.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref ptr);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The second nitro group's off and start delays and ramps are all hundredths.
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The gear controller launch block is hundredths.
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // Four VVTI slices of 16 elements each, read as intake 1, exhaust 1, intake 2,
                // exhaust 2. Every slice has the same size, so swapping two calls would silently
                // swap their settings.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref ptr, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref ptr, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref ptr, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref ptr, 16));

                // The flywheel engine and main teeth counts are raw; the blip ETC opening is
                // tenths and its timeout raw.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref ptr));

                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref ptr));

                // A 32-element cam sync teeth table, followed by its tolerance in tenths.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref ptr, 32));

                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Four cam sensor slices of 40 elements each, 160 in total, in the same intake and
                // exhaust order as the VVTI slices.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref ptr, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref ptr, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref ptr, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref ptr, 40));

                // Both divisors default to 1. A DecQtty of 0, or any value other than 1 or 2,
                // leaves the flow total unscaled.
                var dA_div = 1d;
                var dB_div = 1d;

                // Bank A's DecQtty, taken from AuxOutFlags2 decoded earlier in this pass, selects
                // the divisor: 2 divides by 100, 1 by 10.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) dA_div = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) dA_div = 10d;

                // Bank B chooses its divisor the same way from its own DecQtty field,
                // independently of bank A.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) dB_div = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) dB_div = 10d;

                // Raw 4500 gives 45.00 with DecQtty 2, 450.0 with DecQtty 1, and stays 4500
                // otherwise. No reads follow, so ptr ends at the total number of elements
                // consumed.
                Ajuste.Config.InjBankA_TotalFlow = InjTotalFlowA_L_min / (dA_div);
                Ajuste.Config.InjBankB_TotalFlow = InjTotalFlowB_L_min / (dB_div);


            }
            catch (Exception exCatch)
            {
                throw exCatch;
            }
        }
    }
}
