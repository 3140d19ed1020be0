/*
 * Decodes one positional binary configuration block into the fields of Ajuste.Config. A single
 * read cursor, idx, is passed by reference to every reader and to each block-level *_SetData
 * helper, so a field's position in the buffer follows only from the reads before it. Plain numbers
 * are read as signed or unsigned 16-bit values and turned into engineering units by a fixed factor
 * of 0.1, 0.01 or 0.001. Fixed-length byte slices go to the helpers, and loops sized by the config
 * arrays read repeated values. The two bank total-flow values are held in locals until the decimal
 * setting in AuxOutFlags2 has been decoded near the end.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.Config;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config from buffer in one pass, in one fixed order. Nothing here checks the
        /// buffer length or records which layout it holds. The order of the statements is the wire
        /// layout: adding, removing or moving any read, or changing the size of a slice or of a
        /// config array used as a loop bound, moves every field after it onto the wrong bytes.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // If a read or a helper throws, the exception reaches the caller. Fields assigned
            // before the failing read keep their new values, so Ajuste.Config can be left partly
            // updated.
            try
            {
                // Shared read cursor. It starts at the first byte of buffer, and each reader takes
                // it by ref, so the position one call leaves is where the next call reads.
                int idx = 0;
                // Engine flags take the first 8 bytes. SubArrayFromRefIdx hands the helper only
                // its own slice, and the helper is left to decode the individual flag bits.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The injection angle table is read as one 192-byte slice, and its layout inside
                // the slice belongs to InjAngleTable_SetData.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
                // Raw values arrive as scaled integers. A raw 1250 becomes 1250 × 0.01 = 12.5, so
                // the stored value has two decimals.
                Ajuste.Config.RotaryTimeSplit = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                // RPM-style values with no factor are stored as the raw signed 16-bit integer.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
                // The unsigned 16-bit value is cast straight to the enum. The cast does not check
                // that the number matches a defined member, so an unknown code is stored as-is.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
                // ToUShort keeps values from 32768 to 65535 positive, while ToShort would read the
                // same bits as negative. The choice of reader per field therefore sets the allowed
                // range.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
                // Tenths: a raw 125 becomes 12.5, and a raw -30 becomes -3.0, because the value is
                // read signed.
                Ajuste.Config.AdditionalToothAngle = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // Thousandths: a raw 1500 becomes 1.5.
                Ajuste.Config.GapThreshold = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.TeethOneAlignment = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // The wheel gap table is a fixed 48-byte slice.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));
                // A 2-byte flag block. Its bits are decoded by EditionModeFlags_SetData.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // MaxPress uses thousandths, so a raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
                // The two-step values here are all in tenths, read signed.
                Ajuste.Config.TwoStepTPSRetard = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.TwoStepEnrich = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // Launch control flags take 2 bytes at this point in the layout.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
                // The number of firing-order entries comes from the length of the existing
                // FiringOrder array, not from a count in the buffer. Each entry is stored as the
                // raw unsigned value, and resizing the array shifts every later field.
                for (int cntr = 0; cntr < Ajuste.Config.FiringOrder.Length; cntr++) Ajuste.Config.FiringOrder[cntr] = (buffer.ToUShort(ref idx));
                // Throttle and electronic throttle flags occupy 4 bytes.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.ETC_MaxTpsOpen = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // The PID gains of both electronic throttle loops are raw integers with no
                // scaling.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idx);
                // The paired Max/Min calibration values are raw integers, read in the order shown.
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
                // The idle flags take 2 bytes.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
                Ajuste.Config.IdleIgnMax = (buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.IdleIgnMin = (buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.FastInjColdPercent = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.StartUpIgnition = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // Injector dead times are in thousandths: a raw 1200 becomes 1.2.
                Ajuste.Config.InjDeadTime_A = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.InjDeadTime_B = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);
                // The first of four 8-byte auxiliary output flag blocks spread through the layout.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.EletroHiTemp_1 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.MapOutputHi = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.MapOutputLo = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                // These four settings are single bytes, so idx moves by exactly one each and no
                // scaling is applied.
                Ajuste.Config.WheelBias = buffer[idx++];
                Ajuste.Config.WheelPeak = buffer[idx++];
                Ajuste.Config.CamBias = buffer[idx++];
                Ajuste.Config.CamPeak = buffer[idx++];
                // The layout returns to 16-bit values after the four single bytes.
                Ajuste.Config.InjCylTrim_LoMap = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_Enrich = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Boost_TpsOut_0 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_Delay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro_TempMin = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_IgnDeg = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Burnout_Enrich = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);
                Ajuste.Config.BOOST_IncreaseButtonValue = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // The alert flag slice length comes from Alertas.AlertasFlagsType.SIZE_BYTES, so
                // that constant fixes where every later field starts.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.IdleLoadPosComp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // Read signed but stored without scaling, unlike the tenths fields on either side.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleLoadAdvanceComp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleStartUp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AuxOutIdleEnrich = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IdleEletro1LoadComp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.IgnSystemDelay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // The length of the wheel flag block comes from
                // FlagsType.WheelFlagsType.SIZE_BYTES.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FlagsType.WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                // The tyre and rim values below mix raw integers with tenths, following a fixed
                // pattern per wheel.
                Ajuste.Config.WheelFrontHeight = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelFrontRim = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WheelRearHeight = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelRearRim = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                // DriveShaftRatio has two decimals: a raw 355 becomes 3.55.
                Ajuste.Config.DriveShaftRatio = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftWheelHeight = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
                // One unsigned raw value per GearRPMDrop element, in index order.
                for (int cntr = 0; cntr < Ajuste.Config.GearRPMDrop.Length; cntr++) Ajuste.Config.GearRPMDrop[cntr] = (buffer.ToUShort(ref idx));
                Ajuste.Config.GearChangeDelay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.GearLaunchDelay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                // Gear speed ratios are read unsigned and scaled by 0.01, so they range from 0 to
                // 655.35. A raw 65535 becomes 655.35, not a negative number.
                for (int cntr = 0; cntr < Ajuste.Config.GearSpeedRatio.Length; cntr++) Ajuste.Config.GearSpeedRatio[cntr] = (Convert.ToDouble((buffer.ToUShort(ref idx)))) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.IgnMaxTiming = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.IgnMinTiming = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // Gear ramps are a fixed 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));
                Ajuste.Config.ThreeStepStartPress = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = (Convert.ToDouble(buffer.ToShort(ref idx)));
                // GearQtde is read after the gear arrays above. It does not control how many
                // elements those loops read, because the loops use the array lengths.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.ThreeStepTPSRetard = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.ThreeStepEnrich = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);
                // Analog gear levels are unsigned with two decimals: a raw 250 becomes 2.5.
                for (int cntr = 0; cntr < Ajuste.Config.GearAnalogLevels.Length; cntr++) Ajuste.Config.GearAnalogLevels[cntr] = (Convert.ToDouble((buffer.ToUShort(ref idx)))) * 0.01;
                // Two more single-byte fields, read with idx++ like WheelBias and CamPeak.
                Ajuste.Config.WheelPeakLo = buffer[idx++];
                Ajuste.Config.CamPeakLo = buffer[idx++];
                // One signed value per ShiftAlertOutRpmGear element, stored unscaled.
                for (int cntr = 0; cntr < Ajuste.Config.ShiftAlertOutRpmGear.Length; cntr++) Ajuste.Config.ShiftAlertOutRpmGear[cntr] = (Convert.ToDouble(buffer.ToShort(ref idx)));
                Ajuste.Config.ShiftAlertOutFirstGearTime = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_Temp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                // The raw bank A and bank B total flows are kept in locals. Their divisor depends
                // on AuxOutFlags2, which is decoded further down, so they are only stored at the
                // end of the method.
                double fuelA = Convert.ToDouble(buffer.ToShort(ref idx));
                double fuelB = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idx));
                // The raw number goes through TryParseEnum, with the current FuelType passed as
                // the second argument.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref idx)).TryParseEnum<Config.FuelTypeEnum>(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);
                // Per-gear shift alert RPMs are read in array order and stored unscaled.
                for (int cntr = 0; cntr < Ajuste.Config.ShiftAlertRpmGear.Length; cntr++) Ajuste.Config.ShiftAlertRpmGear[cntr] = (Convert.ToDouble(buffer.ToShort(ref idx)));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                // The two-step sensor selection uses the same TryParseEnum pattern as FuelType,
                // with the current TwoStepSensor as the second argument.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = (Convert.ToDouble(buffer.ToShort(ref idx)));
                // Pro nitro flags take 2 bytes.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // Injection stage delays are read first, then ignition stage delays. Each array's
                // own length sets how many values it takes, and both are in hundredths.
                for (int cntr = 0; cntr < Ajuste.Config.ProNitroInjStagesDelay.Length; cntr++) Ajuste.Config.ProNitroInjStagesDelay[cntr] = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                for (int cntr = 0; cntr < Ajuste.Config.ProNitroIgnStagesDelay.Length; cntr++) Ajuste.Config.ProNitroIgnStagesDelay[cntr] = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                // This block fills AuxOutFlags2, whose per-bank decimal settings decide the flow
                // divisors used at the end of the method.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.GearRpmDropTimeout = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_TPS = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOutput_TPS = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Nitro2StepPWM = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Boost2StepPWM = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Nitro2StepRetard = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroRetRampTime = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.GearChangeOut_Time = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                // Pro nitro return delays are in hundredths, one per array element.
                for (int cntr = 0; cntr < Ajuste.Config.ProNitroReturnDelay.Length; cntr++) Ajuste.Config.ProNitroReturnDelay[cntr] = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.CamSyncPosition = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.NitroInjOffDelay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.NitroInjOffRamp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.NitroInjStartDelay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepLockTime = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // Injector and lambda sensor flags take 4 bytes.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
                // Wastegate pressure targets are in thousandths: a raw 1800 becomes 1.8.
                Ajuste.Config.Wstgt_Target_Single = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                // The output frequency is a raw integer, unlike the scaled gains that follow.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt_P_Gain = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = (Convert.ToDouble(buffer.ToShort(ref idx))) * 0.001;
                // Wastegate flags take 4 bytes.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Three gear-control arrays are read one after another: durations unscaled,
                // ignition values in tenths, then cut levels unscaled. Each array's own length
                // sets how many values it takes.
                for (int cntr = 0; cntr < Ajuste.Config.GearCtrl_Cut_Duration.Length; cntr++) Ajuste.Config.GearCtrl_Cut_Duration[cntr] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int cntr = 0; cntr < Ajuste.Config.GearCtrl_Cut_Ign.Length; cntr++) Ajuste.Config.GearCtrl_Cut_Ign[cntr] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int cntr = 0; cntr < Ajuste.Config.GearCtrl_Cut_Level.Length; cntr++) Ajuste.Config.GearCtrl_Cut_Level[cntr] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The third 8-byte auxiliary output flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Two bytes are reversed and passed to BitArray, which numbers bits from the least
                // significant bit of its first byte. This numbers the bits of a 16-bit word whose
                // first byte is the high byte. For example, bytes 0x01, 0x80 set indices 7 and 8.
                BitArray bits_PA = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                // Index i of ProNitro_Stages_EN takes bit i. If the array had more than 16
                // elements, BitArray.Get would throw ArgumentOutOfRangeException.
                for (int cntr = 0; cntr < Ajuste.Config.ProNitro_Stages_EN.Length; cntr++) Ajuste.Config.ProNitro_Stages_EN[cntr] = bits_PA.Get(cntr);
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // One wastegate fast target per gear, in thousandths.
                for (int cntr = 0; cntr < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; cntr++) Ajuste.Config.WSTGT_Target_Fast_Gear[cntr] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The accelerometer filter level is read with TryParseEnum, with the current value
                // as the second argument.
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref idx)).TryParseEnum<Config.AccelFilterEnum>(Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref idx));
                // Same 2-byte, reversed-order bit decoding as bits_PA, filling the
                // Adjust_Changer_EN switches.
                BitArray bits_AC = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
                for (int cntr = 0; cntr < Ajuste.Config.Adjust_Changer_EN.Length; cntr++) Ajuste.Config.Adjust_Changer_EN[cntr] = bits_AC.Get(cntr);
                // Four per-gear arrays follow in this order: power-reduction duration, ignition in
                // tenths, cut level, then gear detect delay.
                for (int cntr = 0; cntr < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; cntr++) Ajuste.Config.GearChangeOut_PowerRed_Dur[cntr] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int cntr = 0; cntr < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; cntr++) Ajuste.Config.GearChangeOut_PowerRed_Ign[cntr] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int cntr = 0; cntr < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; cntr++) Ajuste.Config.GearChangeOut_PowerRed_Cut[cntr] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int cntr = 0; cntr < Ajuste.Config.GearDetect_Delay.Length; cntr++) Ajuste.Config.GearDetect_Delay[cntr] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref idx));
                // The filter Q factor has two decimals: a raw 70 becomes 0.7.
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The fourth 8-byte auxiliary output flag block.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Traction control flags take 8 bytes.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref idx));
                // This loop is bounded by the TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant from
                // Config rather than by the array's Length. The constant fixes how many values are
                // read, and the array must have at least that many elements.
                for (int cntr = 0; cntr < TRACTIONCTRL_ANALOG_LEVELS_LENGTH; cntr++) Ajuste.Config.TractionCtrl_Analog_Levels[cntr] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Each generic output gets a 2-byte slice. The existing output object is passed in
                // for the helper to fill, and the eight calls together take 16 bytes.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The traction control PID gains for cut, retard and throttle are all in
                // thousandths.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref idx));
                // Eight mechanical fuel stages take 22 bytes each, 176 bytes in all. Each slice
                // fills the matching existing stage object.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref idx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref idx, 22));
                // Same multiply-then-convert form as FlexFuel_Safe_Mixture. The result equals the
                // usual scaled form.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                // The second nitro channel repeats the first channel's fields with the same
                // factors.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Four variable cam timing blocks of 16 bytes each fill the intake and exhaust
                // objects of both banks.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref idx, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref idx, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref idx, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref idx, 16));
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref idx));
                // The cam sync teeth table is a 32-byte slice written into the existing
                // CamSyncTeethTable.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref idx, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Four cam sensor blocks of 40 bytes each, 160 bytes in all, in the order intake
                // 1, exhaust 1, intake 2, exhaust 2.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref idx, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref idx, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref idx, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref idx, 40));
                // A divisor of 1 leaves the raw flow unchanged when the decimal setting is neither
                // 1 nor 2.
                double mult_A = 1.0;
                double mult_B = 1.0;
                // The decimal count sets the divisor: 2 gives 100 and 1 gives 10. Bank B uses its
                // own setting in the same way.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) mult_A = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) mult_A = 10.0;
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) mult_B = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) mult_B = 10.0;
                // The stored flow is the raw value divided by the bank's divisor. A raw 1234
                // becomes 12.34 with two decimals, 123.4 with one, and 1234 otherwise.
                Ajuste.Config.InjBankA_TotalFlow = fuelA / mult_A;
                Ajuste.Config.InjBankB_TotalFlow = fuelB / mult_B;
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
