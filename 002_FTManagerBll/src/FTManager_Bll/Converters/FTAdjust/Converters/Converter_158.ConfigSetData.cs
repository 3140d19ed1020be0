/*
 * Decodes one binary configuration record into the fields of Ajuste.Config, as part of the
 * Converter_158 partial class that implements IConverter. ConfigSetData walks the buffer from
 * front to back with one cursor, idxBuffer. It passes that cursor by ref to every short, ushort
 * and sub-array read, so the order of the statements is itself the record layout. Most scalar
 * fields are signed shorts, either kept raw or scaled by 0.1, 0.01 or 0.001 into doubles. Flag
 * words, tables and repeated structures are cut into fixed-size slices and handed to the class's
 * *_SetData helpers. Injector bank fuel flow is held in locals and only finished at the end, after
 * the flag block that sets its decimal count has been decoded.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.Config;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        /// <summary>
        /// Precondition: buffer must hold the whole record starting at its first byte, because the
        /// cursor starts at zero and nothing here checks the total length. Every read moves forward
        /// and there is no seeking. Inserting, removing or resizing any read therefore shifts every
        /// field after it, and those later fields quietly take the wrong bytes.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Nothing is rolled back. If a read fails partway through, the fields assigned before
            // that point keep their new values, the rest keep whatever Ajuste.Config already held,
            // and the exception leaves through the catch below.
            try
            {
                // The one shared cursor for the whole record, counted in bytes from the start of
                // buffer.
                int idxBuffer = 0;
                // The counts given to SubArrayFromRefIdx are byte lengths. Each helper sees only
                // its own slice and never receives idxBuffer, so nothing a helper does can move
                // the outer cursor. The engine flags take offsets 0 to 7.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                // The injection angle table takes offsets 8 to 199, so RotaryTimeSplit is read at
                // offset 200 and HardCutRPM at 202.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 192));

                // A scaled field stores a fixed-point integer. The short is widened to double and
                // then multiplied, so a raw 250 gives 2.50 and a raw -250 gives -2.50. Unscaled
                // fields such as HardCutRPM take the short as it is.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idxBuffer);

                // The ignition angle table occupies 64 bytes, offsets 204 to 267, which puts
                // NoCilindros at 268.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 64));

                Ajuste.Config.NoCilindros = buffer.ToShort(ref idxBuffer);
                // WheelType and WheelTeeth are read as unsigned 16-bit values, at offsets 270 and
                // 272. A C# enum cast accepts any number, even one that no member names. FuelType,
                // TwoStepSensor and Accel_Filter_Level further down instead pass the raw value to
                // TryParseEnum together with their existing value.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idxBuffer);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idxBuffer);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // GapThreshold uses the 0.001 step, so a raw 1500 becomes 1.5.
                // AdditionalToothAngle and TeethOneAlignment on either side use 0.1, so a raw 55
                // becomes 5.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // The wheel gap table takes 48 bytes, offsets 282 to 329. The two-byte
                // EditionModeFlags word follows at 330 and 331.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 48));

                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                // MaxPress sits at offset 332 and uses the 0.001 step. From a signed short its
                // range is therefore -32.768 to 32.767.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idxBuffer);
                // The two-step retard, ignition and enrichment values share the 0.1 step, so a raw
                // -35 gives -3.5.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // LaunchControlFlags takes two bytes at 346 and 347, which places BankAOutNum at
                // 348, BankBOutNum at 350 and the first firing-order entry at 352.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idxBuffer);

                // The number of firing-order entries read is the Length of the existing
                // FiringOrder array, at two bytes each. The array must already have the size the
                // record expects, because any other length shifts every later field. From here on,
                // offsets depend on the lengths of such arrays and of the SIZE_BYTES constants.
                for (int idx = 0; idx < Ajuste.Config.FiringOrder.Length; idx++)
                    Ajuste.Config.FiringOrder[idx] = buffer.ToUShort(ref idxBuffer);

                // Four-byte flag block. The ETC_, Borb and Pedal values after it are taken raw,
                // except ETC_MaxTpsOpen, which uses 0.1.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 4));

                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref idxBuffer);

                // IdleFlags occupies two bytes in front of the idle and start-up settings.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                Ajuste.Config.MaxStep = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idxBuffer) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idxBuffer) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // Both injector dead times use the 0.001 step, so a raw 1050 gives 1.05.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idxBuffer);

                // AuxOutFlags is eight bytes. Its companion blocks AuxOutFlags2, 3 and 4 appear
                // much later in the record and are also eight bytes each.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // MapOutputHi and MapOutputLo use the 0.001 step, the same as the other
                // pressure-like values, while the Eletro values above use 0.1.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                // These four fields are single bytes, not shorts. The post-increment moves the
                // cursor by exactly one for each, so this run uses four bytes where the
                // surrounding reads use two apiece.
                Ajuste.Config.WheelBias = buffer[idxBuffer++];
                Ajuste.Config.WheelPeak = buffer[idxBuffer++];
                Ajuste.Config.CamBias = buffer[idxBuffer++];
                Ajuste.Config.CamPeak = buffer[idxBuffer++];
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                // The AC_ fields mix units. The TPS threshold and the enrichment use 0.1, while
                // the two RPM thresholds and the delay are kept raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idxBuffer);
                // The boost and nitro TpsOut values use 0.1, and their PWM values are kept raw,
                // e.g. a raw 600 stays 600.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // This block's length comes from AlertasFlagsType.SIZE_BYTES instead of a literal.
                // Changing that constant changes where every later field is read from.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, Alertas.AlertasFlagsType.SIZE_BYTES));

                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // Several idle values are converted to double without scaling, so the raw short is
                // the stored value, e.g. a raw 50 gives 50.0.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // IgnSystemDelay is the last scalar before the wheel flags and uses the 0.1 step.
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // The WheelFlags length also comes from a type constant,
                // FlagsType.WheelFlagsType.SIZE_BYTES.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, FlagsType.WheelFlagsType.SIZE_BYTES));

                // For the front, rear and drive-shaft wheels, teeth counts and widths are raw,
                // while heights, rims and slick heights use 0.1. DriveShaftRatio further down uses
                // 0.01, so a raw 355 gives 3.55.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // GearRPMDrop entries are unsigned, with one two-byte read per element of the
                // existing array.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref idxBuffer);

                // The gear change and launch delays use the 0.01 step, so a raw 15 gives 0.15.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // Gear speed ratios are unsigned and scaled by 0.01, giving a range of 0 to
                // 655.35. A raw 65535 therefore gives 655.35 rather than a negative number.
                for (int idx = 0; idx < Ajuste.Config.GearSpeedRatio.Length; idx++)
                    Ajuste.Config.GearSpeedRatio[idx] = buffer.ToUShort(ref idxBuffer) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // GearRamps takes a fixed 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 20));

                // ThreeStepStartPress uses the 0.001 step like MaxPress.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                // GearQtde is stored as an int, and widening a short to Int32 cannot overflow.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idxBuffer);

                // The analog gear levels also use unsigned reads with the 0.01 step, so a raw 250
                // gives 2.50.
                for (int idx = 0; idx < Ajuste.Config.GearAnalogLevels.Length; idx++)
                    Ajuste.Config.GearAnalogLevels[idx] = Convert.ToDouble(buffer.ToUShort(ref idxBuffer)) * 0.01;

                // Two more single-byte fields, each moving the cursor by one, so the shorts that
                // follow stay at their proper offsets.
                Ajuste.Config.WheelPeakLo = buffer[idxBuffer++];
                Ajuste.Config.CamPeakLo = buffer[idxBuffer++];

                // One raw short per element of ShiftAlertOutRpmGear.
                for (int idx = 0; idx < Ajuste.Config.ShiftAlertOutRpmGear.Length; idx++)
                    Ajuste.Config.ShiftAlertOutRpmGear[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // ShiftAlertOutFirstGearTime uses 0.01. The LambdaClosedLoop gains after it use
                // 0.1, and CutTarget uses 0.001.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // The bank A and B fuel flows are only held here and are not stored yet. Their
                // divisor depends on the decimal-count fields of AuxOutFlags2, which comes later
                // in the record, so the final values are computed at the end of the method.
                double INJ_BankA_FuelFlow, INJ_BankB_FuelFlow;

                INJ_BankA_FuelFlow = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                INJ_BankB_FuelFlow = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // The LambdaClosedLoop loop time and RPM bounds that follow the two flow values
                // are kept raw.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                // The raw short goes to TryParseEnum together with the FuelType already held, and
                // is not cast directly.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref idxBuffer), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idxBuffer);

                // One raw short per element of ShiftAlertRpmGear, two bytes each.
                for (int idx = 0; idx < Ajuste.Config.ShiftAlertRpmGear.Length; idx++)
                    Ajuste.Config.ShiftAlertRpmGear[idx] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                // TwoStepSensor follows the same TryParseEnum pattern, using the MeasureTypeEnum
                // declared on InSensor.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref idxBuffer), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // ProNitroFlags takes two bytes. The ProNitro stage delay arrays that follow read
                // one short each, scaled by 0.01.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Each delay array is sized by its own Length. Together, their element counts fix
                // how many bytes the two loops consume, at two per element.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // AuxOutFlags2 is decoded here. Its Inj_BankA_FuelFlow_DecQtty and
                // Inj_BankB_FuelFlow_DecQtty values set the fuel flow divisors at the end of the
                // method, so this block must be decoded before that calculation.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                // The time-based output's Time and Pulse use 0.01, its TPS uses 0.1, and its RPM,
                // DriveShaft and Speed are kept raw.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // The nitro two-step PWM, enrichment and retard values use 0.1, the nitro RPM
                // bounds are raw, and the ramp time uses 0.01.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // ProNitroReturnDelay: one short per element, with the 0.01 step.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // CamSyncPosition and the wheelie heights, yaw rates and retard use 0.1, while the
                // wheelie ramp and duration and the nitro on and off timings use 0.01.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                // The ignition cut level and range are kept raw.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // The rev limiter, speed limiter and retard ranges are all kept raw.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // TwoStepLockTime uses 0.1, and the lock RPM and cut level and range after it are
                // raw.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Four-byte slice for InjLambdaSensorsFlags.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 4));

                // Of the four power-reduction values, Delay and Duration use 0.01, Timing uses 0.1
                // and CutLevel is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // The Wstgt_ targets, pressures and gains use the 0.001 step, the TPS values use
                // 0.1 and Off_Delay uses 0.01, while Output_Freq is raw. A raw 1200 target becomes
                // 1.2.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // WstgtFlags takes four bytes in the middle of the Wstgt_ settings, and the two
                // maximum MAP pressures after it continue with the 0.001 step.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 4));

                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Three arrays are read one after another: durations raw, ignition values scaled
                // by 0.1, and levels raw. Each uses two bytes per element of its existing array.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // The GearDetect_Stgage gain is raw, the lock time uses 0.01, and the two force
                // values use 0.001.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                // AuxOutFlags3, another eight-byte block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                // TwoStep_Lauch_Delay uses the 0.001 step, so a raw 250 gives 0.25.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // The two bytes are reversed before the BitArray is built, and BitArray numbers
                // bits from the least significant bit of its first byte. Indexes 0 to 7 therefore
                // come from the second byte of the pair, and 8 to 15 from the first. For example,
                // bytes 0x01, 0x80 set only indexes 7 and 8.
                var barray_2 = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref idxBuffer, 2).ToArray().Reverse<byte>().ToArray());

                // The BitArray holds exactly 16 bits, so ProNitro_Stages_EN must have at most 16
                // elements or Get throws ArgumentOutOfRangeException. This loop does not move the
                // cursor, because the two bytes were consumed when the slice was taken.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = barray_2.Get(i);

                // Accelerometer_Gain uses 0.01 and GenPwmOut_MapMin_Val uses 0.001.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                // WSTGT_Target_Fast_Gear follows its single-value counterpart, with one short per
                // element at the 0.001 step.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                // Accel_Filter_Level goes through TryParseEnum with its existing value, like
                // FuelType.
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum<Config.AccelFilterEnum>(buffer.ToShort(ref idxBuffer), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // The same reversed two-byte bit decoding as for the ProNitro stages, here for
                // Adjust_Changer_EN, with the same 16-element limit.
                var barray_3 = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref idxBuffer, 2).ToArray().Reverse<byte>().ToArray());

                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = barray_3.Get(i);

                // Four arrays of power-reduction and gear-detection values follow. Each uses two
                // bytes per element, and only the ignition values are scaled, by 0.1.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Most pit-limit and MAP filter values are raw. PitLimit_Etc_Max uses 0.1, and
                // Map_DigFilter_QFactor uses 0.01, so a raw 71 gives 0.71.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // Eletro1_PWM_Freq is kept raw, and the duty value beside it uses 0.1.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // AuxOutFlags4, eight bytes.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // TractionCtrlFlags, eight bytes, in front of the traction control limits.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuffer, 8));

                // TractionCtrl RPM and speed bounds are raw, while slip and the two lock values
                // use 0.1.
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // The loop count here is the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH, not the
                // array's Length. The record always supplies that many shorts, and
                // TractionCtrl_Analog_Levels must hold at least that many elements or the
                // assignment throws IndexOutOfRangeException.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Each generic output receives its existing object from Ajuste.Config and a
                // two-byte slice. The eight calls use 16 bytes, in output order 1 to 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idxBuffer, 2));

                // The two ETC start positions use 0.1.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // All nine traction control PID gains use the 0.001 step, so a raw 250 gives 0.25.
                // The loop time after them is raw.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                // The ThreeStep lock and TwoStep_Ret values are raw, except the two 0.1-scaled
                // times and limits.
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                // GearDetect_Analog_Window uses the 0.001 step.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;

                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref idxBuffer) * 0.1);
                // The four flow K constants are kept raw.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // Eight fuel stages of 22 bytes each, 176 bytes in all. Each is passed together
                // with its existing stage object.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref idxBuffer, 22));

                // The two TPS dead zones use 0.1, and the last-gear timeout uses 0.01.
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idxBuffer) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idxBuffer) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref idxBuffer) * 0.01);
                // The Nitro2_ fields mirror the first nitro block's scaling: TPS, temperature,
                // PWM-percent, enrich and retard values use 0.1, RPM bounds and Nitro2_PWM are
                // raw, and the delays and ramps use 0.01.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref idxBuffer);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // GearController_Launch_Block uses the 0.01 step.
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.01;

                // Four 16-byte blocks, 64 bytes, in the order VVTI_Intake_1, VVTI_Exaust_1,
                // VVTI_Intake_2, VVTI_Exaust_2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 16));

                // The two flywheel teeth counts are raw. Blip_ETC_Opening uses 0.1 and
                // Blip_Timeout is raw.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref idxBuffer));

                // CamSyncTeethTable receives a 32-byte slice.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref idxBuffer, 32));

                // CamSync_Teeth_Tolerance uses 0.1.
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1;

                // Four 40-byte cam sensor blocks, 160 bytes, in the same Intake_1, Exaust_1,
                // Intake_2, Exaust_2 order as the VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref idxBuffer, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref idxBuffer, 40));

                // The factor defaults to 1, so any DecQtty other than 1 or 2 leaves the raw flow
                // unchanged. For example, a raw 1234 gives 123.4 when DecQtty is 1 and 12.34 when
                // it is 2.
                double injBankA_Factor = 1, injBankB_Factor = 1;
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) injBankA_Factor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) injBankA_Factor = 10;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) injBankB_Factor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) injBankB_Factor = 10;

                // The division happens only here because the flow locals were read before
                // AuxOutFlags2. It relies on AuxOutFlags2_SetData having set
                // Ajuste.Config.AuxOutFlags2 earlier in this same call.
                Ajuste.Config.InjBankA_TotalFlow = INJ_BankA_FuelFlow / injBankA_Factor;
                Ajuste.Config.InjBankB_TotalFlow = INJ_BankB_FuelFlow / injBankB_Factor;
            }
            catch (Exception ex)
            {
                // The exception is not handled here. Rethrowing with throw ex starts its stack
                // trace at this method, and fields already written stay written.
                throw ex;
            }
        }
    }
}
