/*
 * Decodes one configuration block from a ByteArray into the settings on Ajuste.Config, reading
 * fields in a fixed order. A single running offset n walks the buffer from start to end. Scalar
 * fields are read one at a time. Fixed-size byte blocks are cut off and handed to the matching
 * *_SetData helpers, and Config arrays are filled with one read per existing element. Most raw
 * integers become decimal values by multiplying with 0.1, 0.01 or 0.001. The two injector bank
 * flow totals are held back until the end, because their divisor depends on flags decoded later in
 * the same buffer.
 */
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        /// <summary>
        /// The layout is purely positional: nothing in the buffer names a field, so the order and
        /// size of every read below must match whatever wrote the buffer. Moving, adding or
        /// removing one read shifts every field after it. The lengths of the Config arrays also
        /// decide how many values their loops consume, so resizing one of those arrays changes the
        /// layout as well.
        /// </summary>
        private void ConfigSetData(FTManager_Bll.Util.ByteArray buffer)
        {
            try
            {
                // n is the shared cursor into buffer. ToShort, ToUShort and SubArrayFromRefIdx all
                // take it by ref, and the indexer reads use n++, so each field starts where the
                // previous one ended.
                int n = 0;
                // The first 8 bytes are cut off as one block for the engine flags. The 192-byte
                // injection angle table that follows is taken the same way, by a fixed count
                // rather than a size stored in the buffer.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 8));

                // TABELAS DE BICOS //
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref n, 192));
                // Fixed-point decode: the raw integer is scaled by 0.01, so a stored 250 becomes
                // 2.5. The 192-byte block just before it must be consumed first, or this and every
                // later value would come from the wrong offset.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // RPM limits such as this one are stored unscaled and assigned exactly as read.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref n);

                // TABELAS DE IGNICAO //
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref n, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref n);
                // The raw unsigned value is cast straight to PredefRefSyncSensorEnum. A C# cast
                // does not check the value against the declared members, so a number with no named
                // member is still stored.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref n);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref n);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref n);
                // These tooth values carry one decimal, so a raw 75 gives 7.5. They sit between
                // the wheel type and the 48-byte gap table, which is read as a block afterwards.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // GapThreshold keeps three decimals, so a raw 1500 becomes 1.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref n, 48));

                // Two bytes of edit-mode flags separate the wheel gap table from the pressure and
                // RPM limits. The size is fixed here, not read from the buffer.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));
                // MaxPress keeps three decimals (raw 2500 gives 2.5), while MaxRPM right after it
                // is taken as read.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref n);

                // StartRPM and TwoStepCutRPM are whole numbers. The three two-step values after
                // them carry one decimal each, so a raw 120 for TwoStepEnrich gives 12.0.
                Ajuste.Config.StartRPM = buffer.ToShort(ref n);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref n);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The launch control flags occupy the next 2 bytes as a single block.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref n);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref n);

                // FiringOrder is filled in place with one ToUShort read per element it already
                // has. The bytes consumed here therefore follow the array's current length, not a
                // count stored in the buffer.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref n);

                // Four bytes of throttle flags come before ETC_MaxTpsOpen, which has one decimal,
                // so a raw 850 gives 85.0.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The first ETC gain set and ETC_Code are stored as read, in the order KP, KI, KD,
                // then code. The second gain set follows without a code field.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref n);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref n);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref n);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref n);

                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref n);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref n);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref n);

                // Borb1, Borb2 and the pedal each take four raw limits in the order A max, A min,
                // B max, B min. Swapping two reads here would swap the stored limits.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref n);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref n);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref n);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref n);

                Ajuste.Config.Borb2AMax = buffer.ToShort(ref n);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref n);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref n);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref n);

                Ajuste.Config.PedalAMax = buffer.ToShort(ref n);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref n);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref n);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref n);

                // The idle flags take 2 bytes. MaxStep and IdlePWMFrequency after them are raw
                // integers.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref n);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref n);

                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref n);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref n) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref n) * 0.1;

                // The fast injection values and FastInjColdPercent all carry one decimal.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // Injector dead times use three decimals, so a raw 1050 becomes 1.05.
                // GearChangeOutRPM after them is unscaled.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref n);

                // AuxOutFlags is the first of three 8-byte aux-out blocks. AuxOutFlags2 and
                // AuxOutFlags3 are read much later at their own positions.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 8));

                // Each Eletro group stores high temperature, low temperature and fuel compensation
                // in that order, each with one decimal.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // Both MapOutput limits keep three decimals.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // Bias and peak values are single bytes read through the indexer, so n++ moves the
                // cursor by one instead of by a full ToShort read. WheelPeakLo and CamPeakLo come
                // much later in the buffer.
                Ajuste.Config.WheelBias = buffer[n++];
                Ajuste.Config.WheelPeak = buffer[n++];
                Ajuste.Config.CamBias = buffer[n++];
                Ajuste.Config.CamPeak = buffer[n++];

                // The cylinder trim limits keep three decimals.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // The AC group mixes scaled and raw values: the TPS threshold and AC_Enrich have
                // one decimal, while both RPM thresholds and AC_Delay are whole numbers.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref n);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref n);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref n);

                // Both VTEC switching thresholds are stored as raw RPM values.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref n);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref n);

                // Both boost TPS points carry one decimal, while Boost_PWM is taken as read.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref n);

                // In this group only CutOff_Delay is scaled, with one decimal.
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref n);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref n);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // Nitro TPS points and the minimum temperature have one decimal, and Nitro_PWM is
                // raw.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref n);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The burnout RPM values are raw, while the ignition and enrichment values carry
                // one decimal.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref n);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref n);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref n);

                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref n);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The alert flag block size comes from AlertasFlagsType.SIZE_BYTES rather than a
                // literal, so the cursor moves by whatever that constant holds.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref n, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));

                // The idle values alternate between one-decimal and unscaled. IdleLoadRPMComp and
                // IdleTargetAproachRate are converted to double but not scaled, and the three idle
                // PID gains stay as raw integers.
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref n);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref n);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref n);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref n));

                // The dead band and RPM bounds are unscaled. The aux-out idle temperature,
                // start-up and enrichment values, and both Eletro load compensations, carry one
                // decimal.
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // IgnSystemDelay carries one decimal.
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The wheel flag block size again comes from a SIZE_BYTES constant, this time on
                // WheelFlagsType.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref n, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));

                // Front and rear wheel data follow one pattern: tooth count and width unscaled,
                // then height, rim and slick height with one decimal each. For example, a raw rim
                // value of 170 gives 17.0.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                // DriveShaftTeeths and the boost blade counts and RPM dividers are unscaled.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref n));

                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref n));

                // DriveShaftRatio keeps two decimals, so a raw 410 becomes 4.1. The drive shaft
                // wheel sizes then follow the same scaling pattern as the front and rear wheels.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref n));

                // GearRPMDrop consumes one ToUShort read per element it already holds, so its
                // length fixes how far n moves.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref n);
                // Both gear delays keep two decimals.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                // GearSpeedRatio is read with ToUShort and then scaled by 0.01, so a raw 285 gives
                // 2.85.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref n) * 0.01;

                // The gear change retard and both ignition timing limits carry one decimal.
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The gear ramps are taken as one 20-byte block.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref n, 20));

                // ThreeStepStartPress keeps three decimals, while ThreeStepCutRPM is converted to
                // double without scaling.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref n));
                // GearQtde is converted to int. It sits between the three-step fields, so it must
                // be read at exactly this position.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref n));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref n);
                // The three-step retard, timing and enrichment carry one decimal, and
                // TwoStepStartVelocity is raw.
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref n);

                // GearAnalogLevels uses ToUShort with two decimals, so a raw 330 gives 3.3.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref n)) * 0.01;

                // The low peak bytes pair with WheelPeak and CamPeak read earlier, again one byte
                // each.
                Ajuste.Config.WheelPeakLo = buffer[n++];
                Ajuste.Config.CamPeakLo = buffer[n++];

                // The per-gear shift alert output RPMs are unscaled, while
                // ShiftAlertOutFirstGearTime keeps two decimals.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref n));

                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref n);
                // The lambda closed-loop temperature and gains carry one decimal, and the cut
                // target keeps three.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                // Both bank flow totals are only held in locals here. Their decimal placement
                // depends on AuxOutFlags2, which is decoded further down, so they are written to
                // Config at the end of the method.
                double InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref n));
                double InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref n));
                // FuelType goes through TryParseEnum, with the current FuelType passed as the
                // second argument. WheelType instead uses a plain cast.
                Ajuste.Config.FuelType = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref n), Ajuste.Config.FuelType);

                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref n);

                // The per-gear shift alert RPMs are unscaled. The closed-loop TPS idle target
                // after them keeps three decimals.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // TwoStepSensor uses the same TryParseEnum pattern, with its current value passed
                // as the second argument. TwoStepSensorValue is stored unscaled.
                Ajuste.Config.TwoStepSensor = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref n), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref n));

                // The pro nitro flags occupy a 2-byte block.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;


                // Both pro nitro stage delay arrays use two decimals, so a raw 35 becomes 0.35.
                // Each array consumes one read per existing element.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // AuxOutFlags2 is decoded here. Its Inj_BankA/B_FuelFlow_DecQtty values choose the
                // divisors for the bank flows at the end of the method, so this block must be
                // decoded before that point.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref n, 8));

                // Time-based outputs keep two decimals for time and pulse and one for TPS. RPM,
                // drive shaft and speed values are unscaled.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The nitro and boost two-step PWM values carry one decimal.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The nitro RPM range is unscaled, while the ramp time and gear change out times
                // keep two decimals.
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                // CamSyncPosition carries one decimal.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // The wheelie stages use one decimal for height, yaw rate and retard, and two
                // decimals for ramp and duration.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                // The nitro off delays and ramps keep two decimals.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                // The cut level, cut range and rev limiter range values are stored unscaled.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref n));

                // The nitro start delays keep two decimals.
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref n));

                // TwoStepLockTime carries one decimal, and the other two-step lock and cut values
                // are unscaled.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref n));

                // The injector and lambda sensor flags take a 4-byte block.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));

                // The power reduction delay and duration keep two decimals, the timing has one
                // decimal, and the cut level is unscaled.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref n));

                // The Wstgt group uses three decimals for targets, pressures and gains, one
                // decimal for TPS values and two for the off delay. Wstgt_Output_Freq stays raw.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref n);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // Four bytes of Wstgt flags come before the two maximum pressure values, which
                // keep three decimals.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));

                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // GearCtrl_MinTps_Val carries one decimal. The three GearCtrl arrays that follow
                // each consume one read per element: durations and levels unscaled, ignition
                // values with one decimal.
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref n));

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref n));

                // The strain-gauge gear detection values use mixed scaling: gain unscaled, lock
                // time with two decimals, and both force values with three.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref n));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // AuxOutFlags3 is the third 8-byte aux-out block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref n, 8));

                // TwoStep_Lauch_Delay and TransbreakPulse_FREQ are unscaled, while the pulse PWM
                // and both EGT alert limits carry one decimal.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref n));

                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref n));

                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;

                // Two bytes are taken, their order is reversed, and the result is wrapped in a
                // BitArray. BitArray numbers bits from the lowest bit of its first byte, so stage
                // i reads bit i mod 8 of the second original byte for i below 8, and of the first
                // original byte from 8 up. For example, bytes 0x00,0x05 enable stages 0 and 2. Get
                // throws for an index of 16 or more, so ProNitro_Stages_EN must stay within 16
                // entries.
                BitArray stageBits = new BitArray(buffer.SubArrayFromRefIdx(ref n, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = stageBits.Get(i);

                // Accelerometer_Gain keeps two decimals. The generic PWM MAP minimum and the fast
                // Wstgt targets keep three decimals, with one read per gear entry.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;

                // Both divisors start at 1, so a DecQtty value other than 1 or 2 leaves the raw
                // flow unchanged.
                double div_bankA = 1;
                double div_bankB = 1;
                
                // DecQtty works as a decimal count: 2 divides by 100 and 1 divides by 10. For
                // example, a raw bank A total of 4520 becomes 45.2 with 2, 452.0 with 1, and stays
                // 4520 otherwise.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    div_bankA = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    div_bankA = 10;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    div_bankB = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    div_bankB = 10;

                // The bank totals are stored only now, with both flag-dependent divisors known.
                // Each divisor is 1, 10 or 100, so the division never has a zero denominator.
                Ajuste.Config.InjBankA_TotalFlow = InjBankA_TotalFlow / div_bankA;
                Ajuste.Config.InjBankB_TotalFlow = InjBankB_TotalFlow / div_bankB;

            }
            catch (Exception ex)
            {
                // Any exception raised by a read or a setter passes to the caller. Config fields
                // assigned before the failure keep their new values, since nothing is rolled back.
                throw ex;
            }
        }
    }
}
