/*
 * Decodes one configuration block, held in a ByteArray, into the fields of Ajuste.Config by
 * walking the buffer once from offset 0 with a single cursor that every read moves forward. Scalar
 * fields are read as ToShort or ToUShort values and either stored as they are or multiplied by a
 * fixed factor such as 0.1, 0.01 or 0.001. Flag blocks, tables and per-channel sub-objects are cut
 * out as fixed-size sub-arrays and passed to the matching *_SetData helpers of the same partial
 * class. The buffer carries no tags or offsets, so each field's position depends only on the order
 * and size of the reads before it; inserting, removing or resizing any read moves every field
 * after it. The two injector-bank total flows are read in the middle but stored only at the end,
 * after they are divided by amounts chosen from the AuxOutFlags2 decimal settings.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Converte dados do configurador entre array binário e objeto de configuração
    /// </summary>
    public partial class Converter_166 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place and returns nothing. It does not clear fields first, so any
        /// field it does not reach keeps its previous value. The buffer must follow exactly the
        /// order of reads below. No length check is made up front, so a short buffer shows up only
        /// through whatever the individual reads do once they pass its end.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // The whole decode is in one try block and nothing is rolled back. If a read fails
            // partway, the fields assigned before it keep their new values and the later ones keep
            // their old ones.
            try
            {
                // i is the shared cursor and starts at 0. It is passed by ref to every ToShort,
                // ToUShort and SubArrayFromRefIdx call, and each call carries on from where the
                // one before it stopped. The few single-byte fields further down move it with i++
                // instead.
                int i = 0;

                // The first 8 bytes go whole to EngineFlags_SetData and the next 192 to
                // InjAngleTable_SetData. Each helper sees only its own slice, but changing either
                // length moves every field after it.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 192));
                // Fixed-point scaling: the raw value is converted to double and multiplied by
                // 0.01, so a raw 150 becomes 1.5. Each scaled field below works the same way with
                // its own factor. A wrong factor only shifts the value by a power of ten and
                // raises no error.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // HardCutRPM, like the other RPM limits here, is stored without any scale factor.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref i);
                // The 64-byte ignition angle table sits between HardCutRPM and the cylinder count.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref i);
                // The raw ToUShort value is cast straight to PredefRefSyncSensorEnum. A C# enum
                // cast does not validate, so a number with no matching member is stored as an
                // unnamed enum value and raises no error. Some later enum fields, such as
                // TwoStepSensor, go through TryParseEnum instead.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref i);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref i);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref i);
                // AdditionalToothAngle and TeethOneAlignment use 0.1, so a raw 65 becomes 6.5.
                // GapThreshold, between them, uses 0.001.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // With 0.001, three decimal places survive: a raw 500 becomes 0.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // WheelGapTable takes a 48-byte slice, and EditionModeFlags takes the 2 bytes
                // right after it.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref i, 48));
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                // A raw 2500 becomes 2.5. The three RPM fields that follow are stored without
                // scaling.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref i);
                Ajuste.Config.StartRPM = buffer.ToShort(ref i);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref i);
                // The two-step retard, timing and enrichment values share the 0.1 factor: a raw
                // 150 becomes 15.0.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // LaunchControlFlags takes a 2-byte slice, followed by the two bank output counts
                // as plain values.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref i);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref i);

                // Reads one ToUShort per element of FiringOrder. The number of bytes used here
                // therefore comes from the length of the array on Config, not from the buffer, and
                // resizing that array moves every later field. Elements are written into the
                // existing array.
                for (int k = 0; k < Ajuste.Config.FiringOrder.Length; k++)
                    Ajuste.Config.FiringOrder[k] = buffer.ToUShort(ref i);

                // ThrottleEtcFlags takes a 4-byte slice. Of the fields after it, only
                // ETC_MaxTpsOpen is scaled (by 0.1). The PID gains, ETC_Code and the Borb and
                // Pedal limits are stored as raw values.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref i);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref i);
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref i);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref i);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref i);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref i);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref i);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref i);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref i);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref i);

                // IdleFlags takes a 2-byte slice, followed by three idle settings stored unscaled.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref i);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref i);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref i);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref i) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref i) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Dead times use 0.001: a raw 1050 becomes 1.05.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref i);
                // AuxOutFlags takes an 8-byte slice. The six Eletro temperature and
                // fuel-compensation values after it use 0.1, and MapOutputHi/Lo use 0.001.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // These four values take one byte each. They are read by index with i++ rather
                // than through ToShort, so the group moves the cursor by exactly four bytes.
                Ajuste.Config.WheelBias = buffer[i++];
                Ajuste.Config.WheelPeak = buffer[i++];
                Ajuste.Config.CamBias = buffer[i++];
                Ajuste.Config.CamPeak = buffer[i++];
                // Both cylinder trims use 0.001: a raw 1020 becomes 1.02.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Only the TPS threshold and the enrichment in this air-conditioning group are
                // scaled (by 0.1). The RPM bounds, the delay and the two VTEC RPM fields are
                // stored raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref i);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref i);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref i);

                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref i);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref i);

                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref i);
                // CutOff_Delay uses 0.1, while the CutOff_RPM before it is stored raw.
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref i);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref i);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref i);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref i);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref i);

                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The length of the Alertas slice comes from AlertasFlagsType.SIZE_BYTES rather
                // than a literal. Changing that constant changes how far the cursor moves and
                // shifts every field after it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref i, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));

                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Unlike the 0.1-scaled values around them, IdleLoadRPMComp and the idle rate,
                // dead-band, delta and boundary fields below are converted to double with no
                // factor.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The three idle PID gains are stored as raw values without conversion.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref i);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref i);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref i);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // As with Alertas, the length of the wheel flag slice comes from the
                // WheelFlagsType.SIZE_BYTES constant.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref i, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));

                // In each wheel group the teeth and width values are unscaled. Height, rim and
                // slick height use 0.1, so a raw 175 rim becomes 17.5.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
                // DriveShaftRatio uses 0.01: a raw 411 becomes 4.11.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                // One ToUShort per element of GearRPMDrop, stored unscaled. The array length on
                // Config sets how many bytes are used.
                for (int k = 0; k < Ajuste.Config.GearRPMDrop.Length; k++)
                    Ajuste.Config.GearRPMDrop[k] = buffer.ToUShort(ref i);
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Read with ToUShort and scaled by 0.01, so a raw 352 becomes 3.52. The number of
                // entries again comes from the array's own length.
                for (int k = 0; k < Ajuste.Config.GearSpeedRatio.Length; k++)
                    Ajuste.Config.GearSpeedRatio[k] = buffer.ToUShort(ref i) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // GearRamps takes a 20-byte slice, handed on as a whole.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref i, 20));

                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref i));
                // GearQtde is the one field here passed through Convert.ToInt32, so it stays an
                // integer count.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref i));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref i);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref i);

                // Analog gear levels are read with ToUShort and scaled by 0.01, so a raw 250
                // becomes 2.5.
                for (int k = 0; k < Ajuste.Config.GearAnalogLevels.Length; k++)
                    Ajuste.Config.GearAnalogLevels[k] = Convert.ToDouble(buffer.ToUShort(ref i)) * 0.01;

                // Two more single-byte fields, read by index like WheelBias and CamPeak earlier,
                // each moving the cursor by one byte.
                Ajuste.Config.WheelPeakLo = buffer[i++];
                Ajuste.Config.CamPeakLo = buffer[i++];

                // One unscaled value per element of ShiftAlertOutRpmGear.
                for (int j = 0; j < Ajuste.Config.ShiftAlertOutRpmGear.Length; j++)
                    Ajuste.Config.ShiftAlertOutRpmGear[j] = Convert.ToDouble(buffer.ToShort(ref i));

                // ShiftAlertOutFirstGearTime uses 0.01, while ProNitro_Stages, read next, is
                // stored raw.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref i);

                //====> Lambda Control
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The lambda gains above use 0.1, but the cut target uses 0.001: a raw 850 becomes
                // 0.85.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // The bank A and B total flows are read here, in their place in the layout, but
                // held in locals. Their divisor depends on the AuxOutFlags2 decimal settings,
                // whose slice comes much later in the buffer, so they are divided and stored only
                // at the end of the method.
                double
                    fuelInjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref i)),
                    fuelInjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref i));

                // Loop time and the RPM bounds of the lambda closed loop are stored without
                // scaling.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref i));
                //<==== Lambda Control

                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref i)).TryParseEnum(Ajuste.Config.FuelType);

                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref i);

                // One unscaled value per element of ShiftAlertRpmGear, following the single
                // ShiftAlertRPM value.
                for (int j = 0; j < Ajuste.Config.ShiftAlertRpmGear.Length; j++)
                    Ajuste.Config.ShiftAlertRpmGear[j] = Convert.ToDouble(buffer.ToShort(ref i));

                // RangeDivider is stored unscaled. TpsIdleTarget uses 0.001.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // The raw value is widened to int and passed to TryParseEnum together with the
                // current TwoStepSensor value, the same call shape used for FuelType and
                // Accel_Filter_Level.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref i)).TryParseEnum(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref i));

                // ProNitroFlags takes a 2-byte slice. The TPS on/off thresholds after it use 0.1.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // All injection stage delays are read first, then all ignition stage delays, each
                // loop sized by its own array. Both use 0.01: a raw 25 becomes 0.25.
                for (int j = 0; j < Ajuste.Config.ProNitroInjStagesDelay.Length; j++)
                    Ajuste.Config.ProNitroInjStagesDelay[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                for (int j = 0; j < Ajuste.Config.ProNitroIgnStagesDelay.Length; j++)
                    Ajuste.Config.ProNitroIgnStagesDelay[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The fuel-flow scaling at the end of the method reads Ajuste.Config.AuxOutFlags2,
                // so it is placed after this 8-byte slice and the rest of the buffer have been
                // decoded.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // Time and pulse use 0.01 and TPS uses 0.1. RPM, drive-shaft and speed are stored
                // unscaled.
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The nitro RPM window is unscaled, while the ramp and change-out times around it
                // use 0.01.
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // One 0.01-scaled delay per element of ProNitroReturnDelay.
                for (int j = 0; j < Ajuste.Config.ProNitroReturnDelay.Length; j++)
                    Ajuste.Config.ProNitroReturnDelay[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                //====> WheelieCute
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // In the wheelie group, height, yaw rate and retard use 0.1. The retard ramp and
                // the cut-stage duration use 0.01.
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                //<==== WheelieCute

                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // The nitro off delays and ramps all use 0.01: a raw 120 becomes 1.2.
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // The cut level and range are stored unscaled, as are the rev-limiter and retard
                // ranges a few lines below.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref i));

                // TwoStepLockTime uses 0.1, while its minimum RPM and the two-step cut level and
                // range are unscaled.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));

                // InjLambdaSensorsFlags takes a 4-byte slice.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                //====> WSTGT PowerRed
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The power-reduction delay and duration use 0.01 and timing uses 0.1. The cut
                // level is stored without a factor.
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                //<==== WSTGT PowerRed

                //====> WSTGT/2Step
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The output frequency is stored raw, unlike the 0.001-scaled targets and gains
                // around it.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref i);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // WstgtFlags takes a 4-byte slice, placed between the CO2 bottle pressure and the
                // two maximum MAP pressures.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                //<==== WSTGT/2Step

                //====> GearCtrl
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Three loops in a row, each sized by its own array: cut durations unscaled, cut
                // ignition at 0.1, cut levels unscaled.
                for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Duration.Length; j++)
                    Ajuste.Config.GearCtrl_Cut_Duration[j] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Ign.Length; j++)
                    Ajuste.Config.GearCtrl_Cut_Ign[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Level.Length; j++)
                    Ajuste.Config.GearCtrl_Cut_Level[j] = Convert.ToDouble(buffer.ToShort(ref i));
                // The strain-gauge gain is unscaled, the lock time uses 0.01 and both force
                // thresholds use 0.001.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                //<==== GearCtrl

                //====> AuxOutFlags3
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                // AuxOutFlags3 takes the 8-byte slice just before this. The launch delay uses
                // 0.001 (a raw 150 becomes 0.15), the transbrake PWM and EGT alerts use 0.1, and
                // the frequency is unscaled.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                //<==== AuxOutFlags3

                //====> ProNitroEn
                System.Collections.BitArray
                    proNitro_Stages_EN = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray().Reverse().ToArray());
                // The 2 bytes are reversed before the BitArray is built. BitArray numbers bits
                // from the lowest bit of its first byte, so bits 0 to 7 come from the second
                // buffer byte and bits 8 to 15 from the first. For buffer bytes 0x01, 0x80, only
                // bits 7 and 8 are set. BitArray.Get throws for an index of 16 or more, so
                // ProNitro_Stages_EN must not be longer than 16.
                for (int k = 0; k < Ajuste.Config.ProNitro_Stages_EN.Length; k++)
                    Ajuste.Config.ProNitro_Stages_EN[k] = proNitro_Stages_EN.Get(k);
                //<==== ProNitroEn

                //====> Accelerometer_Gain
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                //====> GenPwmOut_MapMin_Val
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                //====> WSTGT_Target_Fast_Gear
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // After the single fast target, one 0.001-scaled value is read per element of
                // WSTGT_Target_Fast_Gear.
                for (int k = 0; k < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; k++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[k] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                //====> Fuel_Pump_Time
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                //====> RPMBasedOut_RPM_Value
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref i));

                //====> WSTGT_Target_PreLaunch
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                //====> Accel_Filter_Level
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref i)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);

                //====> DiffCtrl_Speed_Max
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref i));

                //====> LineLock_FREQ
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref i));

                //====> CamSync_Teeth_Window
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref i));

                //====> Adjust_Changer_Enable
                System.Collections.BitArray
                    adjust_Changer_EN = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray().Reverse().ToArray());
                // Same reversed-byte bit mapping as the pro-nitro stage flags: bit k of the 16-bit
                // field sets Adjust_Changer_EN[k], and the array must not exceed 16 entries.
                for (int k = 0; k < Ajuste.Config.Adjust_Changer_EN.Length; k++)
                    Ajuste.Config.Adjust_Changer_EN[k] = adjust_Changer_EN.Get(k);

                //====> GearChangeOut_PowerRed_Dur/Ign/Cut
                for (int k = 0; k < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; k++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[k] = Convert.ToDouble(buffer.ToShort(ref i));
                // The power-reduction durations, ignition values and cut levels are read as three
                // separate runs, each as long as its own array. Only the ignition run is scaled
                // (by 0.1).
                for (int k = 0; k < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; k++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[k] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int k = 0; k < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; k++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[k] = Convert.ToDouble(buffer.ToShort(ref i));

                //====> GearDetect_Delay
                for (int k = 0; k < Ajuste.Config.GearDetect_Delay.Length; k++)
                    Ajuste.Config.GearDetect_Delay[k] = Convert.ToDouble(buffer.ToShort(ref i));

                //====> PitLimit_Speed/Cut/ETC_Value
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref i));
                // Pit-limit speed and cut are unscaled. The ETC maximum uses 0.1.
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                //====> Map_Average_Samples
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref i));

                //====> Map_DigFilter_FC/QFactor
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref i));
                // The filter cut-off is unscaled. The Q factor uses 0.01: a raw 71 becomes 0.71.
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                //====> Transbreak_Timeout/AddSafe_Attempts/AddSafe_PWM
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The number of attempts is stored unscaled, between two 0.1-scaled values.
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                //====> Eletro1_PWM_Freq/Duty_AC
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref i);
                // The Eletro1 PWM frequency is stored raw. Its duty cycle uses 0.1.
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                //====> AuxOutFlags4
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                //====> Inj_Lambda_FastProt_Time
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref i));

                //====> Speed_Wheel_Lock
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                //====> TractionCtrlFlags
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                //====> Traction Control Table
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));
                // Only slip and the two lock times in this group use 0.1. RPM and speed bounds are
                // unscaled.
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Tables_Qtty is stored as a number only. It does not decide how many analog
                // levels are read next.
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref i));

                // This loop is bounded by the constant Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH
                // rather than the array's own Length. The constant alone fixes how many bytes are
                // used, and TractionCtrl_Analog_Levels must have at least that many elements, or
                // the assignment throws IndexOutOfRangeException.
                for (int k = 0; k < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; k++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[k] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref i));
                // Retard and ETC limits use 0.1. The cut limit is unscaled.
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Each of the eight generic outputs gets its own 2-byte slice, 16 bytes in all,
                // passed along with the matching existing GenericOutput object, in order 1 to 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref i, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref i, 2));

                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // All nine traction-control PID gains use 0.001: a raw 1250 becomes 1.25. The loop
                // time after them is unscaled.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref i));

                // Retard level and range are unscaled. The retard limit uses 0.1.
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The analog window uses 0.001.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                //====> Flex Fuel Safe Mixture
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref i) * 0.1);

                //====> K-Factors
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref i));
                // The four flow K-factors are stored unscaled.
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref i));

                //====> MechFuel Stages
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref i, 22));
                // Each of the eight mechanical fuel stages takes a 22-byte slice, 176 bytes in
                // all, decoded in order 1 to 8.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref i, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref i, 22));

                //====> Fast TPS Dead Zone / Decay TPS Dead Zone
                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref i) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref i) * 0.1);

                //====> Last Gear Timeout
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref i) * 0.01);

                //====> Nitro 2
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The second nitro group follows the same pattern as the first: TPS and two-step
                // values at 0.1, PWM raw, RPM bounds unscaled, and ramp and delay times at 0.01.
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref i);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                //====> Gear Controller Launch Block
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                //====> VVTI
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref i, 16));
                // Each of the four VVTI channels takes a 16-byte slice, 64 bytes in all, in the
                // order intake 1, exhaust 1, intake 2, exhaust 2.
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref i, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref i, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref i, 16));

                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref i));
                // Both flywheel tooth counts are unscaled. The blip ETC opening that follows uses
                // 0.1, and its timeout is unscaled.
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref i));

                // The cam sync teeth table takes a 32-byte slice, and the 0.1-scaled tolerance
                // follows it.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref i, 32));

                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Each of the four cam sensors takes a 40-byte slice, 160 bytes in all. This is
                // the last data in the buffer that this method reads.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref i, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref i, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref i, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref i, 40));

                // Divisors start at 1, which leaves a flow with no decimal places unchanged.
                double
                    maxDecAValue = 1d,
                    maxDecBValue = 1d;

                // Inj_BankA_FuelFlow_DecQtty picks the divisor: 2 gives 100, 1 gives 10, and any
                // other value, including 0, keeps 1. A raw bank A flow of 4500 is stored as 45.0
                // with DecQtty 2, as 450.0 with DecQtty 1, and as 4500.0 otherwise.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    maxDecAValue = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    maxDecAValue = 10d;

                // Bank B picks its divisor the same way, from its own DecQtty setting, independent
                // of bank A.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    maxDecBValue = 100d;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    maxDecBValue = 10d;

                // The two total flows are the last fields assigned. They come from the locals read
                // in the lambda section, divided by the divisors just chosen.
                Ajuste.Config.InjBankA_TotalFlow = fuelInjBankA_TotalFlow / maxDecAValue;
                Ajuste.Config.InjBankB_TotalFlow = fuelInjBankB_TotalFlow / maxDecBValue;

            }
            catch (Exception ex)
            {
                // The caught exception is thrown again to the caller. Fields already assigned are
                // not reverted.
                throw ex;
            }
        }

    }

}
