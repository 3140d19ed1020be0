/*
 * Decodes a configuration image held in a ByteArray into the fields of Ajuste.Config, one value
 * after another in a fixed order. A single running offset ties the sequence together. It is passed
 * by reference to every reader and advanced by direct byte indexing, so each read starts where the
 * last one stopped and the order of statements is the byte layout. Scalars are read as raw
 * integers and either stored as they are or multiplied by a fixed factor into doubles. Multi-byte
 * blocks are cut into slices and handed to this class's SetData methods, and two-byte bit words
 * are spread into bool arrays. Two injector flow totals are kept in locals until the flag block
 * that sets their decimal count has been decoded, and they are divided and stored last.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.Config;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        /// <summary>
        /// Reads the whole buffer from front to back and writes each decoded value straight into
        /// Ajuste.Config, so the existing object is updated in place and nothing is returned. If
        /// any read throws, fields assigned before that read keep their new values, because nothing
        /// here restores the earlier state.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // The try spans the entire decode, and the catch below only passes the exception on. A
            // caller must therefore expect Ajuste.Config to be partly rewritten whenever this
            // method fails.
            try
            {
                // offset is the single cursor for the whole buffer. Every ToShort, ToUShort and
                // SubArrayFromRefIdx call takes it by ref, and the single-byte reads use offset++,
                // so each value begins right after the previous one. Adding, removing or
                // reordering any read here shifts every later field and has to be matched in
                // whatever produces the buffer.
                int offset = 0;

                // Flag blocks are cut out as fixed-size slices, 8 bytes here, and decoded by their
                // own SetData method. The slice length given here, not what that method reads,
                // decides how far offset moves.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // The injection angle table takes 128 + 64 = 192 bytes as one slice. The ignition
                // angle table further down takes only 64, so the two tables differ in size in this
                // layout.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 128 + 64));
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // Unscaled settings such as this one are assigned straight from the raw reading,
                // with no factor applied.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref offset);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 64));
                // NoCilindros is stored as read. The FiringOrder loop below does not use it to
                // decide how many entries to read; it uses the array's own Length.
                Ajuste.Config.NoCilindros = buffer.ToShort(ref offset);
                // The raw number is cast directly to PredefRefSyncSensorEnum. A C# enum cast does
                // not check that the value names a member, so an unlisted code is stored as that
                // bare number. The later enum fields go through TryParseEnum instead.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref offset);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref offset);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref offset);
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The 0.001 factor keeps three decimals: a raw 850 is stored as 0.85.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The wheel gap table is one slice of 24 * 2 = 48 bytes.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 24 * 2));
                // Two-byte flag words such as this one, LaunchControlFlags, IdleFlags and
                // ProNitroFlags each move offset by exactly 2.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // MaxRPM, StartRPM and TwoStepCutRPM are raw integers. The three TwoStep values
                // after them are scaled by 0.1, so a raw 45 for TwoStepIgnDeg becomes 4.5.
                Ajuste.Config.MaxRPM = buffer.ToShort(ref offset);
                Ajuste.Config.StartRPM = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref offset);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref offset);
                // The number of firing order entries read equals the current length of
                // Ajuste.Config.FiringOrder. The array must therefore already have the length the
                // layout expects, or every later field is read from the wrong position. The same
                // applies to each loop below that is bounded by an array's Length.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref offset);
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The ETC PID gains are stored as raw integers. The lambda, wastegate and traction
                // gains further down are instead multiplied by 0.1 or 0.001.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref offset);
                // These twelve limits come as max/min pairs in the order Borb1 A, Borb1 B, Borb2
                // A, Borb2 B, Pedal A, Pedal B. All of them are raw integers, so only their order
                // ties them to the layout.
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
                // IdleFlags takes a two-byte slice. The idle step, PWM frequency and reaction
                // level that follow are raw integers.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref offset);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref offset);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Both injector dead times use the 0.001 factor: a raw 1200 is stored as 1.2.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref offset);
                // AuxOutFlags is an 8-byte block. AuxOutFlags2, 3 and 4 appear later at their own
                // positions and are also 8 bytes each.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // Bias and peak values are single bytes read with buffer[offset++], which moves
                // the cursor by one instead of going through a reader. These four reads consume
                // four bytes in the order wheel bias, wheel peak, cam bias, cam peak.
                Ajuste.Config.WheelBias = buffer[offset++];
                Ajuste.Config.WheelPeak = buffer[offset++];
                Ajuste.Config.CamBias = buffer[offset++];
                Ajuste.Config.CamPeak = buffer[offset++];
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                // The AC settings mix factors. The TPS threshold and the enrich value are times
                // 0.1, while the two RPM limits and the delay are stored raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref offset);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref offset);
                // Both Boost TPS points are times 0.1 (raw 300 gives 30.0), and Boost_PWM is
                // stored raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref offset);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The burnout RPM values are raw integers, and the ignition and enrich values are
                // times 0.1.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref offset);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref offset);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref offset);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref offset);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The alert flags slice takes its length from AlertasFlagsType.SIZE_BYTES rather
                // than a literal. Changing that constant moves every field read after it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));

                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref offset)); // * 1
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref offset);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref offset)); //* 1
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref offset)); // * 1
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref offset)); // * 1
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref offset)); // * 1
                // AuxOutIdle values mix factors. Start-up, temperature and enrich are times 0.1,
                // and the two RPM values are unscaled.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref offset)); // * 1;
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref offset)); // * 1;
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref offset));        // * 1
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // IgnSystemDelay uses 0.1, so a raw 15 gives 1.5.
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // As with the alert flags, the slice size comes from WheelFlagsType.SIZE_BYTES.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                // Teeth counts here carry a 0.1 factor, but widths are unscaled. A raw 365 for
                // WheelFrontTeeths becomes 36.5, while a raw 205 for WheelFrontWidth stays 205.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Blade quantities and RPM dividers for both boost inputs are stored without
                // scaling.
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref offset));
                // DriveShaftRatio is times 0.01: a raw 410 gives 4.1.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // GearRPMDrop entries are read with ToUShort and stored without a factor. How many
                // entries are read depends on the array's Length.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref offset);
                // Both gear delays here are times 0.01, so a raw 25 gives 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // Each gear speed ratio is the ToUShort reading times 0.01, so a raw 285 becomes
                // 2.85. The loop writes every slot of GearSpeedRatio in index order.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref offset) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // GearRamps takes 4 * 5 = 20 bytes as one slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref offset, 4 * 5));
                // ThreeStepStartPress uses 0.001 like the other pressure values, and
                // ThreeStepCutRPM right after it is stored raw.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // GearQtde is converted to an int rather than a double, so it holds a whole
                // number.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref offset);
                // GearAnalogLevels is read with ToUShort and multiplied by 0.01, so a raw 330
                // gives 3.3.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref offset)) * 0.01;
                // Two more single-byte reads, the low peak values for wheel and cam, each advance
                // offset by one.
                Ajuste.Config.WheelPeakLo = buffer[offset++];
                Ajuste.Config.CamPeakLo = buffer[offset++];
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref offset));// *1
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // ProNitro_Stages is stored raw. It does not control how many stage enable bits
                // are read later; that loop is bounded by ProNitro_Stages_EN.Length.
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref offset);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;

                // The two injector bank flow totals are read here so that the cursor stays in
                // step. Their values are kept in locals because the decimal count that scales them
                // lives in AuxOutFlags2, which is decoded further down. They are divided and
                // stored at the end of the method.
                double aux_InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref offset));
                double aux_InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref offset));

                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // Fuel type goes through TryParseEnum, which receives the raw number together with
                // the current FuelType. TwoStepSensor and Accel_Filter_Level below are read with
                // the same call shape.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref offset), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref offset);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref offset));// * 1;
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref offset));// * 1;
                // LambdaClosedLoop_TpsIdleTarget uses 0.001, so a raw 1000 gives 1.0.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref offset), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref offset));
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // ProNitro delays are two separate runs: every injection delay first, then every
                // ignition delay. Each run's count comes from its own array's Length, and each
                // value is times 0.01, so a raw 35 gives 0.35.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // AuxOutFlags2 has to be decoded before the divisor block at the end of the
                // method. That block reads Inj_BankA_FuelFlow_DecQtty and
                // Inj_BankB_FuelFlow_DecQtty from it. Moving this call past that block would scale
                // the flows with whatever the flags held before.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // The time-based output times and pulse are times 0.01, its TPS value is times
                // 0.1, and its RPM, drive-shaft and speed values are raw.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // CamSyncPosition is times 0.1, so a raw 1800 gives 180.0.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Both wheelie stages use 0.1 for height, yaw rate and retard, and 0.01 for ramp
                // and duration times.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // The ignition cut level and range are raw integers. The two nitro start delays
                // after them are times 0.01.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // TwoStepLockTime is times 0.1, while the lock RPM minimum and the cut level and
                // range are raw.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // InjLambdaSensorsFlags is a 4-byte block, the same size as ThrottleEtcFlags and
                // WstgtFlags.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
                // The power-reduction delay and duration are times 0.01, the timing is times 0.1,
                // and the cut level is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // Wastegate targets and pressures use 0.001, so a raw 1350 becomes 1.35. The TPS
                // values in this run use 0.1, and the off delay uses 0.01.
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
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The gear controller cut tables are three consecutive runs rather than per-gear
                // groups. All durations come first, then all ignition values (times 0.1), then all
                // cut levels, and each run is as long as its own array.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // GearDetect gain is raw, the lock time is times 0.01, and both force values are
                // times 0.001.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // TwoStep_Lauch_Delay uses 0.001 where most delays here use 0.01, so a raw 250
                // gives 0.25.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref offset));//* 1
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The two bytes are copied, reversed and handed to BitArray, which numbers bits
                // starting from the least significant bit of its first byte. After the reversal,
                // bit 0 is the lowest bit of the second buffer byte and bit 8 is the lowest bit of
                // the first. For buffer bytes 0x01, 0x80, bit 0 is 0 and bit 8 is 1. Bits are
                // copied from 0 up to ProNitro_Stages_EN.Length, and ba.Get throws for an index of
                // 16 or more.
                BitArray ba = new BitArray(buffer.SubArrayFromRefIdx(ref offset, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) { Ajuste.Config.ProNitro_Stages_EN[i] = ba.Get(i); }
                // Accelerometer_Gain is times 0.01, and GenPwmOut_MapMin_Val and the fast
                // wastegate targets are times 0.001.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.AccelFilterEnum>(buffer.ToShort(ref offset), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // ba is rebuilt in the same way from the next two bytes for the Adjust_Changer_EN
                // bits, so its bit numbering matches the ProNitro stage flags.
                ba = new BitArray(buffer.SubArrayFromRefIdx(ref offset, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) { Ajuste.Config.Adjust_Changer_EN[i] = ba.Get(i); };
                // As with the gear controller tables, these power-reduction arrays are consecutive
                // runs: every duration, then every ignition value times 0.1, then every cut level,
                // then the gear detect delays.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref offset));//* 1
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref offset));//* 1
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref offset));//* 1
                // Pit limit speed and cut values are raw, and the ETC maximum is times 0.1.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // Map_DigFilter_QFactor is times 0.01, so a raw 71 gives 0.71. The averaging
                // sample count and filter FC before it are unscaled.
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref offset);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // Speed_Wheel_Lock is times 0.01. TractionCtrlFlags after it takes an 8-byte
                // slice.
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // This loop is bounded by the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather
                // than the array's Length. The number of bytes read is fixed by that constant, and
                // TractionCtrl_Analog_Levels needs at least that many slots. Each value is times
                // 0.001, so a raw 2500 becomes 2.5.
                for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref offset));// * 1f;
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Each generic output receives a two-byte slice together with its existing
                // GenericOutput object, which is passed in rather than reassigned. The eight
                // outputs use 16 bytes in the order 1 to 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref offset, 2));
                // The cold and hot ETC idle start positions are times 0.1.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The traction control cut, retard and ETC PID gains all use 0.001, so a raw 1500
                // gives 1.5. The loop time after them is raw.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // The ThreeStep lock follows the TwoStep lock scaling: time times 0.1 and RPM
                // minimum raw.
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // GearDetect_Analog_Window is times 0.001.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref offset) * 0.1);
                // The pump and return flow constants for A and B are stored raw.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // Eight mechanical fuel stages follow, each a 22-byte slice, 176 bytes in all.
                // They are written into the existing MechFuelStage objects in the order 1 to 8.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref offset, 22));
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref offset) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref offset) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref offset) * 0.01);
                // The second nitro group uses the same factors as the first: TPS, temperature,
                // PWM, enrich and retard values are times 0.1, Nitro2_PWM and the RPM limits are
                // raw, and delays, ramps and ramp time are times 0.01.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref offset);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // The four VVTI blocks take 16 bytes each, 64 in all, in the order VVTI_Intake_1,
                // VVTI_Exaust_1, VVTI_Intake_2, VVTI_Exaust_2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref offset, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref offset, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref offset, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref offset, 16));
                // Both flywheel teeth counts are raw. Blip_ETC_Opening after them is times 0.1,
                // and Blip_Timeout is raw.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref offset));// * 1
                // CamSyncTeethTable takes a 32-byte slice and fills the existing table object.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref offset, 32));
                // CamSync_Teeth_Tolerance is times 0.1.
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The four cam sensor blocks take 40 bytes each, 160 in all, in the same intake
                // and exhaust order as the VVTI blocks. They are the last bytes read from the
                // buffer.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref offset, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref offset, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref offset, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref offset, 40));

                // Both divisors start at 1, so a decimal count other than 1 or 2 leaves the raw
                // flow unscaled.
                double divisorBankA = 1d;
                double divisorBankB = 1d;
                // A decimal count of 2 divides by 100 and a count of 1 divides by 10. A raw 2500
                // therefore becomes 25.00 or 250.0, and any other count keeps 2500.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    divisorBankA = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    divisorBankA = 10d;
                // Bank B is scaled by its own decimal count, so the two banks can use different
                // precision.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    divisorBankB = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    divisorBankB = 10d;

                // The flows are assigned only now that AuxOutFlags2 has been decoded, which makes
                // these two fields the last ones this method changes.
                Ajuste.Config.InjBankA_TotalFlow = aux_InjBankA_TotalFlow / divisorBankA;
                Ajuste.Config.InjBankB_TotalFlow = aux_InjBankB_TotalFlow / divisorBankB;
            }
            catch (Exception ex)
            {
                // The caught exception object is thrown again, so callers handle the same
                // exception the failing read raised. Nothing assigned before the failure is
                // undone.
                throw ex;
            }
        }
    }
}
