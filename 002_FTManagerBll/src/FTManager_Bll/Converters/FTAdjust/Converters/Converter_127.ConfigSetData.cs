/*
 * Decodes one fixed-layout configuration block from a byte buffer into the fields of
 * Ajuste.Config, as one part of the partial Converter_127 class. ConfigSetData walks the buffer
 * from front to back with a single index, aux_idx, that every read receives by ref, so the order
 * of statements is the wire layout. Plain integers are stored as read, scaled ones are multiplied
 * by 0.1, 0.01 or 0.001, and packed sections are sliced off and handed to the class's *_SetData
 * helpers. Any exception raised while decoding is wrapped with a short stack description and
 * rethrown to the caller.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Diagnostics;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_127 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config from buffer, which must hold the whole block in the expected order,
        /// starting at offset 0. There is no length or version check, so the layout is fixed only
        /// by the sequence of reads below. On failure, fields assigned before the failing read keep
        /// their new values, because nothing is rolled back before the exception leaves.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            try
            {
                // Single cursor for the whole block. Every ToShort, ToUShort and
                // SubArrayFromRefIdx call takes it by ref, and the byte indexer reads use
                // aux_idx++, so each read starts where the previous one stopped. Moving, adding or
                // removing one read shifts every field after it.
                int aux_idx = 0;
                // Engine flags take the first 8 bytes and the injection angle table the next 192.
                // The length given to each slice sets how far the cursor jumps, whatever the
                // helper then reads from that slice.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 8));
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 192));

                // Scaled field: the raw signed 16-bit value is widened to double and multiplied by
                // 0.01, so a raw 1234 becomes 12.34 and a raw -50 becomes -0.5. The same pattern
                // with 0.1 or 0.001 recurs below, and fields without a multiplier keep the raw
                // integer.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref aux_idx);
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref aux_idx);

                // The raw unsigned value is cast straight to the sensor enum. A cast accepts any
                // number, so a value with no named member is stored as it is rather than rejected.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref aux_idx);
                // Read unsigned, so a tooth count above 32767 is not turned negative as it would
                // be by the ToShort reads around it.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref aux_idx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref aux_idx);
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                // Thousandths: raw 250 gives 0.25.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                // With each 16-bit read taking two bytes, the cursor reaches this slice at offset
                // 282 (8 + 192 + 4 for two shorts + 64 for the ignition table + 2 + 12 for six
                // shorts). After the 48 bytes it stands at 330, and the edition mode flags then
                // run from 330 to 332.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 2));

                // Pressure is kept in thousandths: raw 3000 becomes 3.0.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;

                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref aux_idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref aux_idx);
                // The number of firing order entries read is the current length of the FiringOrder
                // array, not a value from the buffer. That array must already be sized to match
                // the block, because each extra or missing entry moves the cursor by two bytes and
                // misaligns every later field. Entries are read unsigned.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref aux_idx);

                // 4-byte throttle flags slice. The maximum opening after it is in tenths, while
                // the two sets of PID gains and the code are stored unscaled.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref aux_idx);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref aux_idx);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref aux_idx);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref aux_idx);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref aux_idx);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref aux_idx);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref aux_idx);

                // Twelve raw signed maximum and minimum values for the Borb and Pedal inputs
                // follow, two bytes each and without scaling.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref aux_idx);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref aux_idx);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref aux_idx);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref aux_idx);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref aux_idx);

                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref aux_idx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref aux_idx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref aux_idx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref aux_idx) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref aux_idx) * 0.1;

                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;

                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;

                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref aux_idx);

                // First 8-byte auxiliary output flags slice. The second one, AuxOutFlags2, sits
                // much later in the layout, so the two are not adjacent.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.001;

                //Obs.: Não tem sensor pra identificar onde é a posição 0 do eixo do came (posição do PMS do cilindro 1), então mapeamento do eixo roda e came é ambíguo, e estes fatores de correção garantem deslocar o contador para convergir o sincronismo ...
                Ajuste.Config.WheelBias = buffer[aux_idx++];
                // Like WheelBias just above, these four values each take one byte through the
                // indexer and move the cursor by one. The group therefore spans four bytes, not
                // eight.
                Ajuste.Config.WheelPeak = buffer[aux_idx++];
                Ajuste.Config.CamBias = buffer[aux_idx++];
                Ajuste.Config.CamPeak = buffer[aux_idx++];

                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref aux_idx);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref aux_idx);

                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;

                // The slice length comes from AlertasFlagsType.SIZE_BYTES rather than a literal,
                // so changing that constant shifts every field read after this point.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
                
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                // No multiplier here, so raw 200 stays 200.0 even though the values next to it are
                // scaled by 0.1.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref aux_idx);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref aux_idx);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref aux_idx);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                
                // Sized by WheelFlagsType.SIZE_BYTES, so, as with the alert flags, that constant
                // decides how far the cursor jumps.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                // Hundredths: raw 355 becomes 3.55.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                // As with FiringOrder, the entry count is the existing length of GearRPMDrop. The
                // values are read unsigned and assigned without scaling.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref aux_idx);
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;

                // Unsigned raw values scaled by 0.01, so the range is 0 to 655.35 and raw 412
                // gives 4.12. The entry count again comes from the array's current length.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref aux_idx) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                // 20-byte gear ramp slice, handed whole to its helper.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 20));

                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                // The gear count read here is stored but does not bound any loop in this method,
                // because the gear arrays above and below are walked by their own lengths.
                // Convert.ToInt32 of a short cannot overflow.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref aux_idx));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref aux_idx);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref aux_idx);

                // Analog levels are read unsigned and scaled by 0.01, so raw 250 gives 2.5. The
                // count comes from the array length.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref aux_idx)) * 0.01;

                //Obs.: Não tem sensor pra identificar onde é a posição 0 do eixo do came (posição do PMS do cilindro 1), então mapeamento do eixo roda e came é ambíguo, e estes fatores de correção garantem deslocar o contador para convergir o sincronismo ...
                Ajuste.Config.WheelPeakLo = buffer[aux_idx++];
                // Second pair of one-byte reads, each advancing the cursor by one. Two-byte reads
                // resume right after, so dropping either of these would misalign everything that
                // follows.
                Ajuste.Config.CamPeakLo = buffer[aux_idx++];
                // This array and ShiftAlertRpmGear further down are both sized by their own
                // lengths, read signed and kept unscaled.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;
                // ProNitro_Stages is only stored. The stage delay loops below run over their
                // arrays' lengths, not over this count.
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref aux_idx);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;
                Ajuste.Config.InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                // The raw short is cast to int and passed to TryParseEnum together with the
                // current FuelType, unlike the plain cast used for WheelType. TwoStepSensor below
                // uses the same call shape.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref aux_idx)).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref aux_idx);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;
                // Sensor kind for the two-step goes through the same TryParseEnum call with its
                // current value, and the sensor value after it is stored unscaled.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref aux_idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                // Injection and ignition stage delays are two consecutive arrays, each walked by
                // its own length and scaled by 0.01, so raw 75 gives 0.75. The injection array is
                // read completely before the ignition one starts.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1; // Agora 0.1
                // Second 8-byte auxiliary output flags slice, read at this position and not next
                // to the first one.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref aux_idx, 8));
                
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01;// Agora 0.01
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1; // Agora 0.1

                // The drive shaft and speed values are unscaled, while the TPS value just above
                // uses 0.1.
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1; // Agora 0.1

                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1; // Agora 0.1
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref aux_idx));

                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01

                // Return delays are walked by the array's own length, two bytes per entry, in
                // hundredths.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01

                // Cam sync position is in tenths: raw 3600 gives 360.0.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1; // Agora 0.1
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1; // Agora 0.1
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1; // Agora 0.1
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;  // Agora 0.1
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1; // Agora 0.1
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                // Cut level and range are stored as whole raw numbers.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref aux_idx));

                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.01; // Agora 0.01

                // Last group of the block: four unscaled limiter ranges, then the two-step lock
                // time in tenths and its remaining whole-number settings.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref aux_idx)) * 0.1;  // Agora 0.1
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref aux_idx));
                // Final read of the block. The cursor is not compared with the buffer length
                // afterwards, so any bytes beyond this point are left unread without error.
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref aux_idx));
            }
            catch (Exception ex)
            {
                // Builds the message for the wrapping exception. A short or malformed buffer ends
                // up here, and so does any failure inside the *_SetData helpers, since all of them
                // run inside the try.
                var formating = new StringBuilder();
                // A StackTrace built from one StackFrame holds just that frame, so FrameCount is 1
                // and the loop reports the spot inside this catch block, not where the original
                // exception was thrown. The true argument asks for file information, which needs
                // debug symbols; without them the file name is null and the numbers are 0.
                var st = new StackTrace(new StackFrame(true));
                // The label is the fixed text Config, which tells the reader which block failed.
                formating.Append($" Stack trace with frame: {"Config"}{Environment.NewLine}");
                for (int i = 0; i < st.FrameCount; i++)
                {
                    var frame = st.GetFrame(i);
                    formating.Append($" File: {frame.GetFileName()}{Environment.NewLine}");
                    formating.Append($" Line Number: {frame.GetFileLineNumber()}{Environment.NewLine}");
                    formating.Append($" Column Number: {frame.GetFileColumnNumber()}{Environment.NewLine}");

                }
                formating.Append($"{Environment.NewLine}");
                formating.Append($"   ... throwing exception to next level ...{Environment.NewLine}");
                formating.Append($"-------------------------------------------------");
                // The original exception becomes InnerException, so its type and stack trace are
                // kept. Callers see a plain Exception whose message is the text built above.
                throw new Exception(formating.ToString(), ex);
            }
        }


    }
}
