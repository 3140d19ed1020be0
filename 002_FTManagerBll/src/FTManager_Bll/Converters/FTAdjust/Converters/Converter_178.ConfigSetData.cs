/*
 * Decodes a flat configuration byte buffer into the fields of Ajuste.Config. ConfigSetData walks
 * the buffer once with a single running offset. Scalars are read in place and multiplied by a
 * fixed factor (0.1, 0.01 or 0.001), and a few single bytes are taken with buffer[offset++].
 * Fixed-length slices go to *_SetData helpers of the same partial class, which fill flag groups,
 * tables and sub-objects. Array fields are filled element by element, with the count taken from
 * each array's length, so Config's array sizes are part of the layout. The two fuel-flow totals
 * are held in locals and only divided and stored at the end, after the AuxOutFlags2 bytes have
 * been processed.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {
        #region Private Methods

        /// <summary>
        /// Fills Ajuste.Config from buffer in one forward pass and returns nothing. The byte layout
        /// is defined only by the order of the reads below, because each read starts where the
        /// previous one stopped. Inserting, removing or resizing any read shifts every field after
        /// it.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Any exception from a read or a helper is rethrown to the caller. Assignments that
            // already ran are not undone, so a short or malformed buffer can leave Ajuste.Config
            // with new values up to the failing field and old values after it.
            try
            {
                // Decoding starts at the first byte of buffer. offset is passed by ref to every
                // ToShort, ToUShort and SubArrayFromRefIdx call so the next read picks up after
                // the bytes just consumed. The buffer[offset++] reads further down move it by
                // exactly one byte.
                int offset = 0;

                // The first 8 bytes go to EngineFlags_SetData and the next 192 to
                // InjAngleTable_SetData. The slice length passed here, not the helper, decides how
                // far offset moves.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 192));
                // Scaled fields follow one pattern: the raw integer is converted to double and
                // multiplied by a fixed factor. Here the factor is 0.01, so a raw 250 becomes 2.5.
                // A negative raw value stays negative after scaling.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                // Fields without a multiplier, such as HardCutRPM, keep the raw integer unchanged.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref offset);

                // 64 bytes for the ignition angle table, handed to IgnAngleTable_SetData.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref offset);

                // A C# enum cast accepts any underlying number, so WheelType holds whatever the
                // two bytes contain, whether or not Config.PredefRefSyncSensorEnum names that
                // value.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref offset);
                // WheelTeeth is read with ToUShort, like WheelType above, while GapTeeth and the
                // fields after it use ToShort.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref offset);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref offset);
                // The wheel values use different factors. AdditionalToothAngle and
                // TeethOneAlignment use 0.1 (raw 35 gives 3.5), and GapThreshold uses 0.001 (raw
                // 1500 gives 1.5). Swapping the factors would misreport a value by a factor of
                // 100.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // 48 bytes for the wheel gap table.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref offset, 48));

                // EditionModeFlags occupies a 2-byte slice between the wheel table and the
                // pressure and RPM limits.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));

                // MaxPress uses the 0.001 factor, so raw 2500 gives 2.5. MaxRPM and StartRPM after
                // it stay raw.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref offset);
                Ajuste.Config.StartRPM = buffer.ToShort(ref offset);

                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref offset);
                // The three two-step adjustments share the 0.1 factor, so a raw -50 for
                // TwoStepIgnDeg gives -5.0.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // A 2-byte launch-control flag block sits between the two-step values and the bank
                // output counts.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref offset);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref offset);

                // The number of values read equals the current length of FiringOrder, so that
                // array must already have the size the buffer layout expects. A longer or shorter
                // array consumes more or fewer bytes and misaligns everything after it.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref offset);

                // 4-byte throttle flag block, followed by the ETC opening limit (×0.1) and two
                // sets of gains.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The ETC gains of both sets and ETC_Code are stored raw, with no scale.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref offset);

                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref offset);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref offset);

                // The eight Borb limits and the four pedal limits below are consecutive raw values
                // in the fixed order A max, A min, B max, B min. Swapping two lines swaps their
                // stored values.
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



                // 2-byte idle flag block, then step count, PWM frequency and reaction level, all
                // raw.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref offset);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref offset);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref offset) * 0.1;

                // The deltas at TPS 0 and 50 and the cold percentage all use 0.1.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                
                
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // Injector dead times use 0.001, so raw 850 gives 0.85. GearChangeOutRPM after
                // them stays raw.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref offset);
                // 8 bytes of auxiliary-output flags. AuxOutFlags2, AuxOutFlags3 and AuxOutFlags4
                // follow later in blocks of the same size.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // Two groups of three values (hi temperature, lo temperature, fuel compensation),
                // first for Eletro 1 and then for Eletro 2, all ×0.1.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // MapOutputHi and MapOutputLo use 0.001, so raw 1200 gives 1.2.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;

                // Bias and peak values take one byte each through the indexer with offset++,
                // instead of a two-byte helper. Their low-side counterparts WheelPeakLo and
                // CamPeakLo are read much later in the buffer.
                Ajuste.Config.WheelBias = buffer[offset++];
                Ajuste.Config.WheelPeak = buffer[offset++];

                Ajuste.Config.CamBias = buffer[offset++];
                Ajuste.Config.CamPeak = buffer[offset++];

                // Cylinder trim bounds use 0.001. The AC values after them mix ×0.1 (TPS and
                // enrichment) with raw RPM thresholds and delay.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref offset);
                // The VTEC thresholds, boost TPS points and PWM, and cut-off values continue the
                // same pattern: RPM and PWM raw, TPS and delay ×0.1.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref offset);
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
                // Burnout RPMs stay raw, while ignition degrees and enrichment use 0.1.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref offset);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref offset);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref offset);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref offset);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // The slice length comes from Alertas.AlertasFlagsType.SIZE_BYTES rather than a
                // literal. Changing that constant changes where every following field is read
                // from.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));

                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // IdleLoadRPMComp is only converted to double, with no factor, unlike its
                // neighbours.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // Idle PID gains are kept raw. The approach rate, dead band, max delta and
                // boundary values after them are converted to double without scaling.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref offset);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref offset);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref offset));

                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref offset));
                // AuxOutIdle values mix ×0.1 (start-up, temperature, enrichment) with unscaled RPM
                // and retry RPM.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // Like the alert flags, the wheel flag slice size is taken from
                // WheelFlagsType.SIZE_BYTES.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));

                // Front and rear wheel groups share one layout: teeth and width unscaled, then
                // height, rim and slick height ×0.1 (raw 175 gives 17.5).
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // DriveShaftTeeths is followed by the blade counts and RPM dividers of two boost
                // inputs, all unscaled.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref offset));

                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref offset));

                // DriveShaftRatio uses 0.01, so raw 410 gives 4.1. The drive-shaft wheel
                // dimensions follow the same scale as the front and rear wheels.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref offset));

                // GearRPMDrop is filled with unscaled ToUShort values, one per element of its
                // current length.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref offset);

                // Gear change and launch delays use 0.01, so raw 15 gives 0.15.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                // GearSpeedRatio elements come from ToUShort and are scaled by 0.01, so raw 1250
                // becomes 12.5.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref offset) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // 20 bytes of gear ramp data.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref offset, 20));

                // ThreeStepStartPress uses 0.001, and ThreeStepCutRPM is only converted to double.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref offset));
                // GearQtde is converted to int, not double.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref offset));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref offset);

                // Each GearAnalogLevels entry is a ToUShort value ×0.01, so raw 330 gives 3.3.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref offset)) * 0.01;

                // This second pair of single-byte reads moves offset by one each, just like the
                // earlier bias and peak bytes.
                Ajuste.Config.WheelPeakLo = buffer[offset++];
                Ajuste.Config.CamPeakLo = buffer[offset++];

                // Per-gear shift-alert output RPMs, one unscaled value per element of the array.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref offset));

                // ShiftAlertOutFirstGearTime uses 0.01, and ProNitro_Stages stays raw.
                Ajuste.Config.ShiftAlertOutFirstGearTime = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref offset);

                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                // The closed-loop gains above use 0.1, but CutTarget uses 0.001, so raw 850 gives
                // 0.85.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;


                // These two raw totals are held in locals instead of being stored. Their final
                // scale depends on the decimal-quantity values in AuxOutFlags2, whose bytes come
                // later in the buffer, so the division and assignment happen at the end of the
                // method.
                double FuelTankInjABTotalFlow_DefL = Convert.ToDouble(buffer.ToShort(ref offset));
                double FuelTankInjABTotalFlow_DefU = Convert.ToDouble(buffer.ToShort(ref offset));

                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref offset));

                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref offset));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref offset));

                // TryParseEnum receives the raw short together with the current FuelType, and its
                // result replaces FuelType. TwoStepSensor and Accel_Filter_Level use the same
                // call.
                Ajuste.Config.FuelType = Extensions.TryParseEnum(buffer.ToShort(ref offset), Ajuste.Config.FuelType);

                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref offset);

                // ShiftAlertRpmGear is a separate array from ShiftAlertOutRpmGear. Each is sized
                // by its own Length.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref offset));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref offset));

                // TpsIdleTarget uses 0.001, unlike the unscaled range divider before it.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;

                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum(buffer.ToShort(ref offset), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref offset));

                // 2 bytes of ProNitro flags, then the TPS on and off thresholds ×0.1.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // All injection stage delays are read first and then all ignition stage delays;
                // they are not interleaved per stage. Both use 0.01.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;

                // 8 bytes for AuxOutFlags2_SetData. This call runs before the fuel-flow division
                // at the end of the method, which reads the decimal-quantity values from
                // Ajuste.Config.AuxOutFlags2.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));

                // In this stretch, times use 0.01 (raw 150 gives 1.5), TPS and PWM values use 0.1,
                // and RPM, drive-shaft and speed values stay raw.
                Ajuste.Config.GearRpmDropTimeout = buffer.ToShort(ref offset) * 0.01;

                Ajuste.Config.TimeBasedOutput_Time = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = buffer.ToShort(ref offset) * 0.01;

                Ajuste.Config.TimeBasedOutput_RPM = buffer.ToShort(ref offset);

                Ajuste.Config.TimeBasedOutput_TPS = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = buffer.ToShort(ref offset);

                Ajuste.Config.TimeBasedOutput_Speed = buffer.ToShort(ref offset);

                Ajuste.Config.MapOutput_RPM = buffer.ToShort(ref offset);
                Ajuste.Config.MapOutput_TPS = buffer.ToShort(ref offset) * 0.1;

                Ajuste.Config.Nitro2StepPWM = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Boost2StepPWM = buffer.ToShort(ref offset) * 0.1;

                Ajuste.Config.GearChangeTpsEnrich = buffer.ToShort(ref offset) * 0.1;

                Ajuste.Config.Nitro2StepEnrich = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Nitro2StepRetard = buffer.ToShort(ref offset) * 0.1;

                Ajuste.Config.NitroRpmMin = buffer.ToShort(ref offset);
                Ajuste.Config.NitroRpmMax = buffer.ToShort(ref offset);
                Ajuste.Config.NitroRetRampTime = buffer.ToShort(ref offset) * 0.01;

                Ajuste.Config.GearChangeOut_Time = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = buffer.ToShort(ref offset) * 0.01;

                // One return delay per element of ProNitroReturnDelay, each ×0.01.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;

                Ajuste.Config.CamSyncPosition = buffer.ToShort(ref offset) * 0.1;

                //Wheelie Controls 

                Ajuste.Config.WheelieRetardStageHeight = buffer.ToShort(ref offset) * 0.1;
                // Heights, yaw rates and retard use 0.1, while the retard ramp and cut duration
                // use 0.01.
                Ajuste.Config.WheelieRetardStageYawrate = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = buffer.ToShort(ref offset) * 0.01;

                //Nitro OFF RAMP

                Ajuste.Config.NitroInjOffDelay = buffer.ToShort(ref offset) * 0.01;
                // All four nitro off delays and ramps use 0.01.
                Ajuste.Config.NitroInjOffRamp = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = buffer.ToShort(ref offset) * 0.01;

                //Inj Ign LIMITERS

                Ajuste.Config.IgnitionMaxCutLevel = buffer.ToShort(ref offset);
                // The ignition cut level and range are stored raw.
                Ajuste.Config.IgnitionMaxCutRange = buffer.ToShort(ref offset);

                Ajuste.Config.NitroInjStartDelay = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = buffer.ToShort(ref offset) * 0.01;

                // The crank-shaft and drive-shaft limiter and retard ranges are all raw.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = buffer.ToShort(ref offset);

                Ajuste.Config.DriveShaftRevLimiterRpmRange = buffer.ToShort(ref offset);
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = buffer.ToShort(ref offset);

                Ajuste.Config.CrankShaftRevRetardRpmRange = buffer.ToShort(ref offset);

                // TwoStepLockTime uses 0.1. The lock RPM, cut level and cut range stay raw.
                Ajuste.Config.TwoStepLockTime = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStepMaxCutLevel = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStepMaxCutRange = buffer.ToShort(ref offset);

                // 4 bytes of injection and lambda sensor flags.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));

                // Power-reduction delay and duration use 0.01, timing uses 0.1, and cut level
                // stays raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = buffer.ToShort(ref offset);

                // Wastegate pressure targets, MAP values, increment, gains and CO2 bottle pressure
                // use 0.001 (raw 1800 gives 1.8). TPS limits use 0.1, the off delay uses 0.01, and
                // the output frequency stays raw.
                Ajuste.Config.Wstgt_Target_Single = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.Wstgt_Progout_MinTPS = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = buffer.ToShort(ref offset) * 0.1;

                Ajuste.Config.Wstgt_Off_Delay = buffer.ToShort(ref offset) * 0.01;

                Ajuste.Config.Wstgt_Target_Burnout = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.Wstgt_Boostp_Increment = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref offset);

                Ajuste.Config.Wstgt_P_Gain = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.Wstgt_Co2Bottle_Press = buffer.ToShort(ref offset) * 0.001;

                // 4 bytes of wastegate flags, then the two MAP pressure caps ×0.001.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));

                Ajuste.Config.Wstgt_Max_MapPress = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.GearCtrl_MinTps_Val = buffer.ToShort(ref offset) * 0.1;

                // Three per-gear arrays are each read in full, one after the other: durations raw,
                // ignition ×0.1, levels raw.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref offset));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref offset));

                // The gain is raw, the lock time uses 0.01, and the forward and backward forces
                // use 0.001.
                Ajuste.Config.GearDetect_Stgage_Gain = buffer.ToShort(ref offset);
                Ajuste.Config.GearDetect_Stgage_Lock_Time = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = buffer.ToShort(ref offset) * 0.001;

                // AuxOutFlags3 takes the next 8 bytes.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));

                // TwoStep_Lauch_Delay uses 0.001, the transbreak PWM and EGT alert values use 0.1,
                // and the frequency stays raw.
                Ajuste.Config.TwoStep_Lauch_Delay = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = buffer.ToShort(ref offset);
                Ajuste.Config.ALERT_EGT_HI_VAL = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = buffer.ToShort(ref offset) * 0.1;

                // The two-byte slice is reversed before building the BitArray. BitArray takes bit
                // 0 from the lowest bit of its first byte, so after reversal the second buffer
                // byte supplies bits 0–7 and the first byte bits 8–15. For example, bytes 0x01,
                // 0x80 become 0x80, 0x01, which sets bits 7 and 8.
                BitArray aux = new BitArray(buffer.SubArrayFromRefIdx(ref offset, 2).ToArray().Reverse().ToArray());

                // Stage i takes bit i. Only 16 bits exist, so ProNitro_Stages_EN must have at most
                // 16 elements, or Get throws ArgumentOutOfRangeException. Bits beyond the array
                // length are ignored.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) Ajuste.Config.ProNitro_Stages_EN[i] = aux.Get(i);

                Ajuste.Config.Accelerometer_Gain = buffer.ToShort(ref offset) * 0.01;

                Ajuste.Config.GenPwmOut_MapMin_Val = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.WSTGT_Target_Fast_Single = buffer.ToShort(ref offset) * 0.001;

                // Per-gear fast wastegate targets use 0.001, matching the single target before
                // them.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear[i] = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.FuelPump_Pulse_Time = buffer.ToShort(ref offset) * 0.01;

                Ajuste.Config.RPMBasedOut_RPM_Value = buffer.ToShort(ref offset);

                Ajuste.Config.WSTGT_Target_PreLaunch = buffer.ToShort(ref offset) * 0.001;
                // Same TryParseEnum call as FuelType, with the current Accel_Filter_Level passed
                // alongside the raw short.
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum(buffer.ToShort(ref offset), Ajuste.Config.Accel_Filter_Level);

                Ajuste.Config.DiffCtrl_Speed_Max = buffer.ToShort(ref offset);

                Ajuste.Config.LineLock_FREQ = buffer.ToShort(ref offset);

                Ajuste.Config.CamSync_Teeth_Window = buffer.ToShort(ref offset);

                // Same reversed two-byte bit scheme as the ProNitro stage bits above.
                BitArray bitsEN = new BitArray( buffer.SubArrayFromRefIdx(ref offset, 2).ToArray().Reverse().ToArray());

                // Adjust_Changer_EN element i takes bit i, so the array must not exceed 16
                // elements.
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) Ajuste.Config.Adjust_Changer_EN[i] = bitsEN.Get(i);

                // Three arrays are each read in full before the next: durations raw, ignition
                // ×0.1, cut levels raw.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = buffer.ToShort(ref offset);
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = buffer.ToShort(ref offset) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = buffer.ToShort(ref offset);

                // GearDetect_Delay gets one raw value per element.
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) Ajuste.Config.GearDetect_Delay[i] = buffer.ToShort(ref offset);

                // Pit-limit speed and cut stay raw, and the ETC maximum uses 0.1.
                Ajuste.Config.PitLimit_Speed_Value = buffer.ToShort(ref offset);
                Ajuste.Config.PitLimit_Cut_Value = buffer.ToShort(ref offset);
                Ajuste.Config.PitLimit_Etc_Max = buffer.ToShort(ref offset) * 0.1;

                // The MAP sample count and filter cutoff stay raw, and the Q factor uses 0.01.
                Ajuste.Config.Map_Average_Samples = buffer.ToShort(ref offset);
                Ajuste.Config.Map_DigFilter_FC = buffer.ToShort(ref offset);
                Ajuste.Config.Map_DigFilter_QFactor = buffer.ToShort(ref offset) * 0.01;

                // The transbreak timeout and safety PWM use 0.1, and the attempt count stays raw.
                Ajuste.Config.Transbreak_Timeout_Value = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = buffer.ToShort(ref offset);
                Ajuste.Config.Transbreak_AddSafe_PWM = buffer.ToShort(ref offset) * 0.1;

                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref offset);
                Ajuste.Config.Eletro1_PWM_Duty_AC = buffer.ToShort(ref offset) * 0.1;

                // AuxOutFlags4 takes the next 8 bytes.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));

                Ajuste.Config.Inj_Lambda_FastProt_Time = buffer.ToShort(ref offset);

                Ajuste.Config.Speed_Wheel_Lock = buffer.ToShort(ref offset) * 0.01;

                // 8 bytes of traction-control flags, followed by its RPM, slip, speed and lock
                // settings.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));

                Ajuste.Config.TractionCtrl_RPM_Min = buffer.ToShort(ref offset);
                Ajuste.Config.TractionCtrl_Slip_Min = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = buffer.ToShort(ref offset);
                Ajuste.Config.TractionCtrl_Speed_Max = buffer.ToShort(ref offset);
                Ajuste.Config.TractionCtrl_GearChange_Lock = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = buffer.ToShort(ref offset) * 0.1;

                // TractionCtrl_Tables_Qtty is stored, but it does not control how many analog
                // levels follow.
                Ajuste.Config.TractionCtrl_Tables_Qtty = buffer.ToShort(ref offset);
                // The loop count is the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH, not the
                // array's length. Exactly that many values are always consumed, so
                // TractionCtrl_Analog_Levels must be at least that long. Each level uses 0.001.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) Ajuste.Config.TractionCtrl_Analog_Levels[i] = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.TractionCtrl_Reaction_Level = buffer.ToShort(ref offset);
                Ajuste.Config.TractionCtrl_ActMax_Retard = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = buffer.ToShort(ref offset);
                Ajuste.Config.TractionCtrl_ActMax_ETC = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = buffer.ToShort(ref offset) * 0.1;

                // Each GenericOutput_SetData call receives its target object and its own 2-byte
                // slice. The eight calls consume 16 bytes in output order 1 to 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref offset, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref offset, 2));

                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = buffer.ToShort(ref offset) * 0.1;

                Ajuste.Config.TractionCtrl_Cut_P = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.TractionCtrl_Ret_P = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.TractionCtrl_ETC_P = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = buffer.ToShort(ref offset) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.TractionCtrl_PID_Loop_Time = buffer.ToShort(ref offset);

                // The three-step lock time and two-step retard limit use 0.1. The RPM minimum and
                // retard level and range stay raw.
                Ajuste.Config.ThreeStep_LockTime = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStep_Ret_Level = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStep_Ret_Range = buffer.ToShort(ref offset);
                Ajuste.Config.TwoStep_Ret_Limit = buffer.ToShort(ref offset) * 0.1;

                // GearDetect_Analog_Window uses 0.001.
                Ajuste.Config.GearDetect_Analog_Window = buffer.ToShort(ref offset) * 0.001;

                Ajuste.Config.FlexFuel_Safe_Mixture = (double)(buffer.ToShort(ref offset) * 0.1);

                // The four flow constants are stored raw.
                Ajuste.Config.Flow_Pump_A_K = buffer.ToShort(ref offset);
                Ajuste.Config.Flow_Pump_B_K = buffer.ToShort(ref offset);
                Ajuste.Config.Flow_Return_A_K = buffer.ToShort(ref offset);
                Ajuste.Config.Flow_Return_B_K = buffer.ToShort(ref offset);

                // Eight 22-byte slices, 176 bytes in total, one per mechanical fuel stage, in
                // stage order.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref offset, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref offset, 22));

                Ajuste.Config.InjFast_TPS_DeadZone = (double)(buffer.ToShort(ref offset) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = (double)(buffer.ToShort(ref offset) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = (double)(buffer.ToShort(ref offset) * 0.01);

                // The second nitro set mirrors the first: TPS, temperature, PWM and two-step
                // enrichment and retard ×0.1, RPMs raw, times ×0.01.
                Ajuste.Config.Nitro2_TpsOut_0 = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref offset);
                Ajuste.Config.Nitro2_Temp_Min = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = buffer.ToShort(ref offset);
                Ajuste.Config.Nitro2_RpmMax = buffer.ToShort(ref offset);
                Ajuste.Config.Nitro2_RetRampTime = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = buffer.ToShort(ref offset) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = buffer.ToShort(ref offset) * 0.01;

                Ajuste.Config.GearController_Launch_Block = buffer.ToShort(ref offset) * 0.01;

                // Four 16-byte VVTI blocks, 64 bytes in total, in the order intake 1, exhaust 1,
                // intake 2, exhaust 2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref offset, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref offset, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref offset, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref offset, 16));

                // Flywheel engine and main teeth counts are raw. The blip opening uses 0.1, and
                // its timeout stays raw.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = buffer.ToShort(ref offset);
                Ajuste.Config.FlyWheelRPM_Main_Teeth = buffer.ToShort(ref offset);

                Ajuste.Config.Blip_ETC_Opening = buffer.ToShort(ref offset) * 0.1;
                Ajuste.Config.Blip_Timeout = buffer.ToShort(ref offset);

                // 32 bytes for the cam sync teeth table, followed by its tolerance ×0.1.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref offset, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance = buffer.ToShort(ref offset) * 0.1;

                // Four 40-byte cam sensor blocks, 160 bytes in total, in the same intake and
                // exhaust order as the VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref offset, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref offset, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref offset, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref offset, 40));

                //FIC Calcs
                double divideA = 1.0;
                double divideB = 1.0;

                // A DecQtty of 2 selects a divisor of 100 and 1 selects 10. Any other value keeps
                // the default of 1.0.
                if(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) divideA = 100.0; else if(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) divideA = 10.0;
                if(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) divideB = 100.0; else if(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) divideB = 10.0;

                // Example: a raw 4500 read earlier gives 45.0 with DecQtty 2, 450.0 with 1, and
                // 4500.0 otherwise. Bank B uses the second raw total and its own divisor in the
                // same way.
                Ajuste.Config.InjBankA_TotalFlow = FuelTankInjABTotalFlow_DefL / divideA;
                Ajuste.Config.InjBankB_TotalFlow = FuelTankInjABTotalFlow_DefU / divideB;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Private Methods
    }
}
