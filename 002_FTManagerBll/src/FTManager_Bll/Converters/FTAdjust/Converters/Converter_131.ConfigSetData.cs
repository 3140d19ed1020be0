/*
 * Decodes a packed configuration block from a byte buffer into the fields of Ajuste.Config. It
 * reads strictly in sequence, advancing one shared cursor for every value. Scalars are read as
 * 16-bit integers, or as single bytes, and are often multiplied by 0.1, 0.01 or 0.001 to give
 * engineering values. Fixed-size sub-blocks of flags and tables are cut out and passed to the
 * matching *_SetData helpers of this partial class. Because the layout is positional, the order
 * and width of every read make up the format: inserting, removing or resizing one read shifts
 * every field after it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using System;
using Validacoes = FTManager_Bll.Util.Extensions;
using FTManager_Bll.Util;
using ByteArray = FTManager_Bll.Util.ByteArray;
using FTManager_Bll.Properties;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_131 : IConverter
    {

        #region Eletrica
        /// <summary>
        /// Fills Ajuste.Config in place and returns nothing. It is not checked whether the buffer
        /// is long enough for the whole layout before reading begins. Fields assigned before a
        /// failing read keep their new values, so a short or malformed buffer can leave the
        /// configuration partly updated.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Any exception raised while decoding goes to the catch below, which throws it on to
            // the caller. No field is restored on failure.
            try
            {
                // The one read cursor for the whole method. Every ToShort, ToUShort and
                // SubArrayFromRefIdx call takes it by reference, and the single-byte reads
                // increment it directly, so each read starts where the previous one ended.
                int idx = 0;

                // Each sub-block is sliced at the current cursor with a fixed length, and the
                // cursor moves past it. The helper only sees its own slice, so its internal layout
                // can change without shifting the fields below, as long as the slice length stays
                // the same.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The injection angle table is taken as one 192-byte slice. Its row and column
                // structure is handled entirely by InjAngleTable_SetData.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
                // Stored as hundredths: a raw value of 250 becomes 2.50.
                Ajuste.Config.RotaryTimeSplit = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
                // A plain cast with no range check. C# accepts any underlying number as an enum
                // value, so a raw value with no matching PredefRefSyncSensorEnum member is stored
                // as it is.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
                // Tenths scaling: a raw 75 becomes an additional tooth angle of 7.5.
                Ajuste.Config.AdditionalToothAngle = buffer.ToShort(ref idx) * 0.1;
                // Thousandths scaling: a raw 400 gives a gap threshold of 0.400.
                Ajuste.Config.GapThreshold = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TeethOneAlignment = buffer.ToShort(ref idx) * 0.1;
                // The wheel gap table is a 48-byte slice handled by its own helper.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // MaxPress uses thousandths, so a raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
                // The two-step retard, ignition and enrichment values are all tenths. For example,
                // a raw -50 would give -5.0 if ToShort returns the signed value its name suggests.
                Ajuste.Config.TwoStepTPSRetard = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TwoStepEnrich = buffer.ToShort(ref idx) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
                // The number of firing-order entries read comes from the current length of
                // Ajuste.Config.FiringOrder, not from the buffer. Changing that array's size
                // changes how many values are consumed and shifts all later fields. Entries are
                // read with ToUShort, unlike most scalars here.
                for (short i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx);
                // The throttle/ETC flags occupy a 4-byte slice, twice the width of most other flag
                // blocks in this layout.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.ETC_MaxTpsOpen = buffer.ToShort(ref idx) * 0.1;
                // The ETC gains and the pedal and Borb min/max limits that follow are stored
                // exactly as read, with no scaling.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref idx);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref idx);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref idx);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref idx);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref idx);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref idx);
                // Idle flags are a 2-byte slice, followed by idle settings that mix unscaled
                // integers with tenths.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.FastInjColdPercent = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.StartUpIgnition = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = buffer.ToShort(ref idx) * 0.1;
                // Injector dead times use thousandths: a raw 850 becomes 0.850.
                Ajuste.Config.InjDeadTime_A = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.InjDeadTime_B = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);
                // Auxiliary output flags take an 8-byte slice.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.EletroHiTemp_1 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.MapOutputHi = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.MapOutputLo = buffer.ToShort(ref idx) * 0.001;
                // These four values are single bytes read straight from the buffer's indexer. The
                // post-increment moves the cursor by exactly one each time, unlike the multi-byte
                // reads around them.
                Ajuste.Config.WheelBias = buffer[idx++];
                Ajuste.Config.WheelPeak = buffer[idx++];
                Ajuste.Config.CamBias = buffer[idx++];
                Ajuste.Config.CamPeak = buffer[idx++];
                // Cylinder trim limits are thousandths again: a raw 1050 becomes 1.050.
                Ajuste.Config.InjCylTrim_LoMap = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_Enrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Boost_TpsOut_0 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_Delay = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro_TempMin = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_IgnDeg = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Burnout_Enrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);
                Ajuste.Config.BOOST_IncreaseButtonValue = buffer.ToShort(ref idx) * 0.1;
                // This slice length comes from the AlertasFlagsType.SIZE_BYTES constant rather
                // than a literal. Changing that constant changes where every later field is read
                // from.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleLoadPosComp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = buffer.ToShort(ref idx);
                Ajuste.Config.IdleLoadAdvanceComp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);
                Ajuste.Config.IdleTargetAproachRate = buffer.ToShort(ref idx);
                Ajuste.Config.IdleRPMDeadBand = buffer.ToShort(ref idx);
                Ajuste.Config.IdleMaxDeltaTargetRpm = buffer.ToShort(ref idx);
                Ajuste.Config.IdleBoundaryCtrlRpm = buffer.ToShort(ref idx);
                Ajuste.Config.AuxOutIdleStartUp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = buffer.ToShort(ref idx);
                Ajuste.Config.AuxOutIdleRPMRetry = buffer.ToShort(ref idx);
                Ajuste.Config.AuxOutIdleEnrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleControlSpeed = buffer.ToShort(ref idx);
                Ajuste.Config.IdleEletro1LoadComp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IgnSystemDelay = buffer.ToShort(ref idx) * 0.1;
                // The wheel flags slice length also comes from a type constant,
                // FlagsType.WheelFlagsType.SIZE_BYTES.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FlagsType.WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = buffer.ToShort(ref idx);
                Ajuste.Config.WheelFrontWidth = buffer.ToShort(ref idx);
                Ajuste.Config.WheelFrontHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelFrontRim = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelRearTeeths = buffer.ToShort(ref idx);
                Ajuste.Config.WheelRearWidth = buffer.ToShort(ref idx);
                Ajuste.Config.WheelRearHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelRearRim = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.DriveShaftTeeths = buffer.ToShort(ref idx);
                Ajuste.Config.Boost1BladeQtde = buffer.ToShort(ref idx);
                Ajuste.Config.Boost1RPMDivider = buffer.ToShort(ref idx);
                Ajuste.Config.Boost2BladeQtde = buffer.ToShort(ref idx);
                Ajuste.Config.Boost2RPMDivider = buffer.ToShort(ref idx);
                // Drive shaft ratio uses hundredths: a raw 411 becomes 4.11.
                Ajuste.Config.DriveShaftRatio = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.DriveShaftWheelWidth = buffer.ToShort(ref idx);
                Ajuste.Config.DriveShaftWheelHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.InputShaftTeeths = buffer.ToShort(ref idx);
                // Like FiringOrder, the count of gear RPM drop values comes from the existing
                // array length. Values are unsigned and unscaled.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref idx);
                Ajuste.Config.GearChangeDelay = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.GearLaunchDelay = buffer.ToShort(ref idx) * .01;
                // Gear speed ratios are unsigned hundredths: a raw 285 becomes 2.85.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref idx) * .01;
                Ajuste.Config.GearChangeRetardTPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IgnMaxTiming = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IgnMinTiming = buffer.ToShort(ref idx) * 0.1;
                // Gear ramps are passed on as a 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));
                Ajuste.Config.ThreeStepStartPress = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = buffer.ToShort(ref idx);
                // The 16-bit value is widened to int. This cannot fail, so GearQtde holds whatever
                // number the buffer carries.
                Ajuste.Config.GearQtde = System.Convert.ToInt32(buffer.ToShort(ref idx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.ThreeStepTPSRetard = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ThreeStepEnrich = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);
                // Gear analog levels are unsigned hundredths, one per existing array slot: a raw
                // 330 becomes 3.30.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = buffer.ToUShort(ref idx) * 0.01;
                // Two more single-byte fields, read the same way as WheelPeak and CamPeak above.
                Ajuste.Config.WheelPeakLo = buffer[idx++];
                Ajuste.Config.CamPeakLo = buffer[idx++];
                // One signed, unscaled RPM per slot of ShiftAlertOutRpmGear.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = buffer.ToShort(ref idx);
                Ajuste.Config.ShiftAlertOutFirstGearTime = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_Temp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = buffer.ToShort(ref idx) * 0.001;
                // The bank A and bank B fuel flow totals are kept in locals instead of being
                // stored now. Their decimal count lives in AuxOutFlags2, which is only decoded
                // further down the buffer. They are scaled and assigned at the end of the method.
                var injBankAFlow = (Double)buffer.ToShort(ref idx);
                var injBankBFlow = (Double)buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_LoopTime = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_RpmInf = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_RpmSup = buffer.ToShort(ref idx);
                // Unlike the direct cast used for WheelType, the fuel type goes through
                // TryParseEnum. The current FuelType is passed as the second argument together
                // with the raw number.
                Ajuste.Config.FuelType = Util.Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref idx), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_RangeDivider = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = buffer.ToShort(ref idx) * 0.001;
                // TwoStepSensor is decoded with the same TryParseEnum pattern, with its present
                // value as the second argument.
                Ajuste.Config.TwoStepSensor = Util.Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref idx), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = buffer.ToShort(ref idx);
                // Pro nitro flags take a 2-byte slice.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = buffer.ToShort(ref idx) * 0.1;
                // The injection and ignition stage delays are read as two consecutive runs, each
                // as long as its own array. Every entry is in hundredths.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = buffer.ToShort(ref idx) * .01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.IdlePositionReferenceHot = buffer.ToShort(ref idx) * 0.1;
                // AuxOutFlags2 carries the fuel flow decimal counts used for the totals read
                // earlier into injBankAFlow and injBankBFlow.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // From here on, most time-like values use hundredths and TPS-like values use
                // tenths, for example a raw 150 becoming 1.50 or 15.0.
                Ajuste.Config.GearRpmDropTimeout = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.TimeBasedOutput_Time = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.TimeBasedOutput_Pulse = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.TimeBasedOutput_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.TimeBasedOutput_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = buffer.ToShort(ref idx);
                Ajuste.Config.TimeBasedOutput_Speed = buffer.ToShort(ref idx);
                Ajuste.Config.MapOutput_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.MapOutput_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro2StepPWM= buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Boost2StepPWM= buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich= buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro2StepEnrich= buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro2StepRetard= buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.NitroRpmMin= buffer.ToShort(ref idx);
                Ajuste.Config.NitroRpmMax= buffer.ToShort(ref idx);
                Ajuste.Config.NitroRetRampTime= buffer.ToShort(ref idx) * .01;
                Ajuste.Config.GearChangeOut_Time = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.GearChangeOut_Pulse = buffer.ToShort(ref idx) * .01;
                // Return delays follow the same array-length-driven pattern, in hundredths.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = buffer.ToShort(ref idx) * .01;
                // The cam sync position and wheelie retard/cut thresholds are tenths, while their
                // ramp and duration times are hundredths.
                Ajuste.Config.CamSyncPosition = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.WheelieCutStageHeight = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.NitroInjOffDelay = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.NitroInjOffRamp = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.NitroIgnOffDelay = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.NitroIgnOffRamp = buffer.ToShort(ref idx) * .01;
                // Maximum cut level and range are stored unscaled.
                Ajuste.Config.IgnitionMaxCutLevel = buffer.ToShort(ref idx);
                Ajuste.Config.IgnitionMaxCutRange = buffer.ToShort(ref idx);
                Ajuste.Config.NitroInjStartDelay = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.NitroIgnStartDelay = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = buffer.ToShort(ref idx);
                Ajuste.Config.DriveShaftRevLimiterRpmRange = buffer.ToShort(ref idx);
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = buffer.ToShort(ref idx);
                Ajuste.Config.CrankShaftRevRetardRpmRange = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepLockTime = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepMaxCutLevel = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepMaxCutRange = buffer.ToShort(ref idx);
                // Injector/lambda sensor flags take a 4-byte slice.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = buffer.ToShort(ref idx) * .01;
                // The `.1` literal is the same tenths scaling written elsewhere as 0.1.
                Ajuste.Config.GearChangeOut_PowerRed_Timing = buffer.ToShort(ref idx) * .1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = buffer.ToShort(ref idx);
                // Wastegate targets, pressures and PID gains use thousandths, TPS limits use
                // tenths, and the output frequency is unscaled.
                Ajuste.Config.Wstgt_Target_Single = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = buffer.ToShort(ref idx) * .01;
                Ajuste.Config.Wstgt_Target_Burnout = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt_P_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = buffer.ToShort(ref idx) * 0.001;
                // The wastegate flags are the last sub-block. Only the CO2 bottle pressure is read
                // after them.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.Wstgt_Co2Bottle_Press = buffer.ToShort(ref idx) * 0.001;
                // Both divisors default to 1, so the totals stay as whole numbers unless
                // AuxOutFlags2 sets a decimal count.
                double injBankADivisor = 1, injBankBDivisor = 1;
                // Maps the decimal count to a divisor: 2 gives 100, 1 gives 10, and any other
                // value leaves 1. This relies on AuxOutFlags2_SetData having already run earlier
                // in this method.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    injBankADivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    injBankADivisor = 10;
                // Bank B is mapped independently of bank A, so the two banks can use different
                // decimal counts.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    injBankBDivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    injBankBDivisor = 10;
                // For example, a raw 1500 with a decimal count of 2 becomes 15.00, with a count of
                // 1 becomes 150.0, and with a count of 0 stays 1500.
                Ajuste.Config.InjBankA_TotalFlow = (Double)((Double)injBankAFlow / injBankADivisor);
                Ajuste.Config.InjBankB_TotalFlow = (Double)((Double)injBankBFlow / injBankBDivisor);
            }
            catch (Exception ex)
            {
                // Sends any decoding failure, such as a read past the end of the buffer, on to the
                // caller. All fields set before the failure remain changed.
                throw ex;
            }
        }
        #endregion
    }
}
