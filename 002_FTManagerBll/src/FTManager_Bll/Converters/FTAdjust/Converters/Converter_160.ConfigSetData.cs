/*
 * Decodes one configuration block, received as a byte buffer, into the properties of
 * Ajuste.Config. Fields are read strictly in sequence through a single cursor, buffIdx, that
 * starts at zero. Scalar fields come from ToShort or ToUShort reads and are mostly rescaled by
 * 0.1, 0.01 or 0.001 into doubles. Single bytes come straight from the indexer, and packed
 * sections are cut out with SubArrayFromRefIdx and handed to sibling methods of the partial
 * Converter_160 class whose names end in _SetData. Because no field carries a tag, the order and
 * width of every read defines the layout: inserting, removing or resizing one read shifts every
 * field after it. The only cross-field dependency comes at the end, where the two injector bank
 * flow totals, read early into locals, are divided using decimal settings that
 * AuxOutFlags2_SetData fills in later.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place from buffer and returns nothing, so the buffer must hold
        /// the whole block in exactly the order below. Each field is overwritten as soon as it is
        /// read, so there is no separate result object to commit at the end.
        /// </summary>
        private void ConfigSetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // Any exception thrown by a read or a helper is caught and thrown again, so it still
            // reaches the caller. Properties assigned before the failure keep their new values,
            // which leaves Ajuste.Config partly updated if the buffer is too short or a helper
            // rejects its slice.
            try
            {
                // Shared read cursor. Every read below passes it by ref, so the cursor moves past
                // the bytes consumed and the next read starts where the previous one ended. The
                // first slice therefore covers bytes 0 to 7.
                int buffIdx = 0;

                // Engine flags occupy the first 8 bytes. EngineFlags_SetData receives only that
                // slice and not buffIdx, so it cannot move the cursor itself.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 8)); //ENGINE_FLAGS
                // The injection angle table takes the next 192 bytes, bytes 8 to 199 of the block,
                // so the RotaryTimeSplit read below starts at offset 200.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 192));
                // Fixed-point decode: the raw integer is scaled by 0.01, so a stored 250 becomes
                // 2.5. The same pattern with 0.1 or 0.001 recurs throughout; a field read without
                // a factor keeps its whole-number value.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref buffIdx);
                // 64-byte ignition angle table, parsed by IgnAngleTable_SetData from its own
                // slice.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref buffIdx);
                // The unsigned value is cast straight to PredefRefSyncSensorEnum. A C# enum cast
                // does not check that the value is a defined member, so an unknown code is stored
                // as it is.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref buffIdx);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref buffIdx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref buffIdx);
                // Tenths: a raw 125 gives an additional tooth angle of 12.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Thousandths: a raw 500 gives a gap threshold of 0.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // A 48-byte wheel gap table, followed by 2 bytes of edition mode flags. The fixed
                // slice length, not the parser, decides how far the cursor moves.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                // Pressure is kept in thousandths, so a raw 1500 becomes 1.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                // The RPM limits and the two-step cut are stored as raw integers; the two-step
                // retard, ignition and enrichment values that follow are in tenths.
                Ajuste.Config.MaxRPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref buffIdx);//2STEP_CUT
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Launch control flags are packed into a 2-byte slice that sits between the
                // two-step values and the bank output counts.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref buffIdx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref buffIdx);
                // The firing order takes one ToUShort read per element, so the number of bytes
                // consumed here depends on the current length of the FiringOrder array. That
                // length must match the layout, or every later field is misaligned.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref buffIdx);
                // 4 bytes of throttle flags come before the ETC settings. The PID gains and the
                // code that follow are whole numbers with no scaling.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 4));
                // Maximum TPS opening in tenths, so a raw 850 gives 85.0.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref buffIdx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref buffIdx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref buffIdx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref buffIdx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref buffIdx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref buffIdx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref buffIdx);
                // Eight raw calibration limits: for each channel the max comes before the min, A
                // before B and 1 before 2. The same max/min pairs for the pedal follow, and this
                // order is the order in the buffer.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref buffIdx);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref buffIdx);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref buffIdx);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref buffIdx);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref buffIdx);
                // 2-byte idle flags slice; the idle step, PWM frequency and reaction level after
                // it are kept raw.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref buffIdx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref buffIdx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref buffIdx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref buffIdx) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref buffIdx) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Dead times use thousandths, so a raw 1200 yields 1.2.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref buffIdx);
                // 8-byte auxiliary output flags block. AuxOutFlags2, 3 and 4 each take a further
                // 8-byte block of their own later on.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                // Four single bytes are read through the indexer with a post-increment, so each
                // one moves the cursor by exactly one position instead of the width of a ToShort
                // read.
                Ajuste.Config.WheelBias = buffer[buffIdx++];
                Ajuste.Config.WheelPeak = buffer[buffIdx++];
                Ajuste.Config.CamBias = buffer[buffIdx++];
                Ajuste.Config.CamPeak = buffer[buffIdx++];
                // Cylinder trim bounds are in thousandths, so a raw 800 becomes 0.8.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref buffIdx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref buffIdx);
                // Boost TPS points are in tenths, while Boost_PWM is stored raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Burnout RPM values are whole numbers; the burnout ignition and enrichment values
                // are in tenths.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref buffIdx);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // The alert flag slice takes its length from AlertasFlagsType.SIZE_BYTES instead
                // of a literal. Changing that constant therefore also changes where every
                // following field is read.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES)); //ALERTAS
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Fields converted without a factor, such as this RPM compensation, keep their raw
                // integer value as a double.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref buffIdx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref buffIdx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref buffIdx);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Wheel flag slice sized by WheelFlagsType.SIZE_BYTES, with the same coupling to
                // the layout as the alert flags.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                // Front and rear wheel geometry follow in the same five-field order. Teeth and
                // width are whole numbers, then height, rim and slick height are in tenths.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // The drive shaft and boost sensor counts are whole numbers. DriveShaftRatio uses
                // hundredths, so a raw 410 becomes 4.1.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // Per-gear RPM drop: one unsigned read per element of GearRPMDrop, stored without
                // scaling.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref buffIdx);
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                // Gear speed ratios are unsigned hundredths, so a raw 350 becomes 3.5. As with
                // every array loop here, the array length sets how many values are consumed.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref buffIdx) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // 20-byte gear ramp block, decoded by GearRamps_SetData from its own slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // The gear count is stored as an int rather than a double.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref buffIdx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref buffIdx);
                // Analog gear levels are unsigned hundredths, so a raw 250 gives 2.5.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref buffIdx)) * 0.01;
                // Two more single-byte reads through the indexer, each moving the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[buffIdx++];
                Ajuste.Config.CamPeakLo = buffer[buffIdx++];
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref buffIdx);
                // Lambda closed-loop temperature and gains are in tenths. The cut target is in
                // thousandths, so a raw 950 becomes 0.95.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                // The bank flow totals go into locals instead of being stored now, because their
                // divisor depends on decimal settings in AuxOutFlags2, which is decoded further
                // down. They are written to Ajuste.Config at the very end.
                double injBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                double injBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // The raw value is widened to int and passed to TryParseEnum together with the
                // property's current value, and the result replaces FuelType. TwoStepSensor and
                // Accel_Filter_Level below are decoded the same way.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref buffIdx)).TryParseEnum(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref buffIdx);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // Idle lambda target in thousandths, unlike the whole-number range divider before
                // it.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref buffIdx)).TryParseEnum(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // 2-byte ProNitro flag slice. The per-stage delay arrays that follow are in
                // hundredths, so a raw 150 becomes 1.5.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Injection stage delays come first, then ignition stage delays, each sized by its
                // own array length.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // AuxOutFlags2 is decoded here. It supplies the Inj_BankA_FuelFlow_DecQtty and
                // Inj_BankB_FuelFlow_DecQtty values used to scale the flow totals read earlier, so
                // this call must run before the final division.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 8));
                // Timeouts, times and pulses in this run are hundredths, TPS values are tenths,
                // and RPM, drive shaft and speed values are whole.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                // Return delays for each ProNitro stage, in hundredths, with one read per array
                // element.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                // Cut level and cut range values stay whole, while the start delays that follow
                // are in hundredths.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // 4-byte injector and lambda sensor flags slice.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // Wastegate targets, pressures and gains are in thousandths, so a raw 1200 becomes
                // 1.2. TPS values are in tenths, the off delay is in hundredths, and the output
                // frequency stays whole.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                // 4-byte wastegate flags slice, placed between the CO2 bottle pressure and the
                // maximum MAP values.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Three per-gear gear-control arrays in a fixed order: cut durations as whole
                // numbers, cut ignition in tenths, then cut levels as whole numbers.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                // Third 8-byte auxiliary output flags block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Two bytes become 16 individual flags. The slice is reversed before the BitArray
                // is built, and BitArray numbers bits from the least significant bit of its first
                // byte. So indices 0 to 7 come from the second byte and 8 to 15 from the first.
                // For example, bytes 0x01, 0x02 become 0x02, 0x01, which sets index 1 and index 8.
                BitArray bitFlags = new BitArray(buffer.SubArrayFromRefIdx(ref buffIdx, 2).ToArray().Reverse().ToArray());
                // Only as many flags as ProNitro_Stages_EN holds are copied. The BitArray has 16
                // entries, so the array can take at most 16.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = bitFlags.Get(i);
                // Accelerometer gain uses hundredths, while the MAP and wastegate targets that
                // follow use thousandths.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                // Per-gear fast wastegate targets in thousandths.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref buffIdx)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // Same reversed two-byte BitArray decoding as the ProNitro stage flags, this time
                // feeding Adjust_Changer_EN.
                BitArray adjChangerEN = new BitArray(buffer.SubArrayFromRefIdx(ref buffIdx, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = adjChangerEN.Get(i);
                // Power reduction per gear comes in three arrays: durations as whole numbers,
                // ignition in tenths, cut as whole numbers. The gear detect delays that follow are
                // also whole.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // Pit limit speed and cut are whole numbers; the ETC limit is in tenths.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // The Q factor is in hundredths, so a raw 71 gives 0.71.
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Fourth 8-byte auxiliary output flags block, followed by a further 8-byte
                // traction control flags block at the next slice.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIdx, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // This loop is bounded by the TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant, not by
                // the array's Length, so TractionCtrl_Analog_Levels must have at least that many
                // elements. Each level is in thousandths.
                for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Eight generic outputs of 2 bytes each, 16 bytes in all, taken in order from 1 to
                // 8. Each call receives its slice together with the existing output object from
                // Ajuste.Config.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Traction control PID gains for cut, retard and ETC, in that order, each as P, I,
                // D in thousandths. The loop time after them is a whole number.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref buffIdx) * 0.1);
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // Eight mechanical fuel stages of 22 bytes each, 176 bytes in total, each decoded
                // into its existing stage object.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref buffIdx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref buffIdx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref buffIdx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref buffIdx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref buffIdx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref buffIdx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref buffIdx, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref buffIdx, 22));
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref buffIdx) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref buffIdx) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref buffIdx) * 0.01);
                // The second nitro section repeats the first nitro field set: TPS points and
                // temperature in tenths, PWM raw, RPM values whole, and delays and ramps in
                // hundredths.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref buffIdx);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.01;
                // Four VVTI blocks of 16 bytes each, in the order Intake_1, Exaust_1, Intake_2,
                // Exaust_2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref buffIdx, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref buffIdx, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref buffIdx, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref buffIdx, 16));
                // Flywheel teeth counts are whole numbers. The blip ETC opening is in tenths and
                // the blip timeout is whole.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref buffIdx));
                // 32-byte cam sync teeth table, decoded into the existing table object.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref buffIdx, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
                // Four cam sensor blocks of 40 bytes each, in the same intake/exhaust order as the
                // VVTI blocks. These are the last bytes the method reads.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref buffIdx, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref buffIdx, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref buffIdx, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref buffIdx, 40));

                // Both divisors default to 1, so a DecQtty of 0, or any value other than 1 or 2,
                // leaves the raw flow total unchanged.
                double decBankA = 1, decBankB = 1;
                // A DecQtty of 2 divides by 100 and a DecQtty of 1 divides by 10, so a raw total
                // of 4520 becomes 45.2 or 452.0.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) decBankA = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) decBankA = 10;
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) decBankB = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) decBankB = 10;
                // The scaled totals are stored only now, after AuxOutFlags2 has been filled from
                // the same buffer.
                Ajuste.Config.InjBankA_TotalFlow = injBankA_TotalFlow / decBankA;
                Ajuste.Config.InjBankB_TotalFlow = injBankB_TotalFlow / decBankB;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

}
