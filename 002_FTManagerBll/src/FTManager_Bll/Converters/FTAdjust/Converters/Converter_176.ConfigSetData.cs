/*
 * Decodes a serialized configuration block, with no header, into the fields of Ajuste.Config. A
 * single running index walks the buffer from its first byte. Every scalar read and every
 * SubArrayFromRefIdx call advances that index, so the order of the statements is the byte layout,
 * and moving, adding or dropping one line shifts every field after it. Raw integers become working
 * values through fixed scale factors of 0.1, 0.01 or 0.001, while flag groups and repeated
 * sub-structures go to helper *_SetData methods as fixed-length slices. Injector bank total flow
 * is read early but stored last, because its divisor depends on flags that are decoded later in
 * the same buffer.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {
        /// <summary>
        /// Funcao com a finalidade de aceitar o vetor somente da configuracao
        /// </summary>
        /// <param name="buffer">Configuracao (sem cabeçalho) serializada. Deve começar com o primeiro byte da configuracao</param>
        private void ConfigSetData(ByteArray buffer)
        {
            // Any exception from a read, a cast or a helper reaches the catch below and goes back
            // to the caller. Fields assigned before the failure keep their new values, so a short
            // or malformed buffer can leave Ajuste.Config partly updated.
            try
            {
                #region Confirmed

                // Shared cursor for the whole method. Each ToShort, ToUShort, indexer read and
                // SubArrayFromRefIdx call moves it forward, so it points at the next unread byte.
                // It must start at 0, because the buffer begins with the first configuration byte,
                // and no statement may move it back.
                int index = 0;

                // SubArrayFromRefIdx slices the next 8 bytes and moves index past them in one
                // call, so EngineFlags_SetData sees only its own block and never touches the
                // shared cursor.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                // The injection angle table has a fixed 192-byte block. If the table's serialized
                // size changes, this literal must change with it, or every later field is read
                // from the wrong offset.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref index, 192));
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Unscaled integer fields are stored as read. ToShort is signed, so a 16-bit wire
                // value above 32767 arrives here as a negative number.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref index);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref index, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref index);
                // The raw unsigned number is cast directly to the enum. A C# enum cast does not
                // check that the value names a member, so an unknown number is stored as it is.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref index);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref index);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref index);
                // Tenths: a raw 35 becomes 3.5. Signed input allows negative results, so a raw -35
                // becomes -3.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Thousandths: a raw 1500 becomes 1.5. Each factor must match the one the encoder
                // used for the same field, or the value is off by a power of ten.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // A 48-byte wheel gap table, followed by a 2-byte block for the edition-mode
                // flags. Each helper receives only its own slice.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref index, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref index);
                Ajuste.Config.StartRPM = buffer.ToShort(ref index);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref index);
                // The two-step group alternates tenths-scaled values with an unscaled RPM, so each
                // line's factor is specific to its field and cannot be copied from its neighbour.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // A 2-byte flag block sits between the two-step scalars and the bank output
                // counts. Its position in the sequence is part of the layout.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref index);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref index);
                // One unsigned value is read for each FiringOrder element. The runtime length of
                // that array, not a constant here, decides how many bytes are consumed, so
                // resizing the array shifts every later field.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref index);
                // A 4-byte flag block comes before the throttle scalars. Its size differs from the
                // 2-byte flag groups around it, and the literal must match what
                // ThrottleEtcFlags_SetData expects to parse.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The PID-style gains from here on are stored as raw signed integers with no
                // scaling, unlike the 0.001-scaled gains read later in the buffer.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref index);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref index);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref index);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref index);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref index);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref index);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref index);
                // Eight consecutive max/min pairs are read as plain signed integers. Swapping any
                // two lines swaps their values silently, because nothing checks the pairs.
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
                // A 2-byte idle flag block opens the idle scalar group.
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
                // Dead times are thousandths: a raw 850 becomes 0.85.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref index);
                // An 8-byte output flag block. AuxOutFlags2, AuxOutFlags3 and AuxOutFlags4 later
                // in the buffer have the same size but their own helpers.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Four single-byte fields are read through the indexer with a post-increment, so
                // each takes one byte rather than the width of a ToShort read.
                Ajuste.Config.WheelBias = buffer[index++];
                Ajuste.Config.WheelPeak = buffer[index++];
                Ajuste.Config.CamBias = buffer[index++];
                Ajuste.Config.CamPeak = buffer[index++];
                // Thousandths again: a raw 1200 becomes 1.2.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The two RPM bounds of this group are stored unscaled, while the TPS threshold
                // before them and the enrichment after them are tenths.
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref index);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref index);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref index);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref index);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref index);
                // Paired 0 and 100 values in tenths, then an unscaled PWM integer. The nitro group
                // below follows the same pattern.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref index);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref index);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref index);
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
                // The block length comes from AlertasFlagsType.SIZE_BYTES, so the alert flag type
                // and this layout stay in step through that constant rather than a literal.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref index, AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Some idle fields are converted to double with no factor. The raw integer is
                // already the final value, so a raw 150 stays 150.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref index);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref index);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref index);
                // Four unscaled idle values in a row. Only the surrounding lines carry the 0.1
                // factor.
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The wheel flag block size comes from WheelFlagsType.SIZE_BYTES, as with the
                // alert flags.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref index, WheelFlagsType.SIZE_BYTES));
                // Tooth counts and widths are whole numbers stored as doubles. Heights, rims and
                // slick heights are tenths: a raw 265 gives 26.5.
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
                // Hundredths: a raw 341 gives 3.41.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref index));
                // Unsigned, unscaled, and sized by the GearRPMDrop array's length.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref index);
                // Hundredths: a raw 15 gives 0.15.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Unsigned values in hundredths: a raw 65535 gives 655.35, and no negative ratio
                // can come out of this loop.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref index) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // A 20-byte block of gear ramps is handed whole to GearRamps_SetData.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref index, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref index));
                // The gear count is kept as an int through Convert.ToInt32 of the signed short, so
                // a negative raw value stays negative.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref index));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref index);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref index);
                // Unsigned analog levels in hundredths, one per GearAnalogLevels element.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref index)) * 0.01;
                // Two more single-byte fields use the indexer with a post-increment, like the four
                // bias and peak bytes earlier.
                Ajuste.Config.WheelPeakLo = buffer[index++];
                Ajuste.Config.CamPeakLo = buffer[index++];
                // Signed and unscaled, sized by the ShiftAlertOutRpmGear array's length.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref index);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The cut target is in thousandths, while the gains above it are tenths.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Bank A and B total flow are held only in locals here. The divisor that sets
                // their decimal places comes from AuxOutFlags2, which is decoded further down, so
                // the values reach Config only at the end of the method, after that flag block has
                // been applied.
                double totalFlowBankA = Convert.ToDouble(buffer.ToShort(ref index));
                double totalFlowBankB = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref index));
                // The raw number and the current FuelType are both passed to
                // Extensions.TryParseEnum, and its result replaces the setting.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref index), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref index);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Same enum parse pattern for the two-step sensor: the raw short plus the existing
                // TwoStepSensor value.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref index), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref index));
                // A 2-byte pro-nitro flag block. The per-stage enable bits are a separate 2-byte
                // block decoded with a BitArray further down.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Two back-to-back loops, each sized by its own array. Changing the length of the
                // first moves the start of the second.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Decodes AuxOutFlags2, including the bank A and bank B decimal-place counts that
                // the end of the method uses to divide the total flow values.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                // Hundredths: a raw 50 gives 0.50.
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
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // A tenths-scaled position, followed by a wheelie group that mixes tenths for
                // heights, yaw rates and retards with hundredths for ramps and durations.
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
                // Cut level and range are unscaled, while the nitro delays around them are
                // hundredths.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref index));
                // A 4-byte lambda sensor flag block, then the power reduction group for gear
                // changes.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref index));
                // Most wastegate targets and pressures in this group are thousandths (raw 1800
                // gives 1.8), TPS values are tenths, and the delay is hundredths.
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
                // A 4-byte wastegate flag block sits between the gains and the two maximum
                // pressures.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Three loops, each sized by its own array: durations unscaled, ignition values in
                // tenths, levels unscaled.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // The third 8-byte aux output flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The 2-byte block is reversed before it goes into BitArray, which numbers bits
                // from the least significant bit of its first byte. Bits 0 to 7 therefore come
                // from the block's second byte and bits 8 to 15 from its first. For the block
                // {0x01, 0x02}, bit 1 and bit 8 are set.
                BitArray bits = new BitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray().Reverse().ToArray());
                // Reads one bit for each ProNitro_Stages_EN element. BitArray.Get throws for an
                // index of 16 or more, so that array can hold at most 16 entries.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) Ajuste.Config.ProNitro_Stages_EN[i] = bits.Get(i);

                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // A single thousandths target is followed by one thousandths target per
                // WSTGT_Target_Fast_Gear element.
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                {
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                }

                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Same TryParseEnum pattern, with the current Accel_Filter_Level passed next to
                // the raw number.
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum<Config.AccelFilterEnum>(buffer.ToShort(ref index), Ajuste.Config.Accel_Filter_Level);

                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref index));

                // Reuses the bits variable with the same reversal rule for a second 2-byte enable
                // mask. Adjust_Changer_EN is also limited to 16 entries.
                bits = new BitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) Ajuste.Config.Adjust_Changer_EN[i] = bits.Get(i);

                // Three power reduction arrays, each sized by its own length: duration unscaled,
                // ignition in tenths, cut unscaled.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Gear detection delays are unscaled, one per GearDetect_Delay element.
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The sample count and the cutoff are unscaled, while the Q factor is hundredths:
                // a raw 71 gives 0.71.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // Timeout in tenths, attempts unscaled, PWM in tenths.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref index);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The fourth 8-byte aux output flag block.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // An 8-byte traction control flag block comes before that feature's scalars.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref index));
                // Unlike the other array loops, this one is bounded by
                // Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than the array's own Length.
                // TractionCtrl_Analog_Levels must hold at least that many entries, and the
                // constant alone fixes how many bytes are consumed.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Each of the eight generic outputs gets its own 2-byte slice and its target
                // object from Config. The order 1 to 8 is the wire order.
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

                // Three thousandths-scaled gain triplets follow, then an unscaled loop time.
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

                // Lock time in tenths, minimum RPM unscaled.
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Thousandths: a raw 250 gives 0.25.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref index) * 0.1);

                // Four unscaled flow constants.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref index));

                // Eight mechanical fuel stages of 22 bytes each, 176 bytes in all, each written
                // into its own Config object.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref index, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref index, 22));

                // Same inside-the-call multiplication as above, giving tenths for these dead-zone
                // fields.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref index) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref index) * 0.1);

                // Hundredths, with the multiplication inside the conversion.
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref index) * 0.01);

                // A second nitro group with the same layout and factors as the first nitro fields:
                // tenths for TPS, PWM stored as a plain short, and hundredths for delays and
                // ramps.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref index);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref index)); ;
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // Hundredths: a raw 120 gives 1.20.
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // Four VVTI blocks of 16 bytes each, read in the order intake 1, exhaust 1, intake
                // 2, exhaust 2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref index, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref index, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref index, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref index, 16));

                // Two unscaled tooth counts.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref index));

                // Opening in tenths, timeout unscaled.
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref index));

                // A 32-byte cam sync tooth table, followed by its tolerance in tenths.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref index, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Four cam sensor blocks of 40 bytes each, 160 bytes in all, in the same intake
                // and exhaust order as the VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref index, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref index, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref index, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref index, 40));

                // A multiplier of 1 leaves the raw total flow unchanged when a bank's
                // decimal-place count is neither 1 nor 2.
                double bankAMultiplier = 1;
                double bankBMultiplier = 1;

                // A decimal-place count of 2 divides by 100 and a count of 1 divides by 10. Bank B
                // is handled the same way from its own flag.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) bankAMultiplier = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) bankAMultiplier = 10;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) bankBMultiplier = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) bankBMultiplier = 10;

                // Worked example: a raw 4500 with a count of 2 stores 45.00, with a count of 1
                // stores 450.0, and with 0 or any other count stores 4500.
                Ajuste.Config.InjBankA_TotalFlow = totalFlowBankA / bankAMultiplier;
                Ajuste.Config.InjBankB_TotalFlow = totalFlowBankB / bankBMultiplier;

                #endregion
            }
            catch (Exception ex)
            {
                // Passes the failure on to the caller without recovery. Values already written to
                // Ajuste.Config stay in place.
                throw ex;
            }
        }
    }
}
