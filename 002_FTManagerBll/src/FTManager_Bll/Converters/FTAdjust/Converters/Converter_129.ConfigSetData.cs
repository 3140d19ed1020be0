/*
 * Decodes one configuration block, received as a ByteArray, into the fields of Ajuste.Config for
 * Converter_129. A single cursor, refIdx, walks the buffer from its start. Scalar fields are read
 * in place and scaled from fixed-point integers. Packed flag groups and tables are cut out as
 * fixed-length slices and handed to the matching *_SetData methods of the same class. Because no
 * offsets are written down, the order of the statements is the buffer layout: adding, removing or
 * reordering one read shifts every field after it. The two injector bank flow totals are read
 * early but scaled only at the end, after the second auxiliary-output flag group has been decoded.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_129 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place from buffer and returns nothing. It does no length check of
        /// its own, so buffer must hold at least the whole layout read below. Fields are written
        /// one at a time. If any read or setter throws, every field assigned before that point
        /// keeps its new value and the rest keep their old ones.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            try
            {
                // The cursor starts at the first element of buffer. Every ToShort, ToUShort and
                // SubArrayFromRefIdx call below receives it by reference, and the following read
                // continues from where the previous one left it.
                int refIdx = 0;
                // Eight elements of packed engine flags come first. EngineFlags_SetData sees only
                // this slice, not the whole buffer.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                // The injection angle table is taken as one slice of 12 * 16 = 192 elements.
                // Changing either factor moves every later field.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 12 * 16));
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref refIdx))*0.01;
                // Whole-number settings such as this RPM limit are assigned exactly as read, with
                // no scale factor.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref refIdx);
                // The ignition angle table slice holds 8 * 8 = 64 elements.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8 * 8));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref refIdx);
                // The raw number is cast straight to PredefRefSyncSensorEnum. A C# enum cast does
                // no range check, so a number that matches no member is stored as that number.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref refIdx);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref refIdx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref refIdx);
                // One decimal place: a raw 125 gives 12.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // Three decimal places: a raw 1500 gives 1.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // The wheel gap table slice holds 8 * 6 = 48 elements.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8 * 6));
                // Edition mode flags occupy a two-element slice.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Config.MaxPress = buffer.ToShort(ref refIdx) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.TwoStepTPSRetard = buffer.ToShort(ref refIdx) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = buffer.ToShort(ref refIdx) * 0.1;
                Ajuste.Config.TwoStepEnrich = buffer.ToShort(ref refIdx) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref refIdx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref refIdx);
                // The loop count comes from the current length of FiringOrder, not from the
                // buffer. That array must therefore already be sized to match the sender's layout.
                // One entry more or fewer shifts every field read after it. Entries are read with
                // ToUShort and stored unscaled.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref refIdx);
                // Throttle/ETC flags take a four-element slice.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Config.ETC_MaxTpsOpen = buffer.ToShort(ref refIdx) * 0.1;
                // Both ETC gain sets are stored unscaled. ETC_Code sits between the two sets, so
                // the order must stay KP, KI, KD, code, KP, KI, KD.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref refIdx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref refIdx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref refIdx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref refIdx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref refIdx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref refIdx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref refIdx);
                // Eight max/min values for Borb1 and Borb2 follow, then four for the pedal. All
                // are unscaled, and within each A or B pair Max is read before Min.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref refIdx);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref refIdx);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref refIdx);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref refIdx);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref refIdx);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref refIdx);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref refIdx);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref refIdx);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref refIdx);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref refIdx);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref refIdx);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref refIdx);
                // Idle flags occupy a two-element slice ahead of the idle step and PWM settings.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref refIdx) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref refIdx) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // Dead times use three decimal places: a raw 850 gives 0.85.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref refIdx);
                // The first auxiliary-output flag group takes eight elements.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // MAP output limits use three decimal places.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // These four settings are single elements read with buffer[refIdx++]. Each
                // consumes exactly one element rather than a ToShort-sized field. The
                // post-increment reads the current element and advances the cursor in one step.
                Ajuste.Config.WheelBias = buffer[refIdx++];
                Ajuste.Config.WheelPeak = buffer[refIdx++];
                Ajuste.Config.CamBias = buffer[refIdx++];
                Ajuste.Config.CamPeak = buffer[refIdx++];
                // Per-cylinder trim limits use three decimal places: a raw 50 gives 0.05.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref refIdx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref refIdx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref refIdx);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref refIdx);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // The slice length comes from AlertasFlagsType.SIZE_BYTES. Resizing that type
                // therefore changes where every later field is read.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdleTargetAproachRate = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdleRPMDeadBand = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdleMaxDeltaTargetRpm = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdleBoundaryCtrlRpm = buffer.ToShort(ref refIdx);
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.AuxOutIdleRPMRetry = buffer.ToShort(ref refIdx);
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.IdleControlSpeed = buffer.ToShort(ref refIdx);
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // The wheel flag slice is sized by WheelFlagsType.SIZE_BYTES, which has the same
                // effect on later offsets as the alert flags above.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = buffer.ToShort(ref refIdx);
                Ajuste.Config.WheelFrontWidth = buffer.ToShort(ref refIdx);
                // Tyre height, rim and slick height values carry one decimal place, while tooth
                // counts and widths stay whole.
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelRearTeeths = buffer.ToShort(ref refIdx);
                Ajuste.Config.WheelRearWidth = buffer.ToShort(ref refIdx);
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = buffer.ToShort(ref refIdx);
                Ajuste.Config.Boost1BladeQtde = buffer.ToShort(ref refIdx);
                Ajuste.Config.Boost1RPMDivider = buffer.ToShort(ref refIdx);
                Ajuste.Config.Boost2BladeQtde = buffer.ToShort(ref refIdx);
                Ajuste.Config.Boost2RPMDivider = buffer.ToShort(ref refIdx);
                // The drive shaft ratio has two decimal places: a raw 355 gives 3.55.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = buffer.ToShort(ref refIdx);
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.InputShaftTeeths = buffer.ToShort(ref refIdx);
                // The GearRPMDrop array length sets how many unsigned, unscaled values are
                // consumed, so its size is part of the layout.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref refIdx);
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                // Each gear ratio is read unsigned and given two decimal places: a raw 312 becomes
                // 3.12. As with the other loops, the array length decides how many are read.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref refIdx) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // Gear ramps take a fixed 20-element slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = buffer.ToShort(ref refIdx);
                // The gear count is widened to int with Convert.ToInt32. No scale factor is
                // applied.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref refIdx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref refIdx);
                // Analog gear levels are read unsigned, with two decimal places: a raw 250 gives
                // 2.5. The array length sets how many are read.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref refIdx)) * 0.01;
                // Two more single-element reads, like WheelPeak and CamPeak above, each advancing
                // the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[refIdx++];
                Ajuste.Config.CamPeakLo = buffer[refIdx++];
                // Shift-alert output RPMs per gear are stored as read. The count is taken from the
                // ShiftAlertOutRpmGear length.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = buffer.ToShort(ref refIdx);
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref refIdx);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // Both bank flow totals are read here to keep the cursor in step, but they are
                // held in locals. Their decimal count comes from flags in AuxOutFlags2, whose
                // slice lies further down the buffer, so scaling waits until the end of the
                // method.
                double injBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref refIdx)), injBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.LambdaClosedLoop_LoopTime = buffer.ToShort(ref refIdx);
                Ajuste.Config.LambdaClosedLoop_RpmInf = buffer.ToShort(ref refIdx);
                Ajuste.Config.LambdaClosedLoop_RpmSup = buffer.ToShort(ref refIdx);
                // The raw number is handed to TryParseEnum together with the current FuelType,
                // instead of being cast directly as WheelType is.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref refIdx), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref refIdx);
                // Unlike the output RPMs above, these per-gear alert RPMs are stored as doubles
                // without scaling.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Converted to double but left unscaled.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // The sensor type uses the same TryParseEnum pattern as FuelType, passing the
                // existing TwoStepSensor value alongside the raw number.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref refIdx), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = buffer.ToShort(ref refIdx);
                // ProNitro flags occupy a two-element slice.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // Injection and ignition stage delays each use their own array length as the count
                // and two decimal places: a raw 150 gives 1.5.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // The second auxiliary-output flag group takes eight elements. It is decoded
                // before the bank flow scaling at the end, which reads Ajuste.Config.AuxOutFlags2.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = buffer.ToShort(ref refIdx);
                Ajuste.Config.TimeBasedOutput_Speed = buffer.ToShort(ref refIdx);
                Ajuste.Config.MapOutput_RPM = buffer.ToShort(ref refIdx);
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.NitroRpmMin = buffer.ToShort(ref refIdx);
                Ajuste.Config.NitroRpmMax = buffer.ToShort(ref refIdx);
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                // The number of return delays read is the ProNitroReturnDelay length, each with
                // two decimal places.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                // The cut level and range values are whole numbers, read without scaling.
                Ajuste.Config.IgnitionMaxCutLevel = buffer.ToShort(ref refIdx);
                Ajuste.Config.IgnitionMaxCutRange = buffer.ToShort(ref refIdx);
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = buffer.ToShort(ref refIdx);
                Ajuste.Config.DriveShaftRevLimiterRpmRange = buffer.ToShort(ref refIdx);
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = buffer.ToShort(ref refIdx);
                Ajuste.Config.CrankShaftRevRetardRpmRange = buffer.ToShort(ref refIdx);
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = buffer.ToShort(ref refIdx);
                Ajuste.Config.TwoStepMaxCutLevel = buffer.ToShort(ref refIdx);
                Ajuste.Config.TwoStepMaxCutRange = buffer.ToShort(ref refIdx);
                // Injection and lambda sensor flags take a four-element slice.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // This is the last field in the buffer layout. Everything after it only
                // post-processes values already read.
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = buffer.ToShort(ref refIdx);
                //InjBankA_TotalFlow
                double injBankADivisor = 1;
                // The divisor defaults to 1, so any decimal count other than 1 or 2 (for example
                // 0) leaves the raw total unchanged.
                double injBankBDivisor = 1;
                // A decimal count of 2 divides by 100, so a raw 12345 becomes 123.45.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    injBankADivisor = 100;
                else
                {
                    // A decimal count of 1 divides by 10, so a raw 12345 becomes 1234.5.
                    if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                        injBankADivisor = 10;
                }
                //InjBankB_TotalFlow
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    injBankBDivisor = 100;
                else
                {
                    // Bank B is scaled independently of bank A, using its own decimal count, so
                    // the two banks can carry different precision.
                    if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                        injBankBDivisor = 10;
                }
                // Both totals are assigned only now, after the whole buffer has been read. A
                // failure earlier in the method leaves the previous InjBankA_TotalFlow and
                // InjBankB_TotalFlow untouched.
                Ajuste.Config.InjBankA_TotalFlow = injBankA_TotalFlow / injBankADivisor;
                Ajuste.Config.InjBankB_TotalFlow = injBankB_TotalFlow / injBankBDivisor;
            }
            catch (Exception ex)
            {
                // Any exception is passed on to the caller. Nothing is recovered here, and
                // Ajuste.Config keeps whatever fields were assigned before the failure.
                throw ex;
            }
        }
    }
}
