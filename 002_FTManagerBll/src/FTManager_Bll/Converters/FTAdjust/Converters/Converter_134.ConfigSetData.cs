/*
 * Decodes one flat binary configuration block into the shared Ajuste.Config object, reading each
 * field in the order it is laid out in the buffer. A single cursor, ptr, is passed by reference to
 * every ByteArray read, so each read starts where the previous one ended. The position of every
 * field therefore depends on the sizes of all the fields before it. Scalar values are stored
 * either as the raw integer or multiplied by a fixed decimal factor, while packed flag groups are
 * cut out as sub-arrays and handed to their own *_SetData helpers. Array fields receive as many
 * values as their existing length, and the two injector bank flows are read early but finished
 * last, once the flag group that sets their decimal places has been decoded.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    #region Converter_134
    /// <summary>
    /// Converter para Ajuste com versão 1.3.4
    /// </summary>
    public partial class Converter_134 : IConverter
    {
        #region Métodos Privados

        /// <summary>
        /// Fills Ajuste.Config in place, with no staging copy. If a read throws partway through,
        /// the fields assigned before it keep their new values and the later fields keep their
        /// previous ones. The method never compares the final ptr with the buffer length, so any
        /// bytes after the last field are ignored.
        /// </summary>
        private void ConfigSetData(FTManager_Bll.Util.ByteArray buffer)
        {
            try
            {
                // This cursor is shared by every read below. Inserting, removing or resizing any
                // read shifts every field that follows it, so the sequence must match the buffer
                // layout exactly.
                int ptr = 0;

                // Each flag group is taken as a fixed-size sub-array and decoded by its own
                // helper. The byte count passed here, not the helper, decides how far ptr moves,
                // so it must match the size the helper expects.
                this.EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

                // The injection angle table is consumed as one 192-byte block, so ptr moves 192
                // bytes in a single step.
                this.InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ptr, 192));

                // Scaled fields store the raw integer times a fixed factor. With factor 0.01, a
                // raw 1550 becomes 15.50.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // Fields without a factor, such as this one, keep the raw integer unchanged.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref ptr);

                this.IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ptr, 64));

                Ajuste.Config.NoCilindros = buffer.ToShort(ref ptr);
                // A direct cast turns any number read here into the enum value, even one the enum
                // does not define. FuelType and TwoStepSensor further down go through TryParseEnum
                // instead.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref ptr);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref ptr);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref ptr);
                // Factor 0.1 keeps one decimal place: a raw 65 gives 6.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Factor 0.001 keeps three decimal places: a raw 500 gives 0.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The wheel gap table is taken whole as the next 48 bytes, followed by two bytes
                // of edition-mode flags.
                this.WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref ptr, 48));

                this.EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));

                // MaxPress uses factor 0.001, so a raw 2500 gives 2.5. The RPM limits that follow
                // are stored unscaled.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.StartRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Two bytes of launch-control flags sit between the two-step values and the bank
                // output numbers.
                this.LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref ptr);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref ptr);

                // One ToUShort value is read per existing FiringOrder element. The array's length,
                // set outside this method, decides how many values are consumed, so a different
                // length moves every later field.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref ptr);

                // Four bytes of throttle flags come first. Of the ETC values that follow, only
                // ETC_MaxTpsOpen is scaled, by 0.1.
                this.ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));

                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // The PID gains for both ETC channels and the Borb and Pedal max/min pairs are all
                // stored as raw integers, read in the order of their assignments.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref ptr);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref ptr);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref ptr);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref ptr);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref ptr);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref ptr);

                // Two bytes of idle flags precede the idle step, frequency and reaction values.
                this.IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));

                Ajuste.Config.MaxStep = buffer.ToShort(ref ptr);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref ptr);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref ptr);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref ptr) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref ptr) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Both dead times use factor 0.001: a raw 1200 gives 1.2.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref ptr);

                // Eight bytes of auxiliary output flags. AuxOutFlags2 and AuxOutFlags3 are read
                // much later as separate eight-byte groups.
                this.AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

                // Both Eletro groups read a high temperature, a low temperature and a fuel
                // compensation, each with factor 0.1. The MAP output limits after them use 0.001.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // These four fields are single bytes read through the indexer, so ptr advances by
                // one for each. Together they take as many bytes as two 16-bit reads.
                Ajuste.Config.WheelBias = buffer[ptr++];
                Ajuste.Config.WheelPeak = buffer[ptr++];
                Ajuste.Config.CamBias = buffer[ptr++];
                Ajuste.Config.CamPeak = buffer[ptr++];
                // The cylinder trim bounds use factor 0.001. The AC values after them use 0.1 for
                // TPS and enrichment, while RPM and delay stay raw.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref ptr);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref ptr);
                // The Boost and Nitro TPS points use 0.1, and their PWM values are stored
                // unscaled.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref ptr);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref ptr);
                // CutOff_Delay uses factor 0.1: a raw 15 gives 1.5.
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref ptr);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref ptr);
                // This is the last scalar before the alert flags, so its size decides where the
                // alert group begins.
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // The byte count comes from AlertasFlagsType.SIZE_BYTES rather than a literal.
                // Changing that constant changes how much this group consumes and shifts all later
                // fields.
                this.AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, AlertasFlagsType.SIZE_BYTES));

                // In the idle block, positions and advance compensations use factor 0.1. Load RPM
                // compensation, approach rate, dead band, delta and boundary RPM are stored
                // unscaled.
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // The idle PID gains are raw integers, like the ETC gains above.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref ptr);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref ptr);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref ptr);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The auxiliary idle start-up, temperature and enrichment values use 0.1, and the
                // RPM and retry RPM stay raw.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // As with the alert flags, the size comes from WheelFlagsType.SIZE_BYTES, so this
                // group's length follows that type's definition.
                this.WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));

                // Tooth counts and widths are stored unscaled. Heights, rims and slick heights use
                // factor 0.1, for the front and the rear alike.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The blade counts and RPM dividers for both boost sensors are stored unscaled.
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref ptr));
                // DriveShaftRatio uses factor 0.01: a raw 410 gives 4.10.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));

                // One unsigned, unscaled value is read per existing GearRPMDrop element.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref ptr);

                // Both gear delays use factor 0.01: a raw 25 gives 0.25.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref ptr) * 0.01;

                // The gear-change retard and the ignition timing bounds all use factor 0.1.
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Gear ramps are handed over as one 20-byte block.
                this.GearRamps_SetData(buffer.SubArrayFromRefIdx(ref ptr, 20));

                // ThreeStepStartPress uses 0.001, and ThreeStepCutRPM is stored unscaled.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                // GearQtde is read after the gear arrays above, and those loops use their arrays'
                // own lengths, so this count has no effect on how many gear values were consumed.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref ptr));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref ptr);

                // One unsigned value is read per GearAnalogLevels element, with factor 0.01: a raw
                // 330 gives 3.30.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref ptr)) * 0.01;

                // Two more single-byte fields, read through the indexer like WheelPeak and CamPeak
                // earlier, each moving ptr by one.
                Ajuste.Config.WheelPeakLo = buffer[ptr++];
                Ajuste.Config.CamPeakLo = buffer[ptr++];

                // This array is filled unscaled. It is separate from ShiftAlertRpmGear, which is
                // read further down.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ptr));

                // ShiftAlertOutFirstGearTime uses 0.01, ProNitro_Stages is raw, and the lambda
                // loop temperature and gains use 0.1.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref ptr);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // The lambda cut target uses factor 0.001: a raw 850 gives 0.85.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // The bank flows are kept in locals instead of being stored here. Their decimal
                // places are set by AuxOutFlags2, which is decoded further down, so they are
                // divided and assigned only at the end.
                double injBankAFlow = Convert.ToDouble(buffer.ToShort(ref ptr));
                double injBankBFlow = Convert.ToDouble(buffer.ToShort(ref ptr));

                // The loop time and the lower and upper RPM bounds of the closed lambda loop are
                // stored unscaled.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The raw value goes to TryParseEnum together with the current FuelType as its
                // second argument, unlike the direct cast used for WheelType.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref ptr), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref ptr);

                // The count comes from the ShiftAlertRpmGear length, and the values are stored
                // unscaled.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ptr));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // Uses the same TryParseEnum pattern as FuelType, passing the current
                // TwoStepSensor as the second argument.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref ptr), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref ptr));

                // Two bytes of ProNitro flags precede the ProNitro TPS on and off thresholds,
                // which use factor 0.1.
                this.ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Two arrays are read back to back: all injection stage delays first, then all
                // ignition stage delays, each sized by its existing array and scaled by 0.01.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // AuxOutFlags2 must be decoded before the injector flow divisors are chosen at the
                // end, because those divisors read its fuel-flow decimal quantities.
                this.AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

                // Timeouts, times and pulses use 0.01, TPS values use 0.1, and RPM, drive shaft
                // and speed values are stored unscaled.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // The two-step PWM, enrichment and retard values use 0.1. The nitro RPM bounds are
                // raw, and the ramp and gear-change times use 0.01.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // One value is read per ProNitroReturnDelay element, with factor 0.01.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;

                // The cam sync position and the wheelie heights, yaw rates and retard use 0.1, and
                // the ramp and duration values use 0.01.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // Each nitro off and start delay and ramp uses factor 0.01: a raw 120 gives 1.20.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // Cut levels, cut ranges and limiter ranges are stored unscaled. The two-step lock
                // time uses 0.1.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref ptr));

                // Four bytes of injection and lambda sensor flags come before the gear-change
                // power-reduction values.
                this.InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));

                // The power-reduction delay and duration use 0.01, the timing uses 0.1, and the
                // cut level is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Wastegate targets, pressures and gains use 0.001, the TPS limits use 0.1 and the
                // off delay uses 0.01. Wstgt_Output_Freq alone stays a raw integer.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref ptr);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // Four bytes of wastegate flags separate the gain and CO2 values from the maximum
                // MAP pressures.
                this.WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));

                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Three gear-control arrays are consumed in order: all durations, then all
                // ignition values, then all cut levels. Only the ignition values are scaled, by
                // 0.1.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref ptr));

                // The strain-gauge gain is raw, the lock time uses 0.01 and both force thresholds
                // use 0.001.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

                // This is the third eight-byte auxiliary flag group, read after the gear detection
                // values.
                this.AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

                // The launch delay and transbrake frequency are raw, and the transbrake PWM and
                // the EGT alert limits use 0.1.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

                // Both divisors default to 1, so a fuel-flow decimal quantity other than 1 or 2
                // leaves the raw flow unchanged.
                double injBankADivisor = 1d;
                double injBankBDivisor = 1d;

                // A quantity of 2 divides by 100 and a quantity of 1 divides by 10. A raw 2350
                // therefore gives 23.50, 235.0, or 2350 in any other case.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) injBankADivisor = 100d; else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) injBankADivisor = 10d;
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) injBankBDivisor = 100d; else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) injBankBDivisor = 10d;

                // These two fields are assigned only after every read above has succeeded, so a
                // failed decode never changes the bank flows.
                Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / injBankADivisor;
                Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / injBankBDivisor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
    #endregion
}
