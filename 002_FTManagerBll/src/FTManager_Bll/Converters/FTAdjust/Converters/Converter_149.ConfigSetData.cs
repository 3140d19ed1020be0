/*
 * Decodes one flat binary configuration block into the fields of Ajuste.Config, as part of the
 * Converter_149 partial class. ConfigSetData walks the buffer with a single offset, ptr, and every
 * read consumes from it. Fields are therefore decoded strictly in buffer order, and each field's
 * position depends on every read before it. Scalar values are read as signed or unsigned 16-bit
 * numbers, or as single bytes, and multiplied by fixed factors into working units. Flag groups and
 * tables are cut out as sub-arrays and handed to the *_SetData helpers of the same class. Two
 * injector flow values are held in locals and converted last, because their divisor comes from
 * flags that are only known once the whole block is decoded.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using Configuration = FTManager_Bll.FTAdjust.Configuration;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;
using Bytedata = System.Collections.Generic.List<byte>;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_149 : IConverter
    {
        #region " Ajuste Conversion "

        /// <summary>
        /// Reads the block in one pass from offset zero and writes each result straight into
        /// Ajuste.Config; nothing is returned. The caller must supply bytes laid out exactly in the
        /// order of the reads below. Nothing here checks the length, so any shortfall is left to
        /// the read helpers to report. Bytes beyond the last read are ignored. Inserting, removing
        /// or reordering any read shifts every later field to the wrong offset.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Assignments go directly onto Ajuste.Config with no staging copy. If a read throws
            // partway through, the fields already assigned keep their new values and the rest keep
            // their old ones, and the exception still reaches the caller.
            try
            {
                // The engine flags block sits at offset zero. All later offsets follow from the
                // sizes consumed in order from here.
                int ptr = 0;
                // Takes 8 bytes of engine flags. Counting two bytes per short, the injection angle
                // table that follows starts at offset 8.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                // The 96 * 2 bytes are 192 bytes, or 96 two-byte entries. On that count this table
                // covers offsets 8 to 199, and RotaryTimeSplit starts at 200.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ptr, 96 * 2));
                // Scaled by 0.01, so the value carries two decimals: a raw 1500 becomes 15.00.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01; //-- Rotativo 
                // Kept as the raw integer with no scaling. Because the read is signed, the largest
                // value that can arrive is 32767.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref ptr);
                // Takes 64 bytes, which is 32 two-byte entries for the ignition angle table.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref ptr, 32 * 2));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref ptr);
                // Cast straight from the unsigned number to the enum. A C# enum cast accepts any
                // number, so an unknown code is stored as-is rather than being rejected or
                // replaced, unlike the TryParseEnum fields further down.
                Ajuste.Config.WheelType = (Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref ptr);
                // Read unsigned, so the full range 0 to 65535 stays positive. The neighbouring
                // ToShort fields would turn values above 32767 negative.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref ptr);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref ptr);
                // Tenths of a unit: a raw 60 gives 6.0, and a raw -15 gives -1.5 because the read
                // is signed.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Thousandths: a raw 1500 gives a threshold of 1.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Takes 48 bytes, which is 24 two-byte entries, for the wheel gap table.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref ptr, 24 * 2));
                // Takes a 2-byte flag word. Its bits are decoded by EditionModeFlags_SetData
                // rather than here.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));
                // Thousandths, so a raw 2500 gives 2.5. The signed read caps the value at 32.767.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.StartRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref ptr);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Takes the 2-byte launch control flag word.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref ptr);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref ptr);
                // The number of values read equals the length of the FiringOrder array, so the
                // bytes consumed here depend on how that array is sized. Resizing it moves every
                // later field. Each entry is read unsigned.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref ptr);
                // --- New data 
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));
                // Tenths: a raw 1000 gives 100.0.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // These ETC gains are stored as raw integers with no scaling. The lambda
                // closed-loop gains further down are scaled by 0.1, and the traction-control gains
                // by 0.001.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref ptr);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref ptr);
                // Eight min/max values are stored unscaled as raw signed integers, each taking one
                // short in the order shown.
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
                // Takes the 2-byte idle flag word.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref ptr);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref ptr);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref ptr);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref ptr) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref ptr) * 0.1;
                // Both limits and the cold percentage are in tenths: a raw 355 gives 35.5.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Thousandths: a raw 850 gives 0.85. Banks A and B are read as two separate
                // consecutive shorts.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref ptr);
                // Takes 8 bytes of auxiliary output flags.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                // Six electro values in tenths, read in two groups of three, first set 1 and then
                // set 2.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Thousandths, so the high and low map output limits keep three decimals.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // Four single-byte reads. Each one indexes the buffer and moves ptr on by exactly
                // one. Their values are 0 to 255, and together they take four bytes.
                Ajuste.Config.WheelBias = buffer[ptr++];
                Ajuste.Config.WheelPeak = buffer[ptr++];
                Ajuste.Config.CamBias = buffer[ptr++];
                Ajuste.Config.CamPeak = buffer[ptr++];
                // Both trims are in thousandths: a raw 1050 gives 1.05.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // The RPM thresholds for this block and the VTEC block are unscaled integers. Only
                // the TPS and enrichment values are in tenths.
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref ptr);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref ptr);
                // TPS outputs at 0 and 100 are tenths. Boost_PWM that follows is unscaled.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref ptr);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref ptr);
                // CutOff_Delay is in tenths: a raw 25 gives 2.5.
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
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // The length of this flag block comes from AlertasFlagsType.SIZE_BYTES rather than
                // a literal. Changing that constant changes where every later field is read from.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // No scale factor is applied here, unlike its neighbours. The raw value is kept in
                // whole units.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref ptr);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref ptr);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref ptr);
                // These four idle control values are converted to double without any scaling.
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Start-up, temperature and enrichment values are tenths. The two RPM values are
                // whole units.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // The size of the wheel flag block is taken from WheelFlagsType.SIZE_BYTES. It has
                // to match the bytes actually present for the following wheel and tyre fields to
                // line up.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                // Front and rear wheel fields follow the same pattern: tooth count and width are
                // unscaled, and height, rim and slick height are in tenths.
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
                // Tooth and blade counts and RPM dividers are kept as whole numbers.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Hundredths: a raw 410 gives a ratio of 4.10.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The count read comes from the GearRPMDrop array length, and the values are
                // unsigned and unscaled.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref ptr);
                // Hundredths: a raw 35 gives 0.35.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // Unsigned hundredths: a raw 285 gives 2.85, and the largest possible ratio is
                // 655.35. An unsigned short times a double already gives a double, so no Convert
                // is needed.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref ptr) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Takes a fixed 20-byte gear ramp block.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref ptr, 20));
                // Pressure in thousandths. The cut RPM that follows is unscaled.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Stored as an int, unlike most of the surrounding values, which are doubles.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref ptr));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref ptr);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref ptr);
                // Read unsigned and scaled to hundredths, so a raw 350 gives 3.50. The count
                // follows the array length.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref ptr)) * 0.01;
                // Two more single-byte reads, each advancing ptr by one.
                Ajuste.Config.WheelPeakLo = buffer[ptr++];
                Ajuste.Config.CamPeakLo = buffer[ptr++];
                // One unscaled signed value is read per element of ShiftAlertOutRpmGear.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref ptr);
                // The temperature and the three gains are in tenths, and the cut target is in
                // thousandths: a raw 850 gives 0.850.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // Both bank flows are kept raw in locals. The divisor that scales them is chosen
                // at the end from Ajuste.Config.AuxOutFlags2, once every flag block in this buffer
                // has been decoded.
                double injBankAFlow = Convert.ToDouble(buffer.ToShort(ref ptr));
                double injBankBFlow = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The raw short goes through TryParseEnum together with the property's current
                // value, rather than through a direct cast as WheelType does.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref ptr), Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref ptr);
                // One unscaled value is read per element of ShiftAlertRpmGear, after the single
                // ShiftAlertRPM value.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // Converted the same way as FuelType, passing the current TwoStepSensor value as
                // the second argument.
                Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref ptr), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Takes the 2-byte pro nitro flag word.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Injection stage delays and then ignition stage delays, in hundredths. Each loop
                // consumes one short per element of its own array.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Takes 8 bytes of the second auxiliary flag block. Ajuste.Config.AuxOutFlags2 is
                // read after parsing to pick the injector flow divisors.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                // Time values in this run are hundredths, for example a raw 150 gives 1.50. RPM,
                // drive-shaft and speed values are unscaled.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // PWM, enrichment and retard values are tenths. The RPM limits that follow are
                // unscaled, and the ramp time is in hundredths.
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
                // One hundredths value is read per element of ProNitroReturnDelay.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // Heights, yaw rates and retards are tenths. Ramps and durations are hundredths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // Nitro off and start delays and ramps are all in hundredths. The cut level and
                // range between them are unscaled.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // The rev, speed and retard ranges are unscaled whole units.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The lock time is in tenths, and the RPM and cut values are unscaled.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Takes the 4-byte injector and lambda sensor flag block.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));
                // Delay and duration are in hundredths, timing is in tenths, and the cut level is
                // unscaled.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Targets, pressures and gains in this group are thousandths, so a raw 1200 gives
                // 1.200. TPS values are tenths, the off delay is in hundredths, and the output
                // frequency is kept raw.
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
                // Takes the 4-byte wastegate flag block, which sits between the wastegate gains
                // and the two maximum pressures.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Three consecutive per-element arrays: durations unscaled, ignition in tenths,
                // cut levels unscaled. Each loop takes one short per element.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The gain is unscaled, the lock time is in hundredths, and both forces are in
                // thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // Takes 8 bytes for the third auxiliary flag block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Both exhaust temperature alert limits are in tenths.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Takes two bytes, reverses them, and wraps them in a BitArray, which numbers bits
                // from the least significant bit of its first byte. Buffer bytes 0x01, 0x02 become
                // 0x02, 0x01, which sets BitArray indexes 1 and 8. These are the same bit numbers
                // that are set in the 16-bit word 0x0102.
                var arrayflags = new BitArray(buffer.SubArrayFromRefIdx(ref ptr, 2).ToArray().Reverse().ToArray());
                // Only the first ProNitro_Stages_EN.Length bits are used. Any remaining bits of
                // the 16 are ignored, and BitArray.Get throws if the array is longer than 16.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = arrayflags.Get(i);
                // The gain is in hundredths, while the map minimum and the fast targets are in
                // thousandths.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // One thousandths value is read per element of WSTGT_Target_Fast_Gear.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // Converted like FuelType, with the current Accel_Filter_Level passed as the
                // second argument.
                Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum<Configuration.Config.AccelFilterEnum>(buffer.ToShort(ref ptr), Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Decoded the same way as the pro nitro stage bits: two reversed bytes in a
                // BitArray, with one bit per element of Adjust_Changer_EN.
                var arrayflags2 = new BitArray(buffer.SubArrayFromRefIdx(ref ptr, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = arrayflags2.Get(i);
                // Four arrays are read back to back: power-reduction durations, ignition in
                // tenths, cuts, then gear detect delays. Each consumes one short per element of
                // its own array.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The speed and cut values are unscaled, and the ETC maximum is in tenths.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // The sample count and the filter cutoff are unscaled, and the Q factor is in
                // hundredths.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // The timeout and PWM are in tenths, and the attempt count is unscaled.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref ptr);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Takes 8 bytes for the fourth auxiliary flag block.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref ptr));
                // Hundredths: a raw 1250 gives 12.50.
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                // Takes 8 bytes of traction control flags before the traction control values.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // This field is read as an unscaled quantity, and it does not change how many
                // analog levels are read next.
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The count comes from the TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant, not from
                // the array length. The array must have at least that many elements, and the block
                // takes twice that many bytes.
                for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                // The reaction level and the maximum cut are unscaled, while the maximum retard
                // and ETC values are in tenths.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref ptr));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Each generic output receives its own 2-byte slice and the configuration object
                // it fills. The eight calls take 16 bytes in order, from output 1 through output
                // 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref ptr, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref ptr, 2));
                // The cold and hot start ETC position references are in tenths.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                // Cut, retard and ETC PID gains for traction control are all in thousandths, so a
                // raw 25 gives 0.025. The loop time that follows is unscaled.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The lock time is in tenths and the minimum RPM is unscaled. This is the last
                // value read from the buffer.
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref ptr));
                //-- Traduzir alguns itens 
                double injBankADivisor = 1;
                // Both divisors start at 1. That is the value used when the flag holds 0, or any
                // value other than 1 or 2.
                double injBankBDivisor = 1;
                // Bank A's divisor is chosen by its own flag. With a raw flow of 1234, a flag of 2
                // gives 12.34, a flag of 1 gives 123.4, and anything else leaves it at 1234.
                if ((Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2))
                    // ' 0 (default): TotalInjFlow=2500cc, 1: TotalInjFlow=250cc, 2: Total InjFlow=25cc
                    injBankADivisor = 100;
                else if ((Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1))
                    injBankADivisor = 10;
                // Bank B is checked independently of bank A, so the two banks can use different
                // decimal precisions.
                if ((Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2))
                    // ' 0 (default): TotalInjFlow=2500cc, 1: TotalInjFlow=250cc, 2: Total InjFlow=25cc
                    injBankBDivisor = 100;
                else if ((Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1))
                    injBankBDivisor = 10;
                // Both totals are assigned only here, after the divisors are chosen, so they
                // always reflect the flags decoded in this same pass.
                Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / injBankADivisor;
                Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / injBankBDivisor;
            }
            catch (Exception ex)
            {
                // Every exception raised by a read or a SetData helper is thrown again to the
                // caller, so parsing failures are not swallowed here.
                throw ex;
            }
        }

        #endregion
    }
}
