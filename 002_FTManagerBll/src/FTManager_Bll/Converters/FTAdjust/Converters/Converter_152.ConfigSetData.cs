/*
 * Decodes one flat configuration byte block into the settings held on Ajuste.Config, walking the
 * buffer with a single cursor, bufferIdx, that every read takes by ref and moves forward. Plain
 * values are 16-bit integers that are either stored as they are or multiplied by a fixed factor of
 * 0.1, 0.01 or 0.001 to recover decimals. Flag groups and tables are cut out as fixed-size
 * sub-arrays and passed to the matching *_SetData helpers. Two enable lists are unpacked from
 * two-byte bit fields. The order of the reads is the block's layout, so each field's position
 * depends on the size of everything read before it, including the lengths of the Config arrays
 * that drive the loops. The two injector bank flows are read partway through but scaled only at
 * the end, after AuxOutFlags2 has supplied their decimal counts.
 */
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_152 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place from buffer and returns nothing. No field is staged and
        /// nothing is rolled back, so if a read throws partway through, every setting assigned
        /// before that point keeps its new value and the rest keep their old ones.
        /// </summary>
        private void ConfigSetData(Util.ByteArray buffer)
        {
            // The cursor starts at zero, so buffer must begin exactly at the first engine flag
            // byte. All later reads take this same variable by ref, which is what chains them into
            // one sequential layout.
            int bufferIdx = 0;

            try
            {
                // Every SubArrayFromRefIdx call hands a fixed-length slice to a helper and moves
                // the cursor past that slice. The byte counts passed here must match what each
                // helper expects, or every field after it lands at the wrong offset.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                // The injection angle table takes a fixed 192-byte slice. Changing this count
                // moves all the fields that follow.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 192));
                // A raw 16-bit integer is scaled to hundredths. For example, a raw value of 150
                // gives 1.50.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // RPM-type values such as this one are stored as raw integers with no scaling.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref bufferIdx);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref bufferIdx);
                // The direct enum cast accepts any value that ToUShort returns, including numbers
                // that match no declared member, because a C# enum cast does not validate. Later
                // enum fields go through TryParseEnum instead.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref bufferIdx);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref bufferIdx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref bufferIdx);
                // The angle is kept in tenths. A raw 35 becomes 3.5, while GapThreshold on the
                // next line uses thousandths, so a raw 500 there becomes 0.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // The wheel gap table is a 48-byte slice, and EditionModeFlags follows it with 2
                // bytes.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                // Pressure is in thousandths. A raw 2500 gives 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref bufferIdx);
                // The three two-step values use tenths. A raw value of -50 gives -5.0, because
                // ToShort reads a signed number.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // Launch-control flags occupy a 2-byte slice that sits between the two-step values
                // and the bank output counts.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref bufferIdx);
                // How many values this loop consumes depends on FiringOrder.Length, not on the
                // buffer. The array must already exist with the length the block was written with,
                // or every later field shifts. The entries are read as unsigned.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref bufferIdx);

                // The electronic throttle flags occupy 4 bytes. The ETC gains and sensor limits
                // that follow are all stored raw, with no scale factor.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref bufferIdx);
                // The idle flags occupy 2 bytes. After them, MaxStep, the PWM frequency and the
                // reaction level are stored raw.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref bufferIdx) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref bufferIdx) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // Injector dead times are in thousandths. A raw 1050 gives 1.05.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref bufferIdx);
                // The first 8-byte auxiliary output flag block. Three more blocks of 8 bytes each
                // follow later as AuxOutFlags2, AuxOutFlags3 and AuxOutFlags4.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // MAP output limits are in thousandths, the same scale used for the other pressure
                // values in this block.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // These four fields are single bytes read by indexer. Each read advances the
                // cursor by exactly one, unlike the ToShort reads around them.
                Ajuste.Config.WheelBias = buffer[bufferIdx++];
                Ajuste.Config.WheelPeak = buffer[bufferIdx++];
                Ajuste.Config.CamBias = buffer[bufferIdx++];
                Ajuste.Config.CamPeak = buffer[bufferIdx++];
                // Per-cylinder trim MAP bounds use thousandths. The A/C fields that follow mix
                // tenths for TPS and enrichment with raw RPM and delay.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref bufferIdx);
                // Boost TPS limits are in tenths and Boost_PWM is raw. The same pattern repeats
                // for the nitro fields a few lines below.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref bufferIdx);
                // The cut-off delay is in tenths. A raw 15 gives 1.5.
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // The alert flag size comes from AlertasFlagsType.SIZE_BYTES rather than a
                // literal. Changing that constant changes the offset of every field read after it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // Among the auxiliary-output idle values, StartUp, Temp and Enrich are in tenths,
                // while RPM and RPMRetry are raw.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // The wheel flag size also comes from a type constant, WheelFlagsType.SIZE_BYTES.
                // The tyre and shaft dimensions that follow are raw for tooth counts and widths
                // and in tenths for heights and rims.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The blade counts and RPM dividers for both boost channels are stored unscaled.
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The drive shaft ratio is in hundredths. A raw 410 gives 4.10.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // GearRPMDrop is read with ToUShort, and the number of values consumed equals the
                // array's current length.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref bufferIdx);

                // Gear change and launch delays are in hundredths. A raw 25 gives 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // Speed ratios are read unsigned and scaled to hundredths. A raw 350 gives 3.50,
                // and the loop length again comes from the Config array.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref bufferIdx) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // The gear ramp data is a fixed 20-byte slice passed to GearRamps_SetData.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The gear count is stored as an Int32 rather than a double, converted from the
                // raw short without scaling.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref bufferIdx);
                // Analog gear levels are read unsigned and kept in hundredths. A raw 250 gives
                // 2.50 for that gear's level.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref bufferIdx)) * 0.01;

                // Two more single-byte fields. Each advances the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[bufferIdx++];
                Ajuste.Config.CamPeakLo = buffer[bufferIdx++];
                // The per-gear shift alert output RPMs are raw. The array length decides how many
                // values are read before ShiftAlertOutFirstGearTime.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                {
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                }
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // Both bank flow totals are held in locals instead of being stored right away.
                // Their scale depends on decimal counts in AuxOutFlags2, which is only decoded
                // further down, so they are divided and assigned at the very end.
                double injBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                double injBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The raw short goes through TryParseEnum together with the current FuelType as
                // its second argument. This is unlike the bare cast used for WheelType.
                Ajuste.Config.FuelType = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref bufferIdx), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref bufferIdx);
                // The per-gear shift alert RPMs are raw, with one value per element of
                // ShiftAlertRpmGear.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                {
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                }
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // The two-step sensor type is handled like FuelType, with the existing
                // TwoStepSensor passed as the second argument to TryParseEnum.
                Ajuste.Config.TwoStepSensor = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref bufferIdx), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The pro nitro flags occupy 2 bytes. The TPS on and off thresholds that follow
                // are in tenths.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // All injection stage delays are read first, then all ignition stage delays, as
                // two separate runs in hundredths. The values are not interleaved per stage.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                {
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                }
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                {
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                }
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // The second auxiliary output flag block. It has to be decoded before the
                // bank-flow switches at the end, because they read Inj_BankA_FuelFlow_DecQtty and
                // Inj_BankB_FuelFlow_DecQtty from it.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // Time-based output time and pulse are in hundredths, TPS is in tenths, and RPM,
                // drive shaft and speed are raw.
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // Nitro and boost two-step PWM, the gear change TPS enrichment and the nitro
                // two-step enrichment and retard are all in tenths.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The nitro retard ramp and the gear change output time and pulse are in
                // hundredths. A raw 120 gives 1.20.
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // The return delays, one per element of ProNitroReturnDelay, are in hundredths.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                {
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                }
                // Cam sync position and the wheelie heights, yaw rates and retard are in tenths.
                // The ramp and duration values are in hundredths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // The nitro off and start delays and ramps are in hundredths. The ignition cut
                // level and range between them are raw.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // The limiter ranges are raw. The two-step lock time is in tenths, and the lock
                // RPM and cut values are raw.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The injector and lambda sensor flags occupy 4 bytes.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 4));
                // The power reduction delay and duration are in hundredths, the timing is in
                // tenths and the cut level is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The wastegate targets and pressures are in thousandths, the TPS values in
                // tenths, the off delay in hundredths and the output frequency raw. A raw 1500
                // target gives 1.5.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref bufferIdx);
                // The wastegate PID gains are in thousandths, unlike the raw integer gains of the
                // ETC and idle PIDs.
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // The wastegate flags occupy 4 bytes and are followed by the two maximum MAP
                // pressures in thousandths.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // The three gear-control arrays are read back to back: every cut duration, then
                // every ignition value in tenths, then every cut level. Each run's length is its
                // own array's Length.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                }
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                }
                // The gear detection gain is raw, the lock time is in hundredths and both force
                // thresholds are in thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // The third auxiliary output flag block, which like the others is 8 bytes.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The EGT alert limits are in tenths. A raw 8500 gives 850.0.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // Two bytes are reversed before building the BitArray. BitArray numbers bits from
                // the least significant bit of its first byte, so after the reversal bits 0 to 7
                // come from the second stored byte and bits 8 to 15 from the first. For example,
                // stored bytes of 1 then 2 set stages 1 and 8.
                System.Collections.BitArray arrayBits = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref bufferIdx, 2).ToArray().Reverse().ToArray());
                // Only 16 bits exist, so ProNitro_Stages_EN must have no more than 16 elements.
                // Otherwise BitArray.Get throws ArgumentOutOfRangeException.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                {
                    Ajuste.Config.ProNitro_Stages_EN[i] = arrayBits.Get(i);
                }
                // The accelerometer gain is in hundredths. The minimum MAP and the fast wastegate
                // targets that follow are in thousandths.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                {
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                }
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // The accelerometer filter level is another TryParseEnum read, with the current
                // value passed alongside the raw short.
                Ajuste.Config.Accel_Filter_Level = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.AccelFilterEnum>(buffer.ToShort(ref bufferIdx), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The adjust-changer enable bits use the same reversed two-byte layout as the pro
                // nitro stages, with the same 16-element limit on Adjust_Changer_EN.
                System.Collections.BitArray arrayBits2 = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref bufferIdx, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                {
                    Ajuste.Config.Adjust_Changer_EN[i] = arrayBits2.Get(i);
                }
                // The gear-change power reduction data is read as separate runs for duration
                // (raw), ignition (tenths), cut (raw) and detection delay (raw). Each run's length
                // is its own array's Length.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                {
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                }
                // The pit limit speed and cut are raw and the ETC maximum is in tenths. The MAP
                // filter sample count and cutoff are raw, and the Q factor is in hundredths.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // The transbrake timeout and safety PWM are in tenths and the attempt count is
                // raw. Eletro1 frequency is stored raw as an integer.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref bufferIdx);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // The fourth auxiliary output flag block, which is 8 bytes.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // The traction control flags take an 8-byte slice. The RPM, speed and table-count
                // settings after them are raw, and the slip and lock times are in tenths.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // Unlike the other loops, this bound is the constant
                // TRACTIONCTRL_ANALOG_LEVELS_LENGTH and not the array's Length.
                // TractionCtrl_Analog_Levels must therefore hold at least that many elements, and
                // exactly that many values are read in thousandths.
                for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                {
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                }
                // The reaction level and maximum cut are raw. The maximum retard and the ETC
                // limits are in tenths.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // Each generic output receives its own 2-byte slice, decoded by the shared
                // GenericOutput_SetData helper into the object passed in. Outputs 1 to 8 are read
                // in order, 16 bytes in all.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // All nine traction control PID gains, for cut, retard and ETC, are in
                // thousandths. The PID loop time is raw.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // The three-step lock time and two-step retard limit are in tenths. The other
                // values in this group are raw.
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // This is the last value read from the buffer, in thousandths. Everything after it
                // works only on values already decoded.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // Both divisors default to 1. Any decimal count other than 1 or 2 leaves a bank
                // flow unscaled.
                double injBankADivisor = 1, injBankBDivisor = 1;
                // The decimal count from AuxOutFlags2 picks the bank A divisor. Because of this,
                // AuxOutFlags2_SetData must already have run.
                switch (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty)
                {
                    // Two decimals divide by 100. A raw 3456 becomes 34.56.
                    case 2:
                        injBankADivisor = 100;
                        break;
                    // One decimal divides by 10. A raw 3456 becomes 345.6.
                    case 1:
                        injBankADivisor = 10;
                        break;
                    // Zero or any unlisted count keeps the divisor at 1, so a raw 3456 stays 3456.
                    default:
                        break;
                }
                // Bank B is scaled by its own decimal count using the same mapping, so the two
                // banks can carry different precision.
                switch (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty)
                {
                    case 2:
                        injBankBDivisor = 100;
                        break;
                    case 1:
                        injBankBDivisor = 10;
                        break;
                    default:
                        break;
                }
                // Each total flow is assigned only here, after the raw local has been divided by
                // its bank's divisor.
                Ajuste.Config.InjBankA_TotalFlow = (injBankA_TotalFlow / injBankADivisor);
                Ajuste.Config.InjBankB_TotalFlow = (injBankB_TotalFlow / injBankBDivisor);
            }
            catch(Exception ex)
            {
                // Any failure during decoding propagates to the caller as the same exception
                // object. Fields already written keep their new values.
                throw ex;
            }
        }

    }
}
