/*
 * Decodes one flat configuration byte block into the shared Ajuste.Config object, field by field,
 * in a fixed order. A single cursor, idx, is passed by ref to every reader on the ByteArray, so
 * each field's position depends only on the sizes of everything read before it. Fixed-size
 * sub-blocks are cut out and handed to this class's own *_SetData methods, while scalars and
 * arrays go straight into Ajuste.Config, most of them after the raw short is multiplied by a scale
 * such as 0.1, 0.01 or 0.001. Two fuel-flow totals are held back until the end, because their
 * scale depends on flags decoded later in the same block.
 */
using System;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Configuration.Config;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_137 : IConverter
    {
        /// <summary>
        /// The buffer must hold every field in exactly the order below, since nothing here looks up
        /// a field by name or checks the total length first. Inserting, removing or resizing any
        /// read shifts the position of every field after it.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Fields are assigned as they are read, so if a reader throws partway through,
            // Ajuste.Config keeps the values already written and the rest stay as they were.
            try
            {
                // idx is the only cursor. Each reader takes it by ref and must leave it just past
                // the bytes it consumed, which is how the next read lands on the next field.
                int idx = 0;
                // Sub-block sizes are byte counts: 8 here, then 192, 64 and 48 further down. The
                // slice is handed to the flag or table decoder, and idx moves past it whether or
                // not the decoder uses every byte.
                this.EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                this.InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
                // (0.1 / 10) is a scale of 0.01, so a raw 150 becomes 1.5. The other fields in
                // this file use scales of 0.1 or 0.001 instead, so read each line's factor exactly
                // as written.
                Ajuste.Config.RotaryTimeSplit = buffer.ToShort(ref idx) * (0.1 / 10);
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
                this.IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
                // The raw ushort is cast straight to the enum, with no check, so a number that
                // matches no named member is stored as it is.
                Ajuste.Config.WheelType = (PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
                Ajuste.Config.AdditionalToothAngle = buffer.ToShort(ref idx) * (0.1 / 1);
                // (0.001 / 1) is 0.001: a raw 1200 becomes 1.2. Because ToShort is signed, a raw
                // value with the top bit set gives a negative result.
                Ajuste.Config.GapThreshold = buffer.ToShort(ref idx) * (0.001 / 1);
                Ajuste.Config.TeethOneAlignment = buffer.ToShort(ref idx) * (0.1 / 1);

                // This 48-byte table sits between the sync-wheel scalars and the edition-mode
                // flags. Its size has to stay 48 or every later field is read from the wrong
                // offset.
                this.WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));
                
                this.EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // A factor of 0.001 gives three decimal places: a raw 2500 becomes 2.5.
                Ajuste.Config.MaxPress = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepTPSRetard = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.TwoStepIgnDeg = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.TwoStepEnrich = buffer.ToShort(ref idx) * (0.1 / 1);

                this.LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
                // The number of values read equals the length of the FiringOrder array already
                // allocated in Ajuste.Config, so the byte layout depends on that array's size.
                // Each entry takes one ushort-sized field.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx);

                // The ETC and Borb/Pedal values after this 4-byte flag block are stored as raw
                // integers with no scale, unlike ETC_MaxTpsOpen.
                this.ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.ETC_MaxTpsOpen = buffer.ToShort(ref idx) * (0.1 / 1);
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

                // A 2-byte flag block, followed by idle settings that mix unscaled integers with
                // 0.1 and 0.001 scales.
                this.IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.FastInjDeltaMaxTps_0 = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.FastInjDeltaMaxTps_50 = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.FastInjColdPercent = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.StartUpIgnition = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.StartUpInjectionTpsMax = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.InjDeadTime_A = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.InjDeadTime_B = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);

                // AuxOutFlags is 8 bytes. AuxOutFlags2 and AuxOutFlags3 are decoded further down
                // as separate 8-byte blocks.
                this.AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The 0.1 scale keeps the sign of the short: a raw -50 becomes -5.0.
                Ajuste.Config.EletroHiTemp_1 = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.EletroLoTemp_1 = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.EletroFuelComp_1 = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.EletroHiTemp_2 = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.EletroLoTemp_2 = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.EletroFuelComp_2 = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.MapOutputHi = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.MapOutputLo = buffer.ToShort(ref idx) * (0.001);
                // These four fields each take a single byte through the indexer with idx++, so
                // together they take 4 bytes rather than the short-sized step of ToShort.
                Ajuste.Config.WheelBias = buffer[idx++];
                Ajuste.Config.WheelPeak = buffer[idx++];
                Ajuste.Config.CamBias = buffer[idx++];
                Ajuste.Config.CamPeak = buffer[idx++];
                Ajuste.Config.InjCylTrim_LoMap = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.InjCylTrim_HiMap = buffer.ToShort(ref idx) * (0.001);

                // Scaled values (0.1) and raw RPM integers are mixed from here on, so the factor
                // must be checked line by line when the layout is edited.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.AC_Enrich = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);

                Ajuste.Config.Boost_TpsOut_0 = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.Boost_TpsOut_100 = buffer.ToShort(ref idx) * (0.1 / 1);

                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);

                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.CutOff_Delay = buffer.ToShort(ref idx) * (0.1 / 1);

                Ajuste.Config.Nitro_TpsOut_0 = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.Nitro_TpsOut_100 = buffer.ToShort(ref idx) * (0.1 / 1);

                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro_TempMin = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);
                Ajuste.Config.Burnout_IgnDeg = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.Burnout_Enrich = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);

                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);
                Ajuste.Config.BOOST_IncreaseButtonValue = buffer.ToShort(ref idx) * (0.1);

                // This block's size comes from AlertasFlagsType.SIZE_BYTES instead of a literal,
                // so changing that constant moves every field that follows.
                this.AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));

                Ajuste.Config.IdlePositionReference = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.IdleLoadPosComp = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.IdleLoadRPMComp = buffer.ToShort(ref idx);
                Ajuste.Config.IdleLoadAdvanceComp = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);
                Ajuste.Config.IdleTargetAproachRate = buffer.ToShort(ref idx);
                Ajuste.Config.IdleRPMDeadBand = buffer.ToShort(ref idx);
                Ajuste.Config.IdleMaxDeltaTargetRpm = buffer.ToShort(ref idx);
                Ajuste.Config.IdleBoundaryCtrlRpm = buffer.ToShort(ref idx);
                Ajuste.Config.AuxOutIdleStartUp = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.AuxOutIdleTemp = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.AuxOutIdleRPM = buffer.ToShort(ref idx);
                Ajuste.Config.AuxOutIdleRPMRetry = buffer.ToShort(ref idx);
                Ajuste.Config.AuxOutIdleEnrich = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.IdleControlSpeed = buffer.ToShort(ref idx);
                Ajuste.Config.IdleEletro1LoadComp = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.IdleEletro2LoadComp = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.IgnSystemDelay = buffer.ToShort(ref idx) * (0.1);

                // Sized by WheelFlagsType.SIZE_BYTES for the same reason as the alert flags above.
                this.WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));

                Ajuste.Config.WheelFrontTeeths = buffer.ToShort(ref idx);
                Ajuste.Config.WheelFrontWidth = buffer.ToShort(ref idx);
                Ajuste.Config.WheelFrontHeight = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelFrontRim = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelFrontSlickHeight = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelRearTeeths = buffer.ToShort(ref idx);
                Ajuste.Config.WheelRearWidth = buffer.ToShort(ref idx);
                Ajuste.Config.WheelRearHeight = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelRearRim = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelRearSlickHeight = buffer.ToShort(ref idx) * (0.1);

                Ajuste.Config.DriveShaftTeeths = buffer.ToShort(ref idx);
                Ajuste.Config.Boost1BladeQtde = buffer.ToShort(ref idx);
                Ajuste.Config.Boost1RPMDivider = buffer.ToShort(ref idx);
                Ajuste.Config.Boost2BladeQtde = buffer.ToShort(ref idx);
                Ajuste.Config.Boost2RPMDivider = buffer.ToShort(ref idx);

                // 0.01 scale: a raw 410 becomes 4.1.
                Ajuste.Config.DriveShaftRatio = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.DriveShaftWheelWidth = buffer.ToShort(ref idx);
                Ajuste.Config.DriveShaftWheelHeight = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.DriveShaftWheelRim = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.DriveShaftWheelSlickHeight = buffer.ToShort(ref idx) * (0.1);

                Ajuste.Config.InputShaftTeeths = buffer.ToShort(ref idx);
                // The loop count is GearRPMDrop.Length, and each value is read as an unsigned
                // ushort and stored with no scale.
                for (int g = 0; g < Ajuste.Config.GearRPMDrop.Length; g++)
                    Ajuste.Config.GearRPMDrop[g] = buffer.ToUShort(ref idx);

                Ajuste.Config.GearChangeDelay = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.GearLaunchDelay = buffer.ToShort(ref idx) * (0.01);
                // One ushort per GearSpeedRatio entry, each scaled by 0.01: a raw 345 becomes
                // 3.45. Because the read is unsigned, a raw value above 32767 stays positive.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                {
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref idx) * (0.01);
                }
                Ajuste.Config.GearChangeRetardTPS = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.IgnMaxTiming = buffer.ToShort(ref idx) * (0.1 / 1);
                Ajuste.Config.IgnMinTiming = buffer.ToShort(ref idx) * (0.1 / 1);

                // A 20-byte ramp block, decoded by GearRamps_SetData.
                this.GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));

                Ajuste.Config.ThreeStepStartPress = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.ThreeStepCutRPM = buffer.ToShort(ref idx);
                // The raw short is widened to int with no scale, so a raw 6 is stored as 6.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.ThreeStepTPSRetard = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.ThreeStepIgnDeg = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.ThreeStepEnrich = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);

                // Unsigned reads scaled by 0.01, one per GearAnalogLevels entry.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = buffer.ToUShort(ref idx) * (0.01);

                // Two more single-byte fields, each moving idx by exactly one.
                Ajuste.Config.WheelPeakLo = buffer[idx++];
                Ajuste.Config.CamPeakLo = buffer[idx++];

                // Unlike GearRPMDrop, these per-gear RPMs are read with the signed ToShort, so raw
                // values above 32767 come out negative.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = buffer.ToShort(ref idx);

                Ajuste.Config.ShiftAlertOutFirstGearTime = buffer.ToShort(ref idx) * (0.01);

                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);

                Ajuste.Config.LambdaClosedLoop_Temp = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.LambdaClosedLoop_KP = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.LambdaClosedLoop_KI = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.LambdaClosedLoop_KD = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.LambdaClosedLoop_CutTarget = buffer.ToShort(ref idx) * (0.001 / 1);

                // Both bank flows are kept as raw numbers here. Their decimal scale is chosen from
                // AuxOutFlags2, which is decoded later in this block, so the division happens at
                // the end of the method.
                double fuelFlow_BankA = buffer.ToShort(ref idx);
                double fuelFlow_BankB = buffer.ToShort(ref idx);

                Ajuste.Config.LambdaClosedLoop_LoopTime = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_RpmInf = buffer.ToShort(ref idx);
                Ajuste.Config.LambdaClosedLoop_RpmSup = buffer.ToShort(ref idx);

                // Unlike the direct cast used for WheelType, the raw number goes through
                // TryParseEnum, with the current FuelType passed in alongside it.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref idx)).TryParseEnum(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = buffer.ToShort(ref idx);

                Ajuste.Config.LambdaClosedLoop_RangeDivider = buffer.ToShort(ref idx);

                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = buffer.ToShort(ref idx) * (0.001);

                // TwoStepSensor is decoded the same way as FuelType. TwoStepSensorValue right
                // after it is kept as an unscaled raw integer.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref idx)).TryParseEnum(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = buffer.ToShort(ref idx);

                this.ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.ProNitroTpsOffBelow = buffer.ToShort(ref idx) * (0.1);
                // Each stage delay is a signed short scaled by 0.01. The count comes from
                // ProNitroInjStagesDelay.Length, and the ignition stage delays that follow are
                // read with their own array's length.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = buffer.ToShort(ref idx) * (0.01);
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = buffer.ToShort(ref idx) * (0.01);

                Ajuste.Config.IdlePositionReferenceHot = buffer.ToShort(ref idx) * (0.1);

                // This 8-byte block supplies the Inj_BankA/B_FuelFlow_DecQtty flags that the end
                // of the method uses to scale the two fuel flows read earlier.
                this.AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                Ajuste.Config.GearRpmDropTimeout = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.TimeBasedOutput_Time = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.TimeBasedOutput_Pulse = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.TimeBasedOutput_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.TimeBasedOutput_TPS = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.TimeBasedOutput_DriveShaft = buffer.ToShort(ref idx);
                Ajuste.Config.TimeBasedOutput_Speed = buffer.ToShort(ref idx);
                Ajuste.Config.MapOutput_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.MapOutput_TPS = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.Nitro2StepPWM = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.Boost2StepPWM = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.GearChangeTpsEnrich = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.Nitro2StepEnrich = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.Nitro2StepRetard = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.NitroRpmMin = buffer.ToShort(ref idx);
                Ajuste.Config.NitroRpmMax = buffer.ToShort(ref idx);
                Ajuste.Config.NitroRetRampTime = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.GearChangeOut_Time = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.GearChangeOut_Pulse = buffer.ToShort(ref idx) * (0.01);

                // Each entry is scaled by 0.01: a raw 150 becomes 1.5.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = buffer.ToShort(ref idx) * (0.01);

                Ajuste.Config.CamSyncPosition = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelieRetardStageHeight = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelieRetardStageYawrate = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelieRetardStageRetard = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelieRetardStageRetRamp = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.WheelieCutStageHeight = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelieCutStageYawrate = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.WheelieCutStageDuration = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.NitroInjOffDelay = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.NitroInjOffRamp = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.NitroIgnOffDelay = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.NitroIgnOffRamp = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.IgnitionMaxCutLevel = buffer.ToShort(ref idx);
                Ajuste.Config.IgnitionMaxCutRange = buffer.ToShort(ref idx);
                Ajuste.Config.NitroInjStartDelay = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.NitroIgnStartDelay = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.CrankShaftRevLimiterRpmRange = buffer.ToShort(ref idx);
                Ajuste.Config.DriveShaftRevLimiterRpmRange = buffer.ToShort(ref idx);
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = buffer.ToShort(ref idx);
                Ajuste.Config.CrankShaftRevRetardRpmRange = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepLockTime = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.TwoStepLockRpmMin = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepMaxCutLevel = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepMaxCutRange = buffer.ToShort(ref idx);

                // A 4-byte flag block, followed by the Wstgt settings, where pressures and gains
                // use 0.001 and TPS values use 0.1.
                this.InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.GearChangeOut_PowerRed_Delay = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.GearChangeOut_PowerRed_Duration = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.GearChangeOut_PowerRed_Timing = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt_Target_Single = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_MinTPS_Value = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.Wstgt_MinMAP_Value = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_Progout_MinTPS = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.Wstgt_Progout_MaxTPS = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.Wstgt_Off_Delay = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.Wstgt_Target_Burnout = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_Target_TwoStep = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_Target_ThreeStep = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_Boostp_Increment = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt_P_Gain = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_I_Gain = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_D_Gain = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_Co2Bottle_Press = buffer.ToShort(ref idx) * (0.001);

                // A 4-byte Wstgt flag block, read between the Wstgt scalars and the maximum MAP
                // pressures.
                this.WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.Wstgt_Max_MapPress = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.GearCtrl_MinTps_Val = buffer.ToShort(ref idx) * (0.1);
                // Three arrays are read one after another, each sized by its own Length. Cut
                // duration and level stay as raw integers, while ignition is scaled by 0.1.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = buffer.ToShort(ref idx) * (0.1);
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = buffer.ToShort(ref idx);

                Ajuste.Config.GearDetect_Stgage_Gain = buffer.ToShort(ref idx);

                Ajuste.Config.GearDetect_Stgage_Lock_Time = buffer.ToShort(ref idx) * (0.01);
                Ajuste.Config.GearDetect_Stgage_Force_Forward = buffer.ToShort(ref idx) * (0.001);
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = buffer.ToShort(ref idx) * (0.001);

                // The third 8-byte auxiliary output flag block. The fields after it are the last
                // ones read from the buffer.
                this.AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                Ajuste.Config.TwoStep_Lauch_Delay = buffer.ToShort(ref idx);
                Ajuste.Config.TransbreakPulse_PWM = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.TransbreakPulse_FREQ = buffer.ToShort(ref idx);
                Ajuste.Config.ALERT_EGT_HI_VAL = buffer.ToShort(ref idx) * (0.1);
                Ajuste.Config.ALERT_EGT_LO_VAL = buffer.ToShort(ref idx) * (0.1);

                // Divisors start at 1, so any DecQtty value other than _1 or _2 leaves the raw
                // flow as read.
                double injBankADivisor = 1;
                double injBankBDivisor = 1;
                // _2 divides by 100 and _1 by 10. For a raw 2500, that gives 25 with _2, 250 with
                // _1, and 2500 otherwise.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == AuxOutFlags2_Inj_BankFuelFlowDecQttyEnum._2) injBankADivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == AuxOutFlags2_Inj_BankFuelFlowDecQttyEnum._1) injBankADivisor = 10;
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == AuxOutFlags2_Inj_BankFuelFlowDecQttyEnum._2) injBankBDivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == AuxOutFlags2_Inj_BankFuelFlowDecQttyEnum._1) injBankBDivisor = 10;

                // The division is done in double: a raw 1234 with divisor 100 stores 12.34.
                Ajuste.Config.InjBankA_TotalFlow = fuelFlow_BankA / injBankADivisor;
                Ajuste.Config.InjBankB_TotalFlow = fuelFlow_BankB / injBankBDivisor;
            }
            catch (Exception ex)
            {
                // The caught exception is passed on to the caller. Nothing here undoes the
                // assignments already made to Ajuste.Config.
                throw ex;
            }
        }
    }
}
