/*
 * Decodes one configuration block from a byte buffer into the shared Ajuste.Config object. A
 * single cursor i is passed by ref to every reader, so the order of the statements is the byte
 * layout of the block, and adding, removing or resizing one read shifts every field after it.
 * Scalar fields are read as 16-bit signed or unsigned values and multiplied by fixed factors. Flag
 * words, tables and sub-structures are handed as fixed-length slices to the companion *_SetData
 * methods of this partial class. The two injector bank flows are read raw partway through and
 * scaled only at the end, once the flags that choose their divisor have been decoded.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.Config;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {
        #region  CONFIGURATION - Set Data

        /// <summary>
        /// Writes straight into Ajuste.Config as it reads, field by field. It does not check the
        /// buffer length first: if the buffer ends early, a read throws partway through, and every
        /// field assigned before that point keeps its new value while every later field keeps its
        /// old one.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Any exception raised by a reader or a *_SetData helper leaves this method through
            // the catch below. No field is rolled back.
            try
            {
                // The cursor starts at 0, so the block must begin at the first element of buffer.
                // Every ToShort, ToUShort, SubArrayFromRefIdx and i++ below moves it forward past
                // what was consumed, and the next read starts exactly where the last one stopped.
                int i = 0;
                // The engine flags occupy an 8-long slice. The helper gets only that slice, so how
                // it reads the bits inside cannot move the shared cursor.
                this.EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref i,  8));
                // The injection angle table is the largest single slice in the block, 192 long.
                // Its length has to match what InjAngleTable_SetData expects; any other count
                // shifts every field after it.
                this.InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i,  192));
                // The raw value is in hundredths. For example, a stored 250 becomes 2.5. Because
                // the value is signed, a stored -100 becomes -1.0.
                Ajuste.Config.RotaryTimeSplit =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // This value is stored as read, with no scaling. Like the other plain ToShort
                // assignments, it is limited to the short range of -32768 to 32767.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref i);
                // The ignition angle table is a 64-long slice, a third of the injection table's
                // size.
                this.IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i,  64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref i);
                // The unsigned value is cast straight to the enum. C# accepts any number in such a
                // cast, so a value with no named member is still stored as it is.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref i);
                // This is read unsigned, so a raw value above 32767 stays positive; it is not read
                // as a negative short.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref i);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref i);
                // The value is in tenths. For example, 75 becomes 7.5 and -30 becomes -3.0.
                Ajuste.Config.AdditionalToothAngle =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The value is in thousandths. For example, 500 becomes 0.5.
                Ajuste.Config.GapThreshold =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TeethOneAlignment =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The wheel gap table is a 48-long slice, and it sits between the tooth alignment
                // value and the edition mode flags.
                this.WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref i,  48));
                // The edition mode flags take a 2-long slice, the smallest flag group in the
                // block.
                this.EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref i,  2));
                // The value is in thousandths, the same scale used later for the MAP and boost
                // targets. For example, 1500 becomes 1.5.
                Ajuste.Config.MaxPress =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref i);
                Ajuste.Config.StartRPM = buffer.ToShort(ref i);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref i);
                // The three two-step values that follow are each stored in tenths. For example,
                // 125 becomes 12.5.
                Ajuste.Config.TwoStepTPSRetard =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepEnrich =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
               // The launch control flags take a 2-long slice that sits between the two-step
               // values and the output bank numbers.
               this.LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
               Ajuste.Config.BankAOutNum = buffer.ToShort(ref i);
               Ajuste.Config.BankBOutNum = buffer.ToShort(ref i);
                // The loop runs to FiringOrder.Length, so the current size of that array decides
                // how many unsigned values are consumed. If the array is resized, every later
                // field moves.
                for (int ind = 0; ind < Ajuste.Config.FiringOrder.Length; ind++) Ajuste.Config.FiringOrder[ind] = buffer.ToUShort(ref i);
                // The throttle/ETC flags take a 4-long slice.
                this.ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref i,  4));
                Ajuste.Config.ETC_MaxTpsOpen =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // These PID gains, and the Borb and Pedal limits that follow, are stored as raw
                // shorts with no scale factor.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref i);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref i);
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
                // The idle flags take a 2-long slice, and they come before the idle step,
                // frequency and reaction values.
                this.IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref i);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref i);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref i);
                Ajuste.Config.IdleIgnMax =  (buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleIgnMin =  (buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjColdPercent =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpIgnition =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The dead times are stored in thousandths. For example, 1100 becomes 1.1.
                Ajuste.Config.InjDeadTime_A =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjDeadTime_B =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref i);
                // The first of the four 8-long auxiliary output flag groups. The others are read
                // much later in the block, at separate positions.
                this.AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.EletroHiTemp_1 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The MAP output limits are in thousandths. For example, 2000 becomes 2.0.
                Ajuste.Config.MapOutputHi =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MapOutputLo =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // These four fields take one element each, read with buffer[i++] rather than a
                // 16-bit read. The cursor therefore advances by one position per field here.
                Ajuste.Config.WheelBias = buffer[i++];
                Ajuste.Config.WheelPeak = buffer[i++];
                Ajuste.Config.CamBias = buffer[i++];
                Ajuste.Config.CamPeak = buffer[i++];
                // The cylinder trim MAP limits are stored in thousandths.
                Ajuste.Config.InjCylTrim_LoMap =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The AC RPM limits are raw shorts. The TPS limit and enrichment on either side of
                // them are in tenths.
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.AC_Enrich =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref i);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.Boost_TpsOut_0 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref i);
                // Two-step cut lag and the general cut-off RPM are raw. The cut-off delay that
                // follows is in tenths.
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref i);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref i);
                Ajuste.Config.CutOff_Delay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref i);
                Ajuste.Config.Nitro_TempMin =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref i);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref i);
                Ajuste.Config.Burnout_IgnDeg =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_Enrich =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref i);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref i);
                Ajuste.Config.BOOST_IncreaseButtonValue =  (buffer.ToShort(ref i)) * 0.1;
                // The alert flags slice length comes from the SIZE_BYTES constant of the alert
                // flags type rather than a literal. Changing that constant changes the layout of
                // everything after it.
                this.AlertasFlags_SetData(buffer.SubArrayFromRefIdx( ref i, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleLoadPosComp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // This value and several of the idle values below are converted with no scale
                // factor, so the stored number is used as is, for example 800 stays 800.0.
                Ajuste.Config.IdleLoadRPMComp =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleLoadAdvanceComp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref i);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref i);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref i);
                Ajuste.Config.IdleTargetAproachRate =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleRPMDeadBand =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleMaxDeltaTargetRpm =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleBoundaryCtrlRpm =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleStartUp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleRPMRetry =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleEnrich =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleControlSpeed =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleEletro1LoadComp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnSystemDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The wheel flags slice length comes from WheelFlagsType.SIZE_BYTES. It is
                // followed by the front wheel, rear wheel and drive shaft geometry values.
                this.WheelFlags_SetData(buffer.SubArrayFromRefIdx( ref i, WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The widths are taken unscaled. Height, rim and slick height are in tenths, for
                // example 195 becomes 19.5.
                Ajuste.Config.WheelFrontWidth =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelFrontHeight =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelFrontRim =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearTeeths =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearWidth =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelRearHeight =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearRim =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftTeeths =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The blade counts and RPM dividers are stored unscaled. The drive shaft ratio
                // after them is in hundredths, for example 341 becomes 3.41.
                Ajuste.Config.Boost1BladeQtde =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost1RPMDivider =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2BladeQtde =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2RPMDivider =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftRatio =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftWheelHeight =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.InputShaftTeeths =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The loop reads one unsigned value per GearRPMDrop element with no scaling, so
                // the array's current length is part of the layout.
                for (int ind = 0; ind < Ajuste.Config.GearRPMDrop.Length; ind++) Ajuste.Config.GearRPMDrop[ind] = (buffer.ToUShort(ref i));
                Ajuste.Config.GearChangeDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearLaunchDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // This is also unsigned, but scaled by hundredths. For example, 40000 becomes
                // 400.0 instead of the negative value a signed read would give.
                for (int ind = 0; ind < Ajuste.Config.GearSpeedRatio.Length; ind++) Ajuste.Config.GearSpeedRatio[ind] = (buffer.ToUShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeRetardTPS =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnMaxTiming =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnMinTiming =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The gear ramps take a fixed 20-long slice, whatever GearQtde later holds.
                this.GearRamps_SetData(buffer.SubArrayFromRefIdx(ref i, 20));
                Ajuste.Config.ThreeStepStartPress =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM =  Convert.ToDouble(buffer.ToShort(ref i));
                // The gear count is the one scalar converted to int rather than double. It is read
                // after the gear arrays, so it does not control their loop counts.
                Ajuste.Config.GearQtde =  Convert.ToInt32(buffer.ToShort(ref i));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref i);
                Ajuste.Config.ThreeStepTPSRetard =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepEnrich =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref i);
                // The analog gear levels are unsigned and in hundredths. For example, 330 becomes
                // 3.3.
                for (int ind = 0; ind < Ajuste.Config.GearAnalogLevels.Length; ind++) Ajuste.Config.GearAnalogLevels[ind] =  Convert.ToDouble(buffer.ToUShort(ref i)) * 0.01;
                // The low-peak pair is read one element each, the same as the wheel and cam bias
                // and peak fields earlier.
                Ajuste.Config.WheelPeakLo = buffer[i++];
                Ajuste.Config.CamPeakLo = buffer[i++];
                // One unscaled signed value per element of ShiftAlertOutRpmGear.
                for (int ind = 0; ind < Ajuste.Config.ShiftAlertOutRpmGear.Length; ind++) Ajuste.Config.ShiftAlertOutRpmGear[ind] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ShiftAlertOutFirstGearTime =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref i);
                Ajuste.Config.LambdaClosedLoop_Temp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                 // The two bank flows are held in locals and not written yet. Their divisor
                 // depends on AuxOutFlags2, which is decoded further down the buffer, so they
                 // cannot be scaled until then.
                 var InjBankAFlow =  Convert.ToDouble(buffer.ToShort(ref i));
                 var InjBankBFlow =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_LoopTime =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmInf =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmSup =  Convert.ToDouble(buffer.ToShort(ref i));
                // The raw short and the FuelType value already held are both handed to
                // TryParseEnum, and its result replaces FuelType.
                Ajuste.Config.FuelType = FTManager_Bll.Util.Extensions.TryParseEnum<FuelTypeEnum>(buffer.ToShort(ref i),  Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref i);
                // A second per-gear RPM array that is independent of ShiftAlertOutRpmGear. Each
                // one is sized by its own Length.
                for (int ind = 0; ind < Ajuste.Config.ShiftAlertRpmGear.Length; ind++) Ajuste.Config.ShiftAlertRpmGear[ind] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RangeDivider =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The same TryParseEnum pattern is used for the two-step sensor type, with the
                // enum taken from the input sensor class.
                Ajuste.Config.TwoStepSensor = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref i),  Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue =  Convert.ToDouble(buffer.ToShort(ref i));
                // The pro nitro flags take a 2-long slice. They are separate from the stage enable
                // bits, which are read later.
                this.ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.ProNitroTpsOnAbove =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Two consecutive loops read the injection and ignition stage delays in
                // hundredths. Each is sized by its own array. For example, 25 becomes 0.25.
                for (int ind = 0; ind < Ajuste.Config.ProNitroInjStagesDelay.Length; ind++) Ajuste.Config.ProNitroInjStagesDelay[ind] =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                for (int ind = 0; ind<Ajuste.Config.ProNitroIgnStagesDelay.Length; ind++) Ajuste.Config.ProNitroIgnStagesDelay[ind] =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // This second auxiliary flag group sets AuxOutFlags2. The bank flow divisors at
                // the end of the method read its decimal quantity fields, so this call must stay
                // before that scaling.
                this.AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                // Time values from here to the map output values are mostly in hundredths. RPM and
                // speed values are unscaled, and TPS is in tenths.
                Ajuste.Config.GearRpmDropTimeout =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_TPS =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_Speed =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.MapOutput_RPM =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.MapOutput_TPS =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2StepPWM =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost2StepPWM =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2StepRetard =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.NitroRpmMin =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroRpmMax =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroRetRampTime =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_Time =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // One value per ProNitroReturnDelay element, in hundredths.
                for (int ind = 0; ind<Ajuste.Config.ProNitroReturnDelay.Length; ind++) Ajuste.Config.ProNitroReturnDelay[ind] =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.CamSyncPosition =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The wheelie stage heights, yaw rates and retards are in tenths. The ramp and
                // duration values are in hundredths.
                Ajuste.Config.WheelieRetardStageHeight =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroInjOffDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroInjOffRamp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // The cut levels and RPM or speed ranges through the two-step limits are stored
                // unscaled. Only the lock time is in tenths.
                Ajuste.Config.IgnitionMaxCutLevel =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IgnitionMaxCutRange =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroInjStartDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftRevLimiterRpmRange =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.CrankShaftRevRetardRpmRange =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepLockTime =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepMaxCutLevel =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepMaxCutRange =  Convert.ToDouble(buffer.ToShort(ref i));
                // The injector/lambda sensor flags take a 4-long slice.
                this.InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel =  Convert.ToDouble(buffer.ToShort(ref i));
                // The wastegate targets and pressures are in thousandths, TPS values are in
                // tenths, and the off delay is in hundredths. For example, a target of 1200
                // becomes 1.2.
                Ajuste.Config.Wstgt_Target_Single =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The output frequency is the only wastegate value kept as a raw short.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref i);
                Ajuste.Config.Wstgt_P_Gain =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The wastegate flags take a 4-long slice that falls between the CO2 bottle
                // pressure and the maximum MAP pressures.
                this.WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.Wstgt_Max_MapPress =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Three per-gear arrays, each with its own length and scale. Duration and level
                // are unscaled, and ignition is in tenths.
                for (int ind = 0; ind<Ajuste.Config.GearCtrl_Cut_Duration.Length; ind++) Ajuste.Config.GearCtrl_Cut_Duration[ind] =  Convert.ToDouble(buffer.ToShort(ref i));
                for (int ind = 0; ind<Ajuste.Config.GearCtrl_Cut_Ign.Length; ind++) Ajuste.Config.GearCtrl_Cut_Ign[ind] =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int ind = 0; ind < Ajuste.Config.GearCtrl_Cut_Level.Length; ind++) Ajuste.Config.GearCtrl_Cut_Level[ind] =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.GearDetect_Stgage_Gain =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.GearDetect_Stgage_Lock_Time =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // The forward and backward force thresholds are in thousandths, and the lock time
                // is in hundredths.
                Ajuste.Config.GearDetect_Stgage_Force_Forward =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The third 8-long auxiliary output flag group.
                this.AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                // The launch delay is in thousandths, a finer scale than the other two-step
                // timings.
                Ajuste.Config.TwoStep_Lauch_Delay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ALERT_EGT_HI_VAL =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The 2-long slice is reversed before it is wrapped. BitArray numbers bits from
                // the least significant bit of its first byte, so after the reversal, indices 0 to
                // 7 come from the slice's second element and 8 to 15 from its first. For example,
                // a slice of 0x00, 0x05 gives true only at indices 0 and 2.
                BitArray ba = new BitArray(buffer.SubArrayFromRefIdx(ref i,  2).ToArray().Reverse().ToArray());
                // Only as many bits as ProNitro_Stages_EN holds are copied. If that array held
                // more than 16 elements, Get would throw for the missing indices.
                for (int ind = 0; ind < Ajuste.Config.ProNitro_Stages_EN.Length; ind++)
                    Ajuste.Config.ProNitro_Stages_EN[ind] = ba.Get(ind);
                // The gain is in hundredths, and the MAP minimum and fast wastegate targets that
                // follow are in thousandths.
                Ajuste.Config.Accelerometer_Gain =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // One fast target per element of WSTGT_Target_Fast_Gear, each in thousandths.
                for (int ind = 0; ind<Ajuste.Config.WSTGT_Target_Fast_Gear.Length; ind++) Ajuste.Config.WSTGT_Target_Fast_Gear[ind] =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WSTGT_Target_PreLaunch =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The filter level goes through TryParseEnum with the current value passed along
                // as well, the same as the fuel type.
                Ajuste.Config.Accel_Filter_Level = FTManager_Bll.Util.Extensions.TryParseEnum<AccelFilterEnum>(buffer.ToShort(ref i),  Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LineLock_FREQ =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.CamSync_Teeth_Window =  Convert.ToDouble(buffer.ToShort(ref i));
                // This reuses the same reversed-slice bit layout as the pro nitro stage bits, now
                // for the adjust changer enables. The variable ba is replaced, so the earlier bit
                // array is no longer referenced.
                ba = new BitArray(buffer.SubArrayFromRefIdx(ref i,  2).ToArray().Reverse().ToArray());
                for (int ind = 0; ind < Ajuste.Config.Adjust_Changer_EN.Length; ind++)
                    Ajuste.Config.Adjust_Changer_EN[ind] = ba.Get(ind);
                // Four per-gear arrays in a row, each sized by its own Length. Only the ignition
                // array is scaled, in tenths.
                for (int ind = 0; ind < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; ind++) Ajuste.Config.GearChangeOut_PowerRed_Dur[ind] =  Convert.ToDouble(buffer.ToShort(ref i));
                for (int ind = 0; ind<Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; ind++) Ajuste.Config.GearChangeOut_PowerRed_Ign[ind] =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int ind = 0; ind < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; ind++) Ajuste.Config.GearChangeOut_PowerRed_Cut[ind] =  Convert.ToDouble(buffer.ToShort(ref i));
                for (int ind = 0; ind<Ajuste.Config.GearDetect_Delay.Length; ind++) Ajuste.Config.GearDetect_Delay[ind] =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.PitLimit_Speed_Value =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.PitLimit_Cut_Value =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.PitLimit_Etc_Max =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The sample count and filter cutoff are unscaled. The Q factor is in hundredths,
                // for example 71 becomes 0.71.
                Ajuste.Config.Map_Average_Samples =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Map_DigFilter_FC =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Map_DigFilter_QFactor =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Transbreak_AddSafe_PWM =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The PWM frequency is stored as a raw short. The duty after it is in tenths.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref i);
                Ajuste.Config.Eletro1_PWM_Duty_AC =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The fourth 8-long auxiliary output flag group, followed by the lambda protection
                // time and wheel lock speed.
                this.AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Speed_Wheel_Lock =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // The traction control flags take an 8-long slice, ahead of its scalar limits.
                this.TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.TractionCtrl_RPM_Min =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_Slip_Min =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_Speed_Max =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_GearChange_Lock =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty =  Convert.ToDouble(buffer.ToShort(ref i));
                // The loop count is the TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant, not the
                // array's Length. That constant fixes the number of reads, and
                // TractionCtrl_Analog_Levels must hold at least that many elements. Values are in
                // thousandths.
                for (int ind=0; ind<TRACTIONCTRL_ANALOG_LEVELS_LENGTH; ind++) Ajuste.Config.TractionCtrl_Analog_Levels[ind] =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_ActMax_Retard =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_ActMax_ETC =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Each of the eight generic outputs gets its own 2-long slice, in numbered order,
                // and the target object is taken from Config.
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref i, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref i, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref i, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref i, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref i, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref i, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref i, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref i, 2));
                // The ETC idle start positions are in tenths. The traction PID gains that follow
                // are in thousandths, for example 250 becomes 0.25.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_Cut_P =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The loop time and the three-step lock RPM are unscaled. The lock times are in
                // tenths.
                Ajuste.Config.TractionCtrl_PID_Loop_Time =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ThreeStep_LockTime =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Ret_Level =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Ret_Range =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Ret_Limit =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture =  Convert.ToDouble(buffer.ToShort(ref i)*0.1);
                // The four flow constants are stored unscaled.
                Ajuste.Config.Flow_Pump_A_K =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Flow_Pump_B_K =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Flow_Return_A_K =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Flow_Return_B_K =  Convert.ToDouble(buffer.ToShort(ref i));
                // Eight mechanical fuel stages, each a 22-long slice, for 176 in total. Their
                // order decides which Config stage each slice fills.
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref i, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref i, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref i, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref i, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref i, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref i, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref i, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref i, 22));
                // The dead zones are in tenths, and the last-gear timeout is in hundredths.
                Ajuste.Config.InjFast_TPS_DeadZone =  Convert.ToDouble(buffer.ToShort(ref i)*0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone =  Convert.ToDouble(buffer.ToShort(ref i)*0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout =  Convert.ToDouble(buffer.ToShort(ref i)*0.01);
                // The second nitro group repeats the scaling of the first group: TPS, temperature
                // and 2-step values are in tenths, RPM limits are raw, and delays and ramps are in
                // hundredths.
                Ajuste.Config.Nitro2_TpsOut_0 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref i);
                Ajuste.Config.Nitro2_Temp_Min =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Nitro2_RpmMax =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Nitro2_RetRampTime =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearController_Launch_Block =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Four variable valve timing blocks of 16 each, read in the order intake 1,
                // exhaust 1, intake 2, exhaust 2.
                this.VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref i, 16));
                this.VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref i, 16));
                this.VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref i, 16));
                this.VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref i, 16));
                // The flywheel teeth counts and the blip timeout are unscaled. The blip opening is
                // in tenths.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.FlyWheelRPM_Main_Teeth =  Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Blip_ETC_Opening =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Blip_Timeout =  Convert.ToDouble(buffer.ToShort(ref i));
                // The cam sync teeth table takes a 32-long slice and is filled into the existing
                // Config table object.
                this.CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref i, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Four cam sensor blocks of 40 each, in the same intake and exhaust order as the
                // valve timing blocks.
                this.CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref i, 40));
                this.CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref i, 40));
                this.CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref i, 40));
                this.CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref i, 40));
                // Both divisors default to 1. Any decimal quantity other than 1 or 2 leaves the
                // raw flow unchanged.
                double BghFluxoDiv = 1;
                double BclFluxoDiv = 1;
                // A decimal quantity of 2 divides by 100 and 1 divides by 10. For example, a raw
                // 12345 becomes 123.45 with 2, or 1234.5 with 1.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) BghFluxoDiv = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) BghFluxoDiv = 10;                
                // Bank B is chosen from its own decimal quantity field, independently of bank A.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) BclFluxoDiv = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) BclFluxoDiv = 10;                
                // The flows read earlier are only scaled and stored here, so the result follows
                // the flags decoded at the AuxOutFlags2 step.
                Ajuste.Config.InjBankA_TotalFlow = InjBankAFlow / BghFluxoDiv;
                Ajuste.Config.InjBankB_TotalFlow = InjBankBFlow / BclFluxoDiv;
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again, so the caller sees any read or conversion
                // failure. Any fields already written stay changed.
                throw ex;
            }
        }

        #endregion
    }

}
