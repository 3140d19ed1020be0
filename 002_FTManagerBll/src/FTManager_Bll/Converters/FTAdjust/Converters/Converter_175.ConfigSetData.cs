/*
 * Decodes one flat configuration byte image into the fields of Ajuste.Config. Every value sits at
 * a fixed position in a fixed order, and the data carries no tags or lengths. ConfigSetData moves
 * a single cursor through the buffer. Scalar fields are read as 16-bit words or single bytes and
 * scaled from fixed-point integers. Grouped settings are cut out as fixed-size slices and passed
 * to the class's *_SetData helpers. Ajuste.Config is the shared state and is written in place. One
 * ordering dependency exists: the two injector-bank flow words are held raw until AuxOutFlags2,
 * decoded later in the stream, supplies their decimal scale.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_175 : IConverter
    {

        /// <summary>
        /// Reads the whole layout from byte 0 of buffer. A field's position is the total size of
        /// every read before it, so adding, removing, reordering or resizing any read shifts all
        /// later fields. The order must match the producer of the bytes exactly. Fields are
        /// assigned as soon as they are read. If an exception occurs partway, fields already
        /// decoded hold their new values and later ones keep their old values.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // The whole decode sits in one try block whose catch passes any exception on to the
            // caller. No rollback happens, so Ajuste.Config can be left partly updated.
            try
            {
                // addr is the only cursor for the whole buffer. Every ToShort, ToUShort and
                // SubArrayFromRefIdx call takes it by ref and continues from where the previous
                // read stopped. Single-byte reads further down use addr++ to keep it in step.
                int addr = 0;

                // The first 8 bytes go to EngineFlags_SetData as their own slice. Each *_SetData
                // helper sees only its slice, so offsets inside a helper start at 0 wherever the
                // block sits in buffer.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 8));
                // The injection angle table takes the next 192 bytes as one slice. Its size is
                // fixed here, not read from the data.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref addr, 192));
                // Fixed-point decode: the raw signed 16-bit word is multiplied by its scale, so a
                // raw 150 becomes 1.50. The factors 0.1, 0.01 and 0.001 used throughout give one,
                // two or three decimal places. ToShort is signed, so negative raw values give
                // negative results.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                // Integer fields such as this take the raw word with no scaling. A raw 7500 stays
                // 7500.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref addr);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref addr, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref addr);
                // The cast stores the unsigned word as the enum value without a range check. A
                // code the enum does not name is kept as a bare number, not rejected. ToUShort
                // here and for WheelTeeth keeps values above 32767 from turning negative.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref addr);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref addr);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref addr);
                // One decimal place: raw 55 gives 5.5 and raw -30 gives -3.0.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Three decimal places: raw 250 gives 0.250.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // The wheel gap table is a 48-byte slice handed to its own helper.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref addr, 48));
                // A 2-byte flag block. Together with LaunchControlFlags below, these are the
                // 2-byte flag slices in this part of the layout.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 2));
                // Three decimal places: raw 2000 gives 2.000.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref addr);
                Ajuste.Config.StartRPM = buffer.ToShort(ref addr);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref addr);
                // The two-step values here all use one decimal place, so raw 150 gives 15.0 for
                // each of them.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref addr);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref addr);

                // The number of words read comes from the length of the FiringOrder array already
                // allocated in Config, not from the data. That length is therefore part of the
                // byte layout. Each element takes 2 bytes, so a different length would misalign
                // every later field. The same holds for each array loop below.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref addr);

                // A 4-byte flag slice, read before the ETC values that follow it.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 4));
                // One decimal place. The PID gains after it are stored raw and unscaled.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref addr);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref addr);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref addr);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref addr);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref addr);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref addr);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref addr);
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref addr);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref addr);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref addr);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref addr);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref addr);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref addr);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref addr);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref addr);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref addr);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref addr);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref addr);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref addr);
                // Idle flags take 2 bytes. The idle step, frequency and reaction level after them
                // are raw integers.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref addr);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref addr);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref addr);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref addr) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref addr) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Injector dead times use three decimal places: raw 1050 gives 1.050.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref addr);
                // The first of the 8-byte AuxOutFlags slices. AuxOutFlags2, 3 and 4 later each
                // take 8 bytes as well.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // The two map output limits use three decimal places: raw 4500 gives 4.500.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // These four fields are single raw bytes, not words. Each buffer[addr++] takes one
                // byte and moves the cursor by one, so the four together use 4 bytes and keep the
                // stream 2-byte aligned again.
                Ajuste.Config.WheelBias = buffer[addr++];
                Ajuste.Config.WheelPeak = buffer[addr++];
                Ajuste.Config.CamBias = buffer[addr++];
                Ajuste.Config.CamPeak = buffer[addr++];
                // Cylinder trim limits use three decimal places.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // The two RPM thresholds are raw integers. The enrichment between and after them
                // uses one decimal place.
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref addr);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref addr);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref addr);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref addr);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref addr);
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Boost_PWM is kept as the raw integer word.
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref addr);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref addr);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref addr);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref addr);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref addr);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref addr);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref addr);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref addr);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // The slice length comes from AlertasFlagsType.SIZE_BYTES instead of a literal.
                // Changing that constant moves every field after this block.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Several idle values are converted to double without any scale: raw 900 stays
                // 900.0. Only the fields written with a multiplier carry decimals.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // The idle PID gains are stored raw, like the ETC gains above.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref addr);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref addr);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref addr);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // WheelFlagsType.SIZE_BYTES sets this slice length in the same way as the alert
                // flags.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                // Tooth counts and widths are unscaled. Heights, rims and slick heights use one
                // decimal place: raw 175 gives 17.5.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref addr));
                // Blade counts and RPM dividers are taken as whole numbers.
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref addr));
                // Two decimal places: raw 411 gives 4.11.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref addr));

                // Unsigned words, one per element of GearRPMDrop. The element count comes from
                // that array's length.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref addr);

                // Both gear delays use two decimal places: raw 25 gives 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;

                // Unsigned words scaled by 0.01: raw 350 gives 3.50, and the largest possible
                // value is 655.35.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref addr) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // The ignition timing limits use one decimal place, and negative raw values are
                // allowed.
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Gear ramp data takes a 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref addr, 20));
                // Three decimal places for ThreeStepStartPress. ThreeStepCutRPM is unscaled.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref addr));
                // GearQtde is stored as an int converted from the raw short.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref addr));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref addr);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // TwoStepStartVelocity is the raw signed word.
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref addr);

                // Unsigned words with two decimal places, one per element of GearAnalogLevels.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref addr)) * 0.01;

                // Two more single-byte fields, one byte each, which keep the following word reads
                // aligned.
                Ajuste.Config.WheelPeakLo = buffer[addr++];
                Ajuste.Config.CamPeakLo = buffer[addr++];

                // Signed words, unscaled, one per element of ShiftAlertOutRpmGear.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref addr));

                // Two decimal places: raw 150 gives 1.50.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref addr);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Three decimal places. The other closed-loop gains above it use one.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // The two bank total-flow words are only held in locals here. Their decimal scale
                // depends on the Inj_BankA and Inj_BankB FuelFlow_DecQtty values in AuxOutFlags2,
                // which is decoded further on. The division therefore happens at the end of the
                // method, once those flags are known.
                var _injABFlow = Convert.ToDouble(buffer.ToShort(ref addr));
                var _injBBFlow = Convert.ToDouble(buffer.ToShort(ref addr));
                // Loop time and RPM bounds are unscaled.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref addr));
                // Enum-coded fields go through the TryParseEnum extension, with the current value
                // of the same property passed as its argument. WheelType above uses a direct cast
                // instead.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref addr)).TryParseEnum<Config.FuelTypeEnum>(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref addr);

                // One signed word per element of ShiftAlertRpmGear.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref addr));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref addr));
                // Three decimal places: raw 1000 gives 1.000.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // Same TryParseEnum pattern, applied to the sensor measure-type enum.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref addr)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref addr));
                // ProNitro flags take a 2-byte slice.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;

                // Two back-to-back arrays of two-decimal delays. Each array's length sets how many
                // words it takes.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;

                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;

                // One decimal place. The hot value pairs with IdlePositionReference read earlier.
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // This slice carries the decimal-quantity fields read by the bank flow scaling at
                // the end of the method. It must be decoded before that scaling runs, which the
                // top-to-bottom order ensures.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref addr, 8));
                // Timing fields in this run use two decimal places, and TPS-type fields use one.
                // Each multiplier has to be checked per field when editing.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;

                // One two-decimal word per element of ProNitroReturnDelay.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;

                // The wheelie values mix one-decimal heights and rates with two-decimal ramp and
                // duration values.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                // Cut levels and RPM ranges are whole numbers. The nitro start and stop delays
                // around them use two decimals.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref addr));
                // Lock time uses one decimal place. The RPM minimum and cut values are unscaled.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref addr));
                // Injector and lambda sensor flags take 4 bytes.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 4));
                // Delay and duration use two decimals, timing uses one, and the cut level is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref addr));
                //WSTGT
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // The wastegate block mixes scales: targets, pressures and PID gains use three
                // decimals, TPS values use one, and the off delay uses two. Raw 1500 as a target
                // gives 1.500.
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // The output frequency is the raw integer word.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref addr);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // Wastegate flags take 4 bytes. They sit between the CO2 bottle pressure and the
                // MAP pressure limits.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // One decimal place for the minimum TPS value.
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;

                // Three arrays read back to back: durations raw, ignition values with one decimal,
                // levels raw. Each is sized by its own array.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref addr));

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref addr));

                // Gain is raw, lock time has two decimals, and the two forces have three.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // AuxOutFlags3 takes the next 8 bytes.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref addr, 8));
                // Three decimal places: raw 250 gives 0.250.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Unpacks 2 bytes into bits. BitArray numbers bits from the lowest bit of the
                // first array element. After the bytes are reversed, bit 0 is the lowest bit of
                // the second stored byte and bit 8 is the lowest bit of the first. For example,
                // stored bytes 0x01, 0x02 become [0x02, 0x01], which sets bits 1 and 8. The slice
                // always takes 2 bytes, whatever the array length.
                var arr_ProEn = new BitArray(buffer.SubArrayFromRefIdx(ref addr, 2).ToArray().Reverse().ToArray());

                // Copies the first ProNitro_Stages_EN.Length bits. Only 16 bits exist, so an array
                // longer than 16 would make Get throw ArgumentOutOfRangeException.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = arr_ProEn.Get(i);

                // Two decimals for the gain, three for the map minimum and fast targets.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;

                // One three-decimal word per element of WSTGT_Target_Fast_Gear.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;

                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // Same TryParseEnum pattern, applied to the accelerometer filter level.
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref addr)).TryParseEnum<Config.AccelFilterEnum>(Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref addr));

                // Same reversed 2-byte bit mapping as arr_ProEn, applied to Adjust_Changer_EN. Its
                // array length has the same 16-bit limit.
                var arr_ChangerEN = new BitArray(buffer.SubArrayFromRefIdx(ref addr, 2).ToArray().Reverse().ToArray());

                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = arr_ChangerEN.Get(i);

                // Four arrays in a row: durations raw, ignition values with one decimal, cut
                // values raw, detect delays raw. Each word count comes from its array's length.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref addr));

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref addr));

                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref addr));

                // Pit limit speed and cut are unscaled. The ETC maximum has one decimal.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;

                // The sample count and cutoff are raw. The Q factor has two decimals: raw 71 gives
                // 0.71.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
                // The timeout and PWM use one decimal, and the attempt count is raw.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // The PWM frequency is the raw integer word. The duty value after it has one
                // decimal.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref addr);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;

                // AuxOutFlags4 takes the next 8 bytes.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref addr, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref addr));
                // Two decimal places: raw 500 gives 5.00.
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.01;
               
                // Traction control flags take 8 bytes, followed by its scalar settings.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref addr, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref addr));

                // This loop is bounded by the constant Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH,
                // not by the array's own length. That constant fixes how many words are read, and
                // TractionCtrl_Analog_Levels needs at least that many elements.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;

                // The reaction level and cut maximum are raw. Retard and ETC maximums use one
                // decimal.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Eight generic outputs of 2 bytes each, 16 bytes in total. Each helper call gets
                // its target GenericOutput object and its own slice, and the stream order is
                // output 1 through 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref addr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref addr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref addr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref addr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref addr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref addr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref addr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref addr, 2));
                // Cold and hot ETC start positions use one decimal place.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // All nine traction control PID gains use three decimals: raw 1250 gives 1.250.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                // The PID loop time is the unscaled raw word.
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref addr));
                // Level and range are raw. The limit has one decimal.
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Three decimal places: raw 200 gives 0.200.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref addr) * 0.1);
                // The four flow constants are taken unscaled.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref addr));
                // Eight mechanical fuel stage blocks of 22 bytes each, 176 bytes in total. They
                // are passed in stage order 1 through 8.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref addr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref addr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref addr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref addr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref addr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref addr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref addr, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref addr, 22));
                // Both dead zones use one decimal place, and the last-gear timeout uses two.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref addr) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref addr) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref addr) * 0.01);
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref addr)) * 0.1;
                // Nitro2_PWM keeps the raw word as a 16-bit integer rather than a double.
                Ajuste.Config.Nitro2_PWM = Convert.ToInt16(buffer.ToShort(ref addr));
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref addr) * 0.1);
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref addr) * 0.1);
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref addr) * 0.1);
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref addr) * 0.1);
                // The RPM bounds are raw. The delays and ramps after them use two decimals: raw 35
                // gives 0.35.
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref addr) * 0.01);
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref addr) * 0.01);
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref addr) * 0.01);
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref addr) * 0.01);
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref addr) * 0.01);
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref addr) * 0.01);
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref addr) * 0.01);
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref addr) * 0.01);
                // Four VVTI blocks of 16 bytes each, in the order intake 1, exhaust 1, intake 2,
                // exhaust 2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref addr, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref addr, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref addr, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref addr, 16));
                // Both flywheel tooth counts are unscaled. The blip opening uses one decimal, and
                // the timeout is raw.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref addr));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref addr) * 0.1);
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref addr));

                // The cam sync teeth table is a 32-byte slice given to its helper with the target
                // table object.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref addr, 32));
                // One decimal place: raw 15 gives 1.5.
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref addr) * 0.1);
                // Four 40-byte cam sensor blocks, 160 bytes in total, in the same order as the
                // VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref addr, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref addr, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref addr, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref addr, 40));


                // Both divisors start at 1. A decimal quantity of 0, or any value other than 1 or
                // 2, leaves the raw flow unchanged.
                double DW_factor_A = 1;
                double DW_factor_B = 1;

                // A decimal quantity of 2 divides by 100, and 1 divides by 10. A raw bank A flow
                // of 2500 gives 25.00 with quantity 2, 250.0 with quantity 1, and 2500 otherwise.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                {
                    DW_factor_A = 100;
                }
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                {
                    DW_factor_A = 10;
                }
                // Bank B is scaled only from its own decimal-quantity field, so the two banks can
                // use different decimal counts.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                {
                    DW_factor_B = 100;
                }
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                {
                    DW_factor_B = 10;
                }

                // The bank flows are assigned only here, after AuxOutFlags2 has been decoded. That
                // is why the raw words were kept in locals at the point they were read.
                Ajuste.Config.InjBankA_TotalFlow = _injABFlow / DW_factor_A;
                Ajuste.Config.InjBankB_TotalFlow = _injBBFlow / DW_factor_B;
            }
            catch (Exception ex)
            {
                // Passes the exception to the caller. Fields decoded before the failure keep their
                // new values.
                throw ex;
            }
        }

    }
}
