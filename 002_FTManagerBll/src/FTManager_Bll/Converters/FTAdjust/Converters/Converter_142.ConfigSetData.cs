/*
 * Decodes one configuration block, received as raw bytes, into the fields of Ajuste.Config. It
 * walks the buffer once from start to end using a single cursor, ByteNum, which every read
 * advances. Fixed-length slices go to the *_SetData helpers, which decode flag groups and tables.
 * Scalar fields are read inline as short integers or single bytes, and most are multiplied by a
 * decimal scale such as 0.1, 0.01 or 0.001. Positions are implicit, so the order of reads is the
 * layout: adding, removing or resizing any read shifts every field after it.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using static FTManager_Bll.FTAdjust.Configuration.Config;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {

        //--------------------------------------------------------------------------
        //Private functions

        //--------------------------------------------------------------------------
        //Decode group Data
        //--------------------------------------------------------------------------

        private void ConfigSetData(ByteArray buffer)
        {
            // Any exception raised while decoding is rethrown to the caller. Fields of
            // Ajuste.Config assigned before the failure keep their new values, so a partly decoded
            // configuration can remain after an error.
            try
            {
                // This is the read cursor into buffer, shared by every read below. Each ToShort,
                // ToUShort and SubArrayFromRefIdx call takes it by reference so it moves past what
                // was consumed, and the single-byte reads advance it with ++. It starts at 0, so
                // buffer must begin exactly at the first engine flag byte.
                var ByteNum = 0;

                // The first 8 bytes are cut out and decoded as the engine flag group. The length
                // is a literal here rather than a size constant, so the helper receives exactly
                // these 8 bytes.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 8));

                // The injection angle table takes the next 192 bytes as one slice, right after the
                // 8 engine flag bytes.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 192));

                // The raw integer is scaled by 0.01, so a stored 150 becomes 1.5.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                // The integer is assigned as read, with no decimal shift, unlike the scaled field
                // above it.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref ByteNum);

                // The ignition angle table is a 64-byte slice decoded by its helper. It follows
                // the two scalar fields just read.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 64));

                // The cylinder count is stored unscaled.
                Ajuste.Config.NoCilindros = buffer.ToShort(ref ByteNum);
                // The raw ToUShort value is cast straight to PredefRefSyncSensorEnum. A C# enum
                // cast does not check the value, so a number with no named member is stored as it
                // is.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref ByteNum);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref ByteNum);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref ByteNum);
                // Tenths: a raw 125 becomes 12.5. TeethOneAlignment below uses the same scale.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                // Thousandths: a raw 1500 becomes 1.5, where the tenths fields around it would
                // give 150.0.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                //WHEEL GAP TABLE
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 48));

                // Two bytes of edition-mode flags. They follow the 48-byte wheel gap table that
                // the previous helper call consumed.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 2));

                // MaxPress is kept in thousandths, so a raw 2500 becomes 2.5. The two RPM fields
                // after it are unscaled.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.StartRPM = buffer.ToShort(ref ByteNum);

                // The two-step group starts with an unscaled cut RPM, followed by retard, ignition
                // and enrichment values in tenths.
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // Launch control flags take 2 bytes here.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 2));

                // The output counts for banks A and B are stored unscaled, bank A first.
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref ByteNum);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref ByteNum);

                //Firing Order
                for (var i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                {
                    // Each element is one ToUShort read. The element count comes from the length
                    // of the FiringOrder array already held in Config, so the bytes consumed here,
                    // and the offset of every later field, depend on that array's length.
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref ByteNum);
                }

                // The throttle/ETC flag group is a 4-byte slice.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 4));

                // Only the maximum TPS opening is scaled, by 0.1. The two sets of ETC gains and
                // ETC_Code are stored unscaled.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref ByteNum);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref ByteNum);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref ByteNum);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref ByteNum);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref ByteNum);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref ByteNum);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref ByteNum);
                // Sensor limits for the two Borb channels and the two pedal channels follow as
                // max/min pairs, all unscaled. Each group is read in the order A max, A min, B
                // max, B min.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref ByteNum);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref ByteNum);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref ByteNum);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref ByteNum);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref ByteNum);

                // Idle flags take 2 bytes, followed by three unscaled idle settings.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 2));

                Ajuste.Config.MaxStep = buffer.ToShort(ref ByteNum);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref ByteNum);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref ByteNum);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref ByteNum) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref ByteNum) * 0.1;

                //CONFIG MAIN FUEL
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                // The main fuel settings that follow are all in tenths, so a raw 300 becomes 30.0.
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // Injector dead times for banks A and B are in thousandths: a raw 850 becomes
                // 0.85.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;

                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref ByteNum);

                // The first auxiliary output flag group is an 8-byte slice. AuxOutFlags2 and
                // AuxOutFlags3 come much later, each also 8 bytes.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 8));

                // Two groups of three fields follow, for 1 and then 2: high temperature, low
                // temperature and fuel compensation, all in tenths.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // Both map output limits are in thousandths, with high read before low.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;

                // Four single-byte fields follow. The byte at the cursor is assigned directly and
                // the cursor moves by one, so each of these takes one byte instead of a short.
                Ajuste.Config.WheelBias = buffer[ByteNum++];
                Ajuste.Config.WheelPeak = buffer[ByteNum++];
                Ajuste.Config.CamBias = buffer[ByteNum++];
                Ajuste.Config.CamPeak = buffer[ByteNum++];

                // Cylinder trim limits are in thousandths, low map first.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;

                // In the AC group, the TPS threshold and enrichment are in tenths, while the two
                // RPM limits and the delay are unscaled.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref ByteNum);
                // The VTEC RPM limits are unscaled, with the lower bound read first.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref ByteNum);
                // The boost, cut-off, nitro and burnout settings that follow mix scales field by
                // field. RPM values and PWM are taken as read, while TPS points, delays,
                // temperatures, ignition degrees and enrichments are in tenths.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref ByteNum);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // The alert flag block's length comes from Alertas.AlertasFlagsType.SIZE_BYTES
                // rather than a literal, so changing that constant moves every field decoded after
                // it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, Alertas.AlertasFlagsType.SIZE_BYTES));


                // The idle control group mixes tenths with whole values. IdleLoadRPMComp and the
                // approach, dead-band and boundary RPM settings are converted without scaling, and
                // the PID gains are stored as read.
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref ByteNum);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref ByteNum);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref ByteNum);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                // In the auxiliary idle output settings, start-up, temperature and enrichment are
                // in tenths, while the two RPM values are whole.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // Ignition system delay is in tenths.
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // The wheel flag block's size comes from FlagsType.WheelFlagsType.SIZE_BYTES, like
                // the alert block above.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, FlagsType.WheelFlagsType.SIZE_BYTES));

                // Front and rear wheels share a five-field layout. Teeth count and width are whole
                // numbers, and height, rim and slick height are in tenths.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // The drive shaft and boost sensor counts are read as whole numbers. Only
                // DriveShaftRatio is scaled, by 0.01, so a raw 411 becomes 4.11.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;

                // The drive-shaft wheel uses the same layout as the front and rear wheels, but
                // without the teeth field.
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                // GearRPMDrop is unsigned and unscaled. As with FiringOrder, the number of reads
                // equals the array length.
                for (var i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                {
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref ByteNum);
                }
                // Gear change and launch delays are in hundredths, so a raw 25 becomes 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                for (var i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                {
                    // This is an unsigned read scaled by 0.01, so a raw 350 gives a ratio of 3.5.
                    // The count again follows GearSpeedRatio.Length.
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref ByteNum) * 0.01;
                }
                // The gear change TPS retard and the ignition timing limits are in tenths.
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // Gear ramps take a fixed 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 20));

                // The three-step start pressure is in thousandths. GearQtde is converted to int
                // without scaling, and the rest of the three-step group follows the two-step
                // scales.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref ByteNum));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref ByteNum);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref ByteNum);

                // GearAnalogLevels are unsigned hundredths, so a raw 250 becomes 2.5.
                for (var i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                {
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref ByteNum)) * 0.01;
                }

                // Two more single-byte fields, each advancing the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[ByteNum++];
                Ajuste.Config.CamPeakLo = buffer[ByteNum++];

                // One whole-number RPM per element of ShiftAlertOutRpmGear. This array is separate
                // from ShiftAlertRpmGear, which is read further down.
                for (var i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                {
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                }

                // The first-gear time is in hundredths.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;

                // In the closed-loop lambda group, temperature and gains are in tenths, the cut
                // target is in thousandths, and the loop time and RPM window are whole.
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref ByteNum);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                // The two bank flow totals are read into locals and not stored yet. They are
                // scaled and assigned only at the end, using decimal-place counts read from
                // Ajuste.Config.AuxOutFlags2 after that group has been decoded.
                var InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                var InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                // The raw short is widened to int and passed to TryParseEnum together with the
                // current FuelType value. TwoStepSensor and Accel_Filter_Level are decoded the
                // same way.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref ByteNum)).TryParseEnum(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref ByteNum);
                // ShiftAlertRpmGear takes one whole-number read per element, sized by its own
                // array length.
                for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                {
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                }
                // The range divider is whole and the TPS idle target is in thousandths.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref ByteNum)).TryParseEnum(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                // Pro nitro flags take 2 bytes. They are followed by the on/off TPS thresholds in
                // tenths.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 2));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // The injection and ignition stage delays are two arrays of hundredths, each read
                // in full in that order. The byte count depends on both array lengths.
                for (var i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                {
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                }

                for (var i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                {
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                }

                // The hot idle position reference is in tenths.
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // The later fuel-flow scaling reads Ajuste.Config.AuxOutFlags2, so it runs only
                // after this 8-byte group has been decoded here.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 8));

                // The RPM-drop timeout and the time-based output's time and pulse are in
                // hundredths. Its RPM, drive-shaft and speed triggers are whole, and its TPS
                // trigger is in tenths.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;

                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                // The map output trigger RPM is whole and its TPS is in tenths.
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // The two-step PWM values, the gear change TPS enrichment and the nitro two-step
                // enrichment and retard are all in tenths.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // The nitro RPM window is whole. The retard ramp and the gear change output time
                // and pulse are in hundredths.
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;

                // ProNitroReturnDelay is read per element in hundredths, sized by the array
                // length.
                for (var i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                {
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                }

                // The cam sync position is in tenths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // In the wheelie stages, heights, yaw rates and the retard amount are in tenths,
                // while the retard ramp and cut duration are in hundredths.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;

                // The nitro off delays and ramps for injection and ignition are in hundredths.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;

                // The ignition maximum cut level and range are whole values, as are the four
                // limiter ranges further down.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                // The nitro start delays are in hundredths.
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;

                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                // The two-step lock time is in tenths, and its RPM minimum and cut level and range
                // are whole.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                // Injection and lambda sensor flags take 4 bytes.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 4));

                // For power reduction on gear change, delay and duration are in hundredths, timing
                // is in tenths and cut level is whole.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                // The wastegate targets and map pressure limits are in thousandths. The TPS limits
                // are in tenths and the off delay is in hundredths.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;

                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;

                // The wastegate output frequency is stored unscaled. The three PID gains use
                // thousandths, so a raw 1200 gives a gain of 1.2.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref ByteNum);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;

                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;

                // Wastegate flags take 4 bytes. They are followed by two more pressure limits in
                // thousandths.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 4));

                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;

                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // Three gear control arrays are read in turn: cut durations and cut levels are
                // whole, and cut ignition values are in tenths. Each array uses its own length.
                for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                }

                for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                }

                for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                }

                // In the strain-gauge gear detection settings, gain is whole, lock time is in
                // hundredths, and both force thresholds are in thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;

                // The third auxiliary output flag group takes 8 bytes.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref ByteNum, 8));

                // The transbrake PWM and EGT alert limits are in tenths, while the launch delay
                // and frequency are whole.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.1;

                // The two bytes are swapped before building the BitArray. BitArray numbers bits
                // from the least significant bit of its first byte, so bit 0 ends up as the lowest
                // bit of the second buffer byte and bit 8 as the lowest bit of the first. Only 16
                // bits exist, so Get throws if ProNitro_Stages_EN has more than 16 entries.
                var ProNitro_Stages_EN = new BitArray(buffer.SubArrayFromRefIdx(ref ByteNum, 2).ToArray().Reverse().ToArray());
                for (var i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                {
                    Ajuste.Config.ProNitro_Stages_EN[i] = ProNitro_Stages_EN.Get(i);
                }

                // Accelerometer gain is in hundredths.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;

                // The generic PWM map minimum and the fast wastegate targets, both single and per
                // gear, are in thousandths.
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                {
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;
                }

                // The fuel pump pulse time is in hundredths, the RPM-based output trigger is
                // whole, and the pre-launch wastegate target is in thousandths.
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref ByteNum)) * 0.001;

                // Accel_Filter_Level uses the same TryParseEnum pattern as FuelType, followed by
                // two whole-number fields that end the buffer layout.
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref ByteNum)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref ByteNum));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref ByteNum));

                //---------------------------------------------------------------------------------
                //Ajustando o deslocamento do ponto decimal em função das flags definidas
                //---------------------------------------------------------------------------------
                var decimalPointShiftingA = 1.0;
                // Both divisors start at 1.0, so a DecQtty other than 1 or 2, including 0, leaves
                // the flow total exactly as read.
                var decimalPointShiftingB = 1.0;
                // A DecQtty of 2 selects a divisor of 100, so a raw 1234 becomes 12.34. A DecQtty
                // of 1 selects 10, giving 123.4.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2 /*armazeno 2 caso "Dois dígitos" */ )
                {
                    decimalPointShiftingA = 100.0;
                }
                else
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1 /*armazeno 1 caso "Um dígito" */ )
                {
                    decimalPointShiftingA = 10.0;
                }

                // Bank B takes its divisor from its own DecQtty, separately from bank A, so the
                // two totals can have different precision.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2 /*armazeno 2 caso "Dois dígitos" */ )
                {
                    decimalPointShiftingB = 100.0;
                }
                else
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1 /*armazeno 1 caso "Um dígito" */ )
                {
                    decimalPointShiftingB = 10.0;
                }
                // This division completes the two flow values held in locals since their read. It
                // runs last, so it uses the AuxOutFlags2 values decoded earlier in this call.
                Ajuste.Config.InjBankA_TotalFlow = InjBankA_TotalFlow / decimalPointShiftingA;
                Ajuste.Config.InjBankB_TotalFlow = InjBankB_TotalFlow / decimalPointShiftingB;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
