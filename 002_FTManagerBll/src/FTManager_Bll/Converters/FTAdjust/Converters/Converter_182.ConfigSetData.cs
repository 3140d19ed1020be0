/*
 * Decodes one positional configuration record from a ByteArray into the shared Ajuste.Config
 * object, reading each value in a fixed order. A single cursor n is passed by reference to every
 * ToShort, ToUShort and SubArrayFromRefIdx call, and is bumped directly for the few single-element
 * reads. Nothing else locates a value, so the order of the statements is the record layout.
 * Scalars are widened to double and multiplied by a per-field factor such as 0.1, 0.01 or 0.001,
 * while fixed-length slices go to helper methods named *_SetData. The two injector bank total
 * flows are held back and scaled at the very end, by divisors chosen from AuxOutFlags2, which is
 * decoded later in the record.
 */
using System;
using System.Linq;
using System.Collections;

using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config from buffer starting at offset 0. It takes no length or version, so
        /// the buffer must hold the whole record in exactly this order, and anything past the last
        /// CamSensor block is never read. Every array walked by a loop below must already exist in
        /// Ajuste.Config with the length the layout expects, because those lengths decide how many
        /// values are consumed.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Values are written straight into Ajuste.Config as they are read, with no staging
            // copy. If a read fails part-way, every field before the failure already holds its new
            // value and every later field keeps its old one.
            try
            {
                // n is the read cursor shared by every read below. Starting it at 0 means the
                // record must begin at the first element of buffer, and inserting, removing or
                // reordering any read shifts every field after it.
                int n = 0;

                // The first block is an 8-byte slice handed whole to EngineFlags_SetData. The
                // slice length is the contract with that helper, so changing it moves every later
                // field.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 8));
                // 192-byte slice for InjAngleTable_SetData; how it is split into cells is up to
                // that helper.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref n, 192));
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // Whole-number fields such as HardCutRPM are stored as read, with no scale factor.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref n);
                // 64-byte slice for IgnAngleTable_SetData, read between the two RPM-style integers
                // and the cylinder count.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref n, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref n);
                // The unsigned raw value is cast straight to PredefRefSyncSensorEnum. A C# enum
                // cast does not check membership, so a number with no named member is stored as is
                // and raises no exception.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref n);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref n);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref n);
                // One implied decimal: a raw 65 becomes 6.5. The result is a binary double, so a
                // raw 3 gives 0.30000000000000004 rather than exactly 0.3, and the same holds for
                // every scaled field here.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // Three implied decimals: a raw 1500 becomes 1.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // 48-byte slice for WheelGapTable_SetData, followed immediately by the 2-byte
                // EditionModeFlags block.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref n, 48));
                // Each flag helper sees only its own slice, so how bits inside the block map to
                // settings is decided there, not here.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));
                // Three implied decimals: a raw 2500 becomes 2.5. MaxRPM and StartRPM after it are
                // unscaled.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref n);
                Ajuste.Config.StartRPM = buffer.ToShort(ref n);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref n);
                // The TwoStep retard, ignition and enrichment values all carry one decimal, so a
                // raw 120 becomes 12.0.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // 2-byte slice for LaunchControlFlags_SetData, then the two bank output numbers as
                // raw integers.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref n);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref n);

                // FiringOrder takes one unsigned read per element. The array's length in Config,
                // not a count stored in the buffer, decides how many values are consumed, so
                // resizing that array changes the layout.
                for (Int32 i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref n);

                // 4-byte slice for ThrottleEtcFlags_SetData.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));
                // ETC_MaxTpsOpen carries one decimal, while the gain values that follow are stored
                // as raw integers.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // The two gain sets are each read in KP, KI, KD order, with ETC_Code sitting
                // between set 1 and set 2.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref n);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref n);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref n);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref n);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref n);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref n);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref n);
                // Each Borb and Pedal channel is read as a Max then Min pair. Swapping the pair
                // order in the buffer would silently swap the limits, since nothing here compares
                // them.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref n);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref n);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref n);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref n);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref n);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref n);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref n);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref n);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref n);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref n);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref n);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref n);
                // 2-byte slice for IdleFlags_SetData, then MaxStep, IdlePWMFrequency and
                // IdleReactionLevel as raw integers.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref n);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref n);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref n);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref n) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref n) * 0.1;
                // The fast-injection and start-up values all carry one decimal.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // Dead times carry three decimals: a raw 1200 becomes 1.2.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                // GearChangeOutRPM is unscaled. It is followed by the first of four 8-byte
                // auxiliary output flag blocks spread through the record.
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref n);
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 8));
                // The two Eletro groups are read in the same order, Hi, Lo, FuelComp, each with
                // one decimal.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // MapOutputHi and MapOutputLo carry three decimals.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                // These four values are single elements read through the indexer. The n++ advances
                // the cursor by exactly one, unlike the wider reads around them.
                Ajuste.Config.WheelBias = buffer[n++];
                Ajuste.Config.WheelPeak = buffer[n++];
                Ajuste.Config.CamBias = buffer[n++];
                Ajuste.Config.CamPeak = buffer[n++];
                // Cylinder trim bounds carry three decimals: a raw 50 becomes 0.05.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                // For the AC fields, the TPS bound and enrichment have one decimal, while the two
                // RPM bounds and AC_Delay are raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref n);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref n);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref n);
                // The two VTEC RPM bounds are stored unscaled, below-bound first.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref n);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref n);
                // The boost TPS points carry one decimal and Boost_PWM is a raw integer; the Nitro
                // group below follows the same pattern.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref n);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref n);
                // CutOff_RPM is raw, while CutOff_Delay after it carries one decimal.
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref n);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref n);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // The Burnout RPM values are raw, and its ignition and enrichment values carry one
                // decimal.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref n);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref n);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref n);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref n);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // The slice length comes from AlertasFlagsType.SIZE_BYTES through the Alertas
                // alias, so changing that constant moves every field after it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref n, Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // Several idle values are converted without a scale factor, so a raw 800 stays
                // 800.0. The neighbouring position and advance values use 0.1.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // The idle gains are kept as raw integers, unlike the scaled gains of the lambda
                // loop and traction control further down.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref n);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref n);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref n);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref n));
                // AuxOutIdle start-up, temperature and enrichment carry one decimal, while the two
                // RPM values are whole numbers.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // IgnSystemDelay carries one decimal and is the last field before the wheel flag
                // block.
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // The slice length comes from WheelFlagsType.SIZE_BYTES, with the same coupling to
                // the layout as the alert flags.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref n, WheelFlagsType.SIZE_BYTES));
                // For tyre geometry, widths are whole numbers, while teeth, heights, rims and
                // slick heights carry one decimal. A raw width of 205 stays 205.0, while a raw rim
                // of 170 becomes 17.0.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // Boost blade counts and RPM dividers are stored unscaled.
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref n));
                // DriveShaftRatio has two decimals: a raw 410 becomes 4.1.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // GearRPMDrop takes one unsigned read per element, with the count set by the
                // array's own length.
                for (Int32 i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref n);

                // Gear change and launch delays carry two decimals: a raw 15 becomes 0.15.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                // Speed ratios are read unsigned with two decimals: a raw 1250 becomes 12.5.
                for (Int32 i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref n) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // 20-byte slice for GearRamps_SetData.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref n, 20));
                // ThreeStepStartPress carries three decimals, while ThreeStepCutRPM is unscaled.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref n));
                // GearQtde is stored through Convert.ToInt32. Its value is not used to bound any
                // of the gear arrays read in this method, which all run over their own lengths.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref n));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref n);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref n);

                // Gear analog levels are read unsigned with two decimals: a raw 330 becomes 3.3.
                for (Int32 i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref n)) * 0.01;

                // Two more single-element indexer reads, each moving the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[n++];
                Ajuste.Config.CamPeakLo = buffer[n++];

                // ShiftAlertOutRpmGear is filled with unscaled values, one per array element. It
                // is a different array from ShiftAlertRpmGear, which is read further down.
                for (Int32 i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref n));

                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // ProNitro_Stages is a raw count. The stage arrays read later are sized by their
                // own lengths, not by this value.
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref n);
                // The lambda closed-loop temperature and gains carry one decimal, and the cut
                // target carries three: a raw 1000 becomes 1.0.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // Both bank total flows are read here but kept in locals. Their divisors come from
                // decimal-count flags in AuxOutFlags2, whose block is read further down, so they
                // are assigned to Config only at the end.
                double tmpInjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref n));
                double tmpInjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref n));

                // Loop time and both RPM bounds are unscaled.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref n));
                // The raw short is cast to int and passed to TryParseEnum along with the FuelType
                // value currently held, and whatever it returns replaces FuelType.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref n)).TryParseEnum(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref n);

                // ShiftAlertRpmGear takes one unscaled read per element of its own array.
                for (Int32 i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref n));

                // RangeDivider is unscaled, while TpsIdleTarget has three decimals.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // TwoStepSensor follows the same TryParseEnum pattern as FuelType, and its
                // companion value is stored unscaled.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref n)).TryParseEnum(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref n));

                // 2-byte slice for ProNitroFlags_SetData, then the on and off TPS thresholds with
                // one decimal each.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The injection stage delays are read first, then the ignition stage delays below,
                // each over its own array length and with two decimals.
                for (Int32 i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                for (Int32 i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // Second 8-byte auxiliary flag block. The two FuelFlow_DecQtty values used for the
                // flow scaling at the end are read from Ajuste.Config.AuxOutFlags2 only after this
                // call has run.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref n, 8));
                // The timeout and the time-based output time and pulse carry two decimals, TPS
                // carries one, and the RPM, drive-shaft and speed values are whole numbers.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref n));
                // MapOutput_RPM is unscaled and MapOutput_TPS has one decimal.
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // The Nitro and Boost two-step values carry one decimal, and the Nitro RPM window
                // is unscaled.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref n));
                // The ramp and GearChangeOut time and pulse values carry two decimals.
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                // ProNitroReturnDelay takes one value per element, with two decimals.
                for (Int32 i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                // CamSyncPosition carries one decimal.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // Wheelie heights, yaw rates and retard carry one decimal, while the ramp and cut
                // duration carry two.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // The Nitro off and start delays and ramps all carry two decimals.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // Cut levels and ranges are unscaled.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // The limiter ranges are unscaled, in crank RPM, drive-shaft RPM, drive-shaft
                // speed, then crank retard order.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref n));
                // TwoStepLockTime has one decimal, and the remaining TwoStep lock and cut values
                // are raw.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref n));
                // 4-byte slice for InjLambdaSensorsFlags_SetData.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));
                // Power-reduction delay and duration carry two decimals, timing carries one, and
                // the cut level is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref n));
                // Wstgt targets, pressures and gains carry three decimals, TPS values one,
                // Wstgt_Off_Delay two, and Wstgt_Output_Freq is a raw integer.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref n);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                // 4-byte slice for WstgtFlags_SetData, then two more three-decimal pressures.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                // GearCtrl_MinTps_Val carries one decimal.
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // Three cut arrays are read back to back: durations raw, ignition with one
                // decimal, levels raw. Each consumes one read per element of its own array.
                for (Int32 i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref n));

                for (Int32 i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                for (Int32 i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref n));

                // GearDetect gain is raw, lock time has two decimals, and the forward and backward
                // force values have three.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                // Third 8-byte auxiliary flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref n, 8));
                // TwoStep_Lauch_Delay has three decimals, the Transbreak PWM has one, and its
                // frequency is raw.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref n));
                // The EGT alert high and low bounds carry one decimal.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // The 2-byte slice is reversed before BitArray sees it. BitArray numbers bits from
                // the least significant bit of its first byte, so after the reversal bits 0 to 7
                // come from the slice's second byte and bits 8 to 15 from its first. A slice of
                // {0x01, 0x02} therefore sets indices 1 and 8. Only 16 bits exist, so
                // ProNitro_Stages_EN must have at most 16 elements or Get throws.
                var tmpBits_ProNitro_Stages_EN = new BitArray(buffer.SubArrayFromRefIdx(ref n, 2).ToArray().Reverse().ToArray());
                for (Int32 i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = tmpBits_ProNitro_Stages_EN.Get(i);
                // Accelerometer_Gain has two decimals, and the next two fields have three.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // WSTGT_Target_Fast_Gear takes one three-decimal value per element.
                for (Int32 i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // FuelPump_Pulse_Time has two decimals, and the RPM value after it is raw.
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                // Accel_Filter_Level uses the same TryParseEnum pattern, replacing the current
                // value with whatever comes back.
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref n)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref n));

                // Uses the same reversed two-byte bit decoding as the ProNitro stage enables, so
                // Adjust_Changer_EN is likewise limited to 16 elements.
                var tmpBits_Adjust_Changer_EN = new BitArray(buffer.SubArrayFromRefIdx(ref n, 2).ToArray().Reverse().ToArray());
                for (Int32 i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = tmpBits_Adjust_Changer_EN.Get(i);

                // The per-gear power-reduction arrays follow: durations raw, ignition with one
                // decimal, cut raw, then GearDetect_Delay raw.
                for (Int32 i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref n));

                for (Int32 i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                for (Int32 i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref n));

                for (Int32 i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref n));

                // The pit limit speed and cut are raw, and the ETC maximum has one decimal.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // The MAP sample count and cut-off are raw, while the Q factor has two decimals: a
                // raw 70 becomes 0.7.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // The Transbreak timeout and PWM carry one decimal, and the attempt count is raw.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // Eletro1_PWM_Freq is stored as a raw integer, while the duty value after it has
                // one decimal.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref n);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // Fourth and last 8-byte auxiliary flag block.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref n, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref n));
                // Speed_Wheel_Lock has two decimals.
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // 8-byte slice for TractionCtrlFlags_SetData, then the traction control
                // thresholds: RPM and speeds raw, slip and lock times with one decimal.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref n));

                // This loop is bounded by the constant Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH
                // rather than the array's own Length. The constant therefore sets how many values
                // are consumed, and TractionCtrl_Analog_Levels must hold at least that many
                // elements.
                for (Int32 i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // The reaction level and maximum cut are raw, while the retard and ETC maximums
                // carry one decimal.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // Eight 2-byte slices go to GenericOutput_SetData in order 1 to 8, each paired
                // with the existing GenericOutput object from Config. No new objects are assigned
                // here.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref n, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref n, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref n, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref n, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref n, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref n, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref n, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref n, 2));

                // The cold and hot ETC idle start positions carry one decimal.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // Traction control gains come in cut, retard and ETC groups of P, I, D, each with
                // three decimals: a raw 250 becomes 0.25. The loop time after them is raw.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref n));
                // ThreeStep_LockTime has one decimal, and the RPM minimum is raw.
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref n));
                // The TwoStep retard level and range are raw, and the limit has one decimal.
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // GearDetect_Analog_Window has three decimals.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref n) * 0.1);
                // The four flow constants are stored unscaled, pump A and B first, then return A
                // and B.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref n));

                // Eight 22-byte slices, 176 bytes in all, go to MechFuelStage_SetData, each with
                // its existing stage object.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref n, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref n, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref n, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref n, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref n, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref n, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref n, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref n, 22));

                // Same multiply-then-convert form as FlexFuel_Safe_Mixture: the TPS dead zones
                // carry one decimal and the last-gear timeout two.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref n) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref n) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref n) * 0.01);

                // The Nitro2 fields mirror the earlier Nitro ones with the same scale factors.
                // Nitro2_PWM, like Nitro_PWM, is a raw integer.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref n);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // GearController_Launch_Block has two decimals.
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                // Four 16-byte slices go to VVTI_SetData in the order Intake_1, Exaust_1,
                // Intake_2, Exaust_2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref n, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref n, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref n, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref n, 16));

                // The flywheel teeth counts and Blip_Timeout are raw, and Blip_ETC_Opening has one
                // decimal.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref n));

                // 32-byte slice for CamSyncTeethTable_SetData, followed by a one-decimal
                // tolerance.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref n, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // Four 40-byte slices go to CamSensor_SetData in the same intake and exhaust order
                // as the VVTI blocks. These are the last bytes the method consumes.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref n, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref n, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref n, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref n, 40));

                // VARIAVEIS DE APOIO

                Double tmpFlowA = 1;
                // Both divisors start at 1, so any DecQtty value other than 1 or 2 leaves the raw
                // total unscaled. Since neither divisor can be 0, the divisions below are always
                // defined.
                Double tmpFlowB = 1;

                // A DecQtty of 2 selects 100 and a DecQtty of 1 selects 10. For a raw 2500, that
                // gives 25 with 2, 250 with 1, and 2500 with 0.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    tmpFlowA = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    tmpFlowA = 10;

                // Bank B is decided by its own flag, so the two banks can carry different decimal
                // counts.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    tmpFlowB = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    tmpFlowB = 10;

                // Written last, once both divisors are known, so these two fields are the final
                // assignments of the method.
                Ajuste.Config.InjBankA_TotalFlow = tmpInjBankA_TotalFlow / tmpFlowA;
                Ajuste.Config.InjBankB_TotalFlow = tmpInjBankB_TotalFlow / tmpFlowB;

            }
            catch (Exception ex)
            {
                // Any exception raised while reading is thrown on to the caller; fields already
                // assigned stay changed.
                throw ex;
            }
            
        }
    }
}
