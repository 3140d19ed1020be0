/*
 * Unpacks one configuration block, held in a ByteArray, into the fields of Ajuste.Config.
 * ConfigSetData walks the buffer once with a single running offset. The ToShort, ToUShort and
 * SubArrayFromRefIdx helpers each take that offset by ref and move it past the bytes they consume.
 * Fixed-size slices of flags, tables and sub-structures go to the matching *_SetData helpers of
 * Converter_173, while most scalar fields arrive as 16-bit integers that are scaled by 0.1, 0.01
 * or 0.001 into doubles. No field has a stored offset: the order of the reads is itself the
 * layout, so every read must stay in sequence.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_173 : IConverter {
        /// <summary>
        /// The offset of any value is the total size of all reads before it. Inserting, removing or
        /// reordering a read, or changing a slice size or array length, shifts every later field
        /// and misreads the rest of the block without raising an error. The buffer must therefore
        /// be laid out in exactly this order, starting at its first byte.
        /// </summary>
        private void ConfigSetData(ByteArray buffer) {
            try {
                // This is the running read position shared by every call below. Each helper
                // receives it by ref and leaves it just past what it consumed, so after the final
                // read it equals the number of bytes used.
                int index = 0;

                // Slices have fixed lengths: 8 bytes of engine flags, then 192 bytes for the
                // injection angle table, so the next scalar starts 200 bytes in. Each slice is
                // handed over whole, and its internal layout is the concern of the called helper.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref index, 192));

                // Raw integers carry implied decimals, and the factor must match whatever wrote
                // the block. With 0.01, a raw 150 becomes 1.5; with 0.1, a raw 1234 becomes 123.4;
                // with 0.001, a raw 1013 becomes 1.013. Because 0.1 and 0.01 have no exact binary
                // form, results can carry tiny errors, such as 0.30000000000000004 for a raw 3
                // times 0.1.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // A field assigned without a factor keeps the raw integer exactly as read, with no
                // scaling or range check.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref index);

                // The 64-byte ignition angle table sits between the two groups of scalars, so its
                // size fixes where the cylinder and wheel fields begin.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref index, 64));

                Ajuste.Config.NoCilindros = buffer.ToShort(ref index);
                // This field uses ToUShort where most of its neighbours use ToShort. The cast to
                // the enum accepts any number, including one that names no member, so nothing here
                // rejects an unknown wheel type.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum) buffer.ToUShort(ref index);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref index);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref index);
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // A 0.001 factor gives three implied decimals: a raw 250 becomes 0.25.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // A 48-byte wheel gap table follows, then a 2-byte block of edition-mode flags.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref index, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                // Pressure values in this block use the 0.001 factor: a raw 2500 is stored as 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref index);
                Ajuste.Config.StartRPM = buffer.ToShort(ref index);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref index);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Launch control flags take 2 bytes between the two-step scalars and the bank
                // output numbers.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref index);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref index);

                // The number of entries read equals the current length of FiringOrder, at 2 bytes
                // each. The array's size is therefore part of the layout, and resizing it moves
                // every later field. The same holds for every loop below that is driven by an
                // array's Length.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref index);

                // A 4-byte throttle flag block comes next. It is followed by a scaled opening
                // limit and two sets of three unscaled gains, with a code value between the sets.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref index);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref index);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref index);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref index);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref index);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref index);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref index);

                // Twelve consecutive raw integers hold sensor limits, each as a Max followed by a
                // Min. Nothing here checks that a Max exceeds its Min, so swapping a pair in the
                // layout would go unnoticed.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref index);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref index);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref index);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref index);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref index);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref index);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref index);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref index);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref index);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref index);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref index);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref index);

                // Idle flags take 2 bytes ahead of the idle scalars.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                Ajuste.Config.MaxStep = buffer.ToShort(ref index);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref index);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref index);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref index) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref index) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Both dead times use the 0.001 factor: a raw 1200 becomes 1.2.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref index);
                // AuxOutFlags takes an 8-byte slice in the middle of the scalar run. Its
                // companions AuxOutFlags2, 3 and 4, read later, are also 8 bytes each.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Four single-byte fields follow. Each is read with the indexer and moves the
                // offset by exactly one byte rather than two, so they occupy 4 bytes in total.
                Ajuste.Config.WheelBias = buffer[index++];
                Ajuste.Config.WheelPeak = buffer[index++];
                Ajuste.Config.CamBias = buffer[index++];
                Ajuste.Config.CamPeak = buffer[index++];
                // The two cylinder trim limits are scaled by 0.001, the same as the pressure
                // fields.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Não apagar.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The two RPM limits here are stored unscaled.
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref index);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref index);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref index);

                // Não apagar.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref index);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref index);

                // The TPS values at 0 and 100 are tenths: a raw 455 becomes 45.5.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.Boost_PWM = buffer.ToShort(ref index);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref index);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref index);
                // This delay is in tenths while the RPM fields around it are raw.
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref index);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref index);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref index);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref index);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref index);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // This slice size comes from AlertasFlagsType.SIZE_BYTES rather than a literal.
                // Changing that constant changes this layout and moves every later field.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref index, AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Some fields are converted to double with no factor and keep whole units; a raw
                // 800 stays 800.0.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The idle PID gains are raw integers assigned directly, unlike the lambda gains
                // further down, which are scaled by 0.1.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref index);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref index);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref index);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref index));

                // Não apagar.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The wheel flag slice is sized by WheelFlagsType.SIZE_BYTES, with the same effect
                // on the layout as the alert flags.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref index, WheelFlagsType.SIZE_BYTES));
                // Tooth counts and widths keep whole units, while heights, rims and slick heights
                // are tenths.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref index));
                // The drive shaft ratio uses 0.01: a raw 355 becomes 3.55.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref index));

                // GearRPMDrop entries come from ToUShort and are not scaled. Each entry consumes 2
                // bytes.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref index);

                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // GearSpeedRatio entries also come from ToUShort but are scaled by 0.01, so a raw
                // 120 becomes 1.2. The entry count follows the array's Length.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref index) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Gear ramps occupy a fixed 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref index, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref index));
                // GearQtde is stored as an int. It does not change how many entries the gear
                // arrays consume; those counts come from each array's Length.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref index));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref index);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref index);

                // Analog gear levels use ToUShort times 0.01: a raw 250 becomes 2.5.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref index)) * 0.01;

                // Two more single-byte fields follow, each advancing the offset by one.
                Ajuste.Config.WheelPeakLo = buffer[index++];
                Ajuste.Config.CamPeakLo = buffer[index++];

                // Each shift-alert RPM takes 2 bytes and stays unscaled.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref index);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The lambda PID gains are tenths, so a raw 15 becomes 1.5.
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The two bank fuel totals are read here but not stored yet. Their divisor depends
                // on AuxOutFlags2, which is decoded further on, so the raw numbers wait in these
                // locals until the end of the method.
                double injBankA_TotalFlow, injBankB_TotalFlow;

                injBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref index));
                injBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref index));
                // FuelType is decoded through TryParseEnum after the short is widened to int. The
                // property's current value is passed as the second argument.
                Ajuste.Config.FuelType = ((int) buffer.ToShort(ref index)).TryParseEnum(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref index);

                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // TwoStepSensor is decoded the same way, with its current value passed alongside
                // the raw int.
                Ajuste.Config.TwoStepSensor = ((int) buffer.ToShort(ref index)).TryParseEnum(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref index));
                // ProNitro flags take a 2-byte slice.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Two delay arrays follow, one after the other. Each consumes 2 bytes per element
                // and is scaled by 0.01.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // AuxOutFlags2 is decoded from its 8-byte slice here. It supplies the decimal
                // counts used at the end of the method to scale the bank fuel totals, so this read
                // must stay ahead of that calculation.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                // Times in this run use the 0.01 factor: a raw 150 becomes 1.5.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // The return-delay array is read in the same way as the other ProNitro delay
                // arrays.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // Wheelie stage heights, yaw rates and retards are tenths, while the ramps and
                // durations are hundredths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Cut levels and ranges keep whole units.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref index));
                // The lock time is in tenths, while the RPM and cut fields next to it are
                // unscaled.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref index));
                // A 4-byte flag block for injection and lambda sensors comes next.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref index));
                // The wastegate targets and pressures use 0.001, the TPS limits use 0.1, and the
                // delay uses 0.01. The output frequency is assigned as a raw integer.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref index);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Wastegate flags take 4 bytes ahead of the two maximum MAP pressures.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Three per-gear arrays are read back to back, all of one array before the next.
                // Each consumes 2 bytes per element, and only the ignition array is scaled, by
                // 0.1.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // AuxOutFlags3 takes 8 bytes.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Two bytes become 16 enable bits. Reversing the bytes puts the second byte first,
                // and BitArray numbers bits from the least significant bit of its first byte. So
                // bit i is bit i of a 16-bit word whose high byte is the first buffer byte. For
                // example, bytes 0x01, 0x02 set bits 1 and 8.
                var proNitroEN_OLD = new BitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray().Reverse().ToArray());

                // The slice is always 2 bytes, whatever the array's length. Since the BitArray
                // holds 16 bits, ProNitro_Stages_EN must have at most 16 entries, or Get throws
                // ArgumentOutOfRangeException. Bits beyond the array's length are ignored.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = proNitroEN_OLD.Get(i);

                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Each per-gear fast target takes 2 bytes at the 0.001 factor.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Accel_Filter_Level is decoded through TryParseEnum with its current value passed
                // along, like FuelType.
                Ajuste.Config.Accel_Filter_Level = ((int) buffer.ToShort(ref index)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref index));

                // The same two-byte, reversed-order bit unpacking fills Adjust_Changer_EN, with
                // the same 16-entry ceiling.
                var changer_EN = new BitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray().Reverse().ToArray());

                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = changer_EN.Get(i);

                // Four per-gear arrays follow in fixed order: duration, ignition (in tenths), cut
                // and detect delay.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // The pit limit speed and cut values are whole units, and the throttle maximum is
                // in tenths.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref index));
                // The Q factor uses 0.01, so a raw 71 becomes 0.71.
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref index);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // AuxOutFlags4 takes 8 bytes.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // Traction control flags take 8 bytes, followed by their scalars.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref index));

                // This loop counts with the constant Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH
                // rather than the array's Length, so the bytes consumed follow the constant at 2
                // per level. The array must hold at least that many elements, or the assignment
                // throws IndexOutOfRangeException.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Each generic output gets its own 2-byte slice and is passed the object already
                // in Config for the helper to fill. Outputs 1 to 8 take 16 bytes, in that order.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref index, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref index, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref index, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref index, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref index, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref index, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref index, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref index, 2));

                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The traction PID gains for cut, retard and throttle use 0.001, so a raw 500
                // becomes 0.5.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // The safe mixture is in tenths, while the flow constants after it are unscaled.
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref index));
                // Eight mechanical fuel stages of 22 bytes each take 176 bytes in all. Each is
                // filled into the object already held in Config.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref index, 22));
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref index) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref index) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref index) * 0.01);
                // The second nitro block mirrors the field order and factors of the first nitro
                // settings.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref index);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Four VVTI blocks of 16 bytes each come in the order Intake_1, Exaust_1,
                // Intake_2, Exaust_2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref index, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref index, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref index, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref index, 16));
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref index));
                // The cam sync teeth table takes 32 bytes, and its tolerance after it is in
                // tenths.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref index, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Four cam sensor blocks of 40 bytes each, 160 bytes in total, follow the same
                // order as the VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref index, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref index, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref index, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref index, 40));

                // Both divisors start at 1, so a decimal count of 0, or any value other than 1 or
                // 2, leaves the raw total unscaled.
                double multiplicadorFuelTotalizerBankA = 1, multiplicadorFuelTotalizerBankB = 1;

                // The decimal count chooses the divisor: 2 gives 100 and 1 gives 10. For example,
                // a raw 12345 becomes 123.45 with a count of 2 and 1234.5 with a count of 1.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) multiplicadorFuelTotalizerBankA = 100.00;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) multiplicadorFuelTotalizerBankA = 10.00;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) multiplicadorFuelTotalizerBankB = 100.00;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) multiplicadorFuelTotalizerBankB = 10.00;

                // The totals are assigned last because they need both the raw values read earlier
                // and the counts decoded from AuxOutFlags2.
                Ajuste.Config.InjBankA_TotalFlow = injBankA_TotalFlow / multiplicadorFuelTotalizerBankA;
                Ajuste.Config.InjBankB_TotalFlow = injBankB_TotalFlow / multiplicadorFuelTotalizerBankB;
            } catch (Exception x) {
                // Any exception from a read reaches the caller. Ajuste.Config keeps every value
                // assigned before the failure, so a short or malformed buffer can leave the
                // configuration partly updated.
                throw x;
            }
        }
    }
}
