/*
 * Decodes a configuration block, received as one flat byte buffer, into the fields of
 * Ajuste.Config by walking the buffer once from the start with a single cursor. Scalar fields are
 * read in a fixed sequence and most are scaled from integer units to doubles. Grouped regions
 * (flags, angle tables, the wheel gap table, gear ramps, alerts) are cut out as sub-arrays and
 * passed to the matching *_SetData helpers of this partial class. Every read moves the same
 * cursor, so each field's position is the sum of the sizes of everything read before it, and the
 * statement order is the wire layout. Any failure is wrapped with location text and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place and returns nothing, so callers see the result only through
        /// Ajuste.Config and the state set by the helper methods. Reading starts at offset 0, so
        /// buffer must begin exactly at the first byte that EngineFlags_SetData expects.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // The try covers the whole decode. If a read fails partway, fields already assigned
            // keep their new values and later fields keep what they held before, because nothing
            // is rolled back.
            try
            {
                // ibuff is the one read cursor, shared by every call below through ref. ToShort,
                // ToUShort, SubArrayFromRefIdx and the indexed byte reads each move it past what
                // they consumed, so no offset is ever written as a literal.
                int ibuff = 0;
                // The first 8 bytes go to EngineFlags_SetData as one slice. The slice length must
                // match what that helper decodes, or every later field is read from the wrong
                // place.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 8));
                // The injection angle table is taken as a single slice of 16 * 12 = 192 bytes.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 16 * 12));
                // A scaled value is the raw integer times a fixed step, so a raw 150 gives
                // RotaryTimeSplit 1.5. The step differs per field (0.1, 0.01 or 0.001) and must
                // match how the sender encoded that field.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                // RPM limits such as HardCutRPM are stored as read, with no scaling.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref ibuff);
                // The ignition angle table is a 16 * 4 = 64-byte slice.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 16 * 4));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref ibuff);
                // WheelType is cast straight from the unsigned raw value to the enum. A C# cast
                // does not check membership, so a number with no named member is still stored as
                // that number.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref ibuff);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref ibuff);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref ibuff);
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // GapThreshold uses the 0.001 step, so a raw 500 becomes 0.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // The wheel gap table takes (2 + 2) * 12 = 48 bytes as one slice.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref ibuff, (2 + 2) * 12));
                // The edition mode flags fill 2 bytes.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 2));
                // MaxPress also uses a 0.001 step: a raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.StartRPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;

                // The launch control flags are a 2-byte slice between the two-step values and the
                // bank output counts.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref ibuff);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref ibuff);
                // The number of firing order entries comes from the length of the FiringOrder
                // array already in Ajuste.Config, not from the buffer. Resizing that array changes
                // how many values are consumed and moves every field after it.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref ibuff);
                // The throttle/ETC flags are 4 bytes wide, twice the size of the other small flag
                // blocks.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref ibuff);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref ibuff);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref ibuff);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref ibuff);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref ibuff);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref ibuff);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref ibuff);
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref ibuff);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref ibuff);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref ibuff);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref ibuff);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref ibuff);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref ibuff);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref ibuff);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref ibuff);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref ibuff);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref ibuff);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref ibuff);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref ibuff);
                // The idle flags take 2 bytes.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref ibuff);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref ibuff);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref ibuff);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref ibuff) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref ibuff) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // The injector dead times use a 0.001 step: a raw 850 becomes 0.85.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref ibuff);
                // The aux output flags take 8 bytes. A second 8-byte aux block is read much later
                // by AuxOutFlags2_SetData.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.001;
                // These four values are single bytes, read by indexing and then incrementing the
                // cursor. Each line advances ibuff by exactly one, unlike the ToShort reads around
                // them.
                Ajuste.Config.WheelBias = buffer[ibuff++];
                Ajuste.Config.WheelPeak = buffer[ibuff++];
                Ajuste.Config.CamBias = buffer[ibuff++];
                Ajuste.Config.CamPeak = buffer[ibuff++];
                // The per-cylinder trim limits use the 0.001 step, like the pressure values.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref ibuff);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref ibuff);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref ibuff);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref ibuff);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // The length of the alerts slice comes from Alertas.AlertasFlagsType.SIZE_BYTES.
                // Changing that constant shifts every field read after this point.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref ibuff, Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // Some values are only converted to double and not scaled. IdleLoadRPMComp keeps
                // the raw count, so 300 stays 300.0.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref ibuff);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref ibuff);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref ibuff);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // The wheel flags slice length is taken from FlagsType.WheelFlagsType.SIZE_BYTES,
                // in the same way as the alerts block.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref ibuff, FlagsType.WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref ibuff));
                // DriveShaftRatio uses a 0.01 step: a raw 345 becomes 3.45.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ibuff));
                // GearRPMDrop, like every loop here, takes its count from the existing array
                // length and stores the values read through ToUShort without scaling.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref ibuff);
                // The gear change and launch delays use a 0.01 step, so a raw 15 becomes 0.15.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                // The GearSpeedRatio entries are read through ToUShort and scaled by 0.01: a raw
                // 120 gives 1.2.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = Convert.ToDouble(buffer.ToUShort(ref ibuff)) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // The gear ramps are a fixed 20-byte slice handled by GearRamps_SetData.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref ibuff));
                // GearQtde is converted to int rather than double, so it holds a whole count.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref ibuff));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref ibuff);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref ibuff);

                // The GearAnalogLevels entries are read through ToUShort with a 0.01 step, and the
                // array length sets how many are read.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref ibuff)) * 0.01;
                // WheelPeakLo and CamPeakLo are again single bytes, each advancing the cursor by
                // one.
                Ajuste.Config.WheelPeakLo = buffer[ibuff++];
                Ajuste.Config.CamPeakLo = buffer[ibuff++];
                // The per-gear shift alert output RPMs are stored unscaled, with the count taken
                // from ShiftAlertOutRpmGear.Length.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref ibuff);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // The cut target uses a 0.01 step, unlike the 0.1 step of the gains above it: a
                // raw 95 becomes 0.95.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref ibuff));
                // FuelType is produced by Extensions.TryParseEnum from the raw short, with the
                // current Ajuste.Config.FuelType passed as the second argument.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref ibuff), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref ibuff);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                // TwoStepSensor follows the same pattern, using InSensor.MeasureTypeEnum and the
                // current TwoStepSensor value.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref ibuff), Ajuste.Config.TwoStepSensor);

                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref ibuff));
                // The ProNitro flags take 2 bytes.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // The injection stage delays and the ignition stage delays are two consecutive
                // arrays, read in that order. Each array's length sets how many values it takes,
                // and both use a 0.01 step, so a raw 25 gives 0.25.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                // This is the second 8-byte aux output flag block, decoded by its own helper.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref ibuff, 8));
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                // The ProNitroReturnDelay count also comes from its array length, with the same
                // 0.01 step.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref ibuff)) * 0.01;
                // These last two values are the final fields decoded. Any bytes after them in
                // buffer are not read.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref ibuff));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref ibuff));
            }
            catch (Exception e)
            {
                // The handler builds a text report and throws a new Exception with that text as
                // its message and the caught exception as InnerException. The original message and
                // stack trace stay reachable through InnerException.
                StringBuilder sbStack = new StringBuilder();
                // new StackTrace(StackFrame) holds only the single frame passed in, and
                // StackFrame(true) captures the current method with file information. The loop
                // below therefore reports one frame: this location in ConfigSetData, not the read
                // that failed.
                var stackTrace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                // The label "Config" in the report names the block that was being decoded.
                sbStack.Append(String.Format(@" Stack trace with frame: {0}{1}", "Config", Environment.NewLine));
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    var frame = stackTrace.GetFrame(i);

                    // The file name and the line and column numbers come from debug symbols.
                    // Without symbols, GetFileName returns null and both numbers are 0.
                    sbStack.Append(String.Format(@" File: {0}{1}", frame.GetFileName(), Environment.NewLine));
                    sbStack.Append(String.Format(@" Line Number: {0}{1}", frame.GetFileLineNumber(), Environment.NewLine));
                    sbStack.Append(String.Format(@" Column Number: {0}{1}", frame.GetFileColumnNumber(), Environment.NewLine));
                }
                sbStack.Append(String.Format(@"{0}", Environment.NewLine));
                sbStack.Append(String.Format(@"   ... throwing exception to next level ...{0}", Environment.NewLine));
                sbStack.Append(String.Format(@"-------------------------------------------------", Environment.NewLine));
                // The wrapped exception goes to the caller. No value from the partly read buffer
                // is included in it.
                throw new Exception(sbStack.ToString(), e);
            }
        }
    }
}
