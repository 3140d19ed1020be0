/*
 * Converts the settings in Ajuste.Config into ByteArray buffers for Converter_127, one method per
 * section. The table methods write each entry as scaled 16-bit values and then pad up to a fixed
 * capacity constant. The flag methods set booleans and enum codes at fixed positions in a
 * BitArray, pass it through BitMisc.FromReverseBitArray and append the result.
 * AlertasFlags_GetBuffer is the only method that calls others here: it joins the enabled-flags and
 * action-flags buffers with the scaled alert limits. Each method builds a new buffer from
 * Ajuste.Config and keeps no state of its own, so the call order does not matter here.
 */
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System;
using System.Collections;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_127 : IConverter
    {
        #region Tabelas

        /// <summary>
        /// Writes three unsigned 16-bit values per injection angle entry: Saida, Bancada and the
        /// angle times ten, so an angle of 15 is sent as 150. Entries come out in the order that
        /// Table.Keys enumerates them.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            var arr = new ByteArray();
            // item is declared outside the loop so that, after the foreach, it still holds the
            // last entry written, which the padding loop repeats. It stays null only when the
            // table has no entries.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem item = null;
            foreach (var key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];
                // Convert.ToUInt16 throws OverflowException for any value below 0 or above 65535,
                // and the whole buffer is then not built.
                arr.Add(Convert.ToUInt16(item.Saida));
                arr.Add(Convert.ToUInt16(item.Bancada));
                // If Angulo holds a fraction, Convert.ToUInt16 rounds the product to the nearest
                // whole number instead of truncating it. Products above 65535 throw
                // OverflowException.
                arr.Add(Convert.ToUInt16(item.Angulo * 10));
            }
            // Pads the table to INJANGLETABLECAPACITY entries so the block always has the same
            // size. Each pad repeats the last real entry, so a table of 5 entries with capacity 8
            // writes that fifth entry 3 more times. An empty table is padded with zeros.
            for (var i = 0; i < (FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count); i++)
            {
                // When the table holds more entries than the capacity, the loop bound is negative
                // and no padding runs. Every entry is still written, so the block is then longer
                // than the capacity.
                if (item == null) { arr.Add(Convert.ToUInt16(0)); arr.Add(Convert.ToUInt16(0)); arr.Add(Convert.ToUInt16(0)); continue; }
                arr.Add(Convert.ToUInt16(item.Saida));
                arr.Add(Convert.ToUInt16(item.Bancada));
                arr.Add(Convert.ToUInt16(item.Angulo * 10));
            }
            return arr;
        }

        /// <summary>
        /// Writes two unsigned 16-bit values per ignition angle entry, Saida and the angle times
        /// ten, so 20 is sent as 200. It then pads to IGNANGLETABLECAPACITY in the same way as the
        /// injection table.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            var arr = new ByteArray();
            // Holds the last entry written so the padding below can repeat it; it is null only for
            // an empty table.
            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem item = null;
            foreach (var key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];
                arr.Add(Convert.ToUInt16(item.Saida));
                // The same rounding and the 0 to 65535 limit of Convert.ToUInt16 apply here as in
                // the injection table.
                arr.Add(Convert.ToUInt16(item.Angulo * 10));
            }
            // Pads the ignition table to IGNANGLETABLECAPACITY by repeating the last real entry,
            // two words each. An empty table is padded with zeros.
            for (var i = 0; i < (FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count); i++)
            {
                if (item == null) { arr.Add(Convert.ToUInt16(0)); arr.Add(Convert.ToUInt16(0)); continue; }
                arr.Add(Convert.ToUInt16(item.Saida));
                arr.Add(Convert.ToUInt16(item.Angulo * 10));
            }
            return arr;
        }

        /// <summary>
        /// Writes three unsigned 16-bit values per wheel gap entry: GapTeeth, TeethNextGap and
        /// Threshold times 1000, so a threshold of 0.25 is sent as 250. It then pads to
        /// WHEELGAPSETUPTABLECAPACITY.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            var arr = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem item = null;
            foreach (var key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];
                arr.Add(Convert.ToUInt16(item.GapTeeth));
                arr.Add(Convert.ToUInt16(item.TeethNextGap));
                // Because of the factor of 1000, a threshold whose product exceeds 65535 (above
                // 65.535) or is negative throws OverflowException.
                arr.Add(Convert.ToUInt16((item.Threshold) * 1000));
            }
            // Pads with copies of the last gap entry up to WHEELGAPSETUPTABLECAPACITY. An empty
            // table is padded with zeros.
            for (var i = 0; i < (FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count); i++)
            {
                if (item == null) { arr.Add(Convert.ToUInt16(0)); arr.Add(Convert.ToUInt16(0)); arr.Add(Convert.ToUInt16(0)); continue; }
                arr.Add(Convert.ToUInt16(item.GapTeeth));
                arr.Add(Convert.ToUInt16(item.TeethNextGap));
                arr.Add(Convert.ToUInt16((item.Threshold) * 1000));
            }
            return arr;
        }

        #endregion

        #region Flags

        /// <summary>
        /// Packs eleven mode choices into bits 0 to 10 of a 16-bit set, and bits 11 to 15 stay
        /// false. A bit is cleared only for Simples, or for Auto on the pin modes, so every other
        /// enum value gives the same set bit.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            var arr = new ByteArray();
            // All 16 bits start false, so positions that no line sets are sent as zero.
            var bit = new BitArray(16, false);
            // bits 0-3
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bit.Set(0, false);
            else bit.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bit.Set(1, false);
            else bit.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) bit.Set(2, false);
            else bit.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bit.Set(3, false);
            else bit.Set(3, true);
            // bits 4-7
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bit.Set(4, false);
            else bit.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) bit.Set(5, false);
            else bit.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) bit.Set(6, false);
            else bit.Set(6, true);
            // The pin modes are compared with PinModeEnum.Auto rather than
            // EditionModeEnum.Simples. Auto clears the bit and any other pin mode sets it.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) bit.Set(7, false);
            else bit.Set(7, true);
            // bits 8-11
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) bit.Set(8, false);
            else bit.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) bit.Set(9, false);
            else bit.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) bit.Set(10, false);
            else bit.Set(10, true);

            // The Set indexes above are positions in the BitArray handed to
            // BitMisc.FromReverseBitArray. Moving a field to another index changes the value that
            // is appended.
            var arrReversed = BitMisc.FromReverseBitArray( bit );
            arr.Add(arrReversed);
            return arr;
        }

        /// <summary>
        /// Uses all 16 bits: enable booleans, one-bit enum choices and a two-bit TwoStepInputMode
        /// field at 13 and 14. Each enum comparison sets its bit only for the one named value, for
        /// example only Avancado for the retard modes.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            var arr = new ByteArray();
            var bit = new BitArray(16, false);
            bit.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bit.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bit.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bit.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bit.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bit.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Any LaunchAdvancedModeEnum value other than Avancado clears bit 6. The same rule
            // applies to bits 9 and 12.
            bit.Set(6, (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado ? true : false) );
            bit.Set(7, (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal ? true : false) );
            bit.Set(8, (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira ? true : false));
            bit.Set(9, (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado ? true : false));
            // Only Automatico sets bit 10; every other ThreeInputModeEnum value clears it.
            bit.Set(10, (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico ? true : false));
            bit.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bit.Set(12, (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado ? true : false));
            // A BitArray built from an int exposes its bits least significant first, so twoStepInputModeBits[0] is
            // the low bit of the enum value. The two-bit field is written high bit first: a value
            // of 2 (binary 10) sets bit 13 and clears bit 14. Only the low two bits of the value
            // are kept.
            var twoStepInputModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bit.Set(13, twoStepInputModeBits[1]);
            bit.Set(14, twoStepInputModeBits[0]);
            // Bit 15 is the last position in the 16-bit set, so no free bit remains for another
            // flag here.
            bit.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            arr.Add(BitMisc.FromReverseBitArray(bit));
            return arr;
        }

        /// <summary>
        /// Fills bits 0 to 19 of a 32-bit set, and bits 20 to 31 stay false. Multi-bit enum fields
        /// are written high bit first, in the same way as TwoStepInputMode in
        /// LaunchControlFlags_GetBuffer.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            var arr = new ByteArray();
            var bit = new BitArray(32, false);
            // Convert.ToInt16 throws OverflowException if the enum value lies outside the Int16
            // range. The int[] constructor yields 32 bits, and index 0 is the lowest bit.
            var tpsTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bit.Set(0, tpsTypeBits[1]);
            bit.Set(1, tpsTypeBits[0]);
            var throttleSpeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            // A ThrottleSpeed of 5 (binary 101) sets bits 2 and 4 and clears bit 3. Only three low
            // bits are read, so a value of 9 (1001) would go out as 001.
            bit.Set(2, throttleSpeedBits[2]);
            bit.Set(3, throttleSpeedBits[1]);
            bit.Set(4, throttleSpeedBits[0]);
            var pedalModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bit.Set(5, pedalModeBits[1]);
            bit.Set(6, pedalModeBits[0]);
            bit.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            var pedalTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bit.Set(8, pedalTypeBits[1]);
            bit.Set(9, pedalTypeBits[0]);
            var throttle1TypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            // Throttle_1_Type takes three bits at 10 to 12, and Throttle_2_Type uses the same
            // layout at 17 to 19.
            bit.Set(10, throttle1TypeBits[2]);
            bit.Set(11, throttle1TypeBits[1]);
            bit.Set(12, throttle1TypeBits[0]);
            bit.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bit.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bit.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bit.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            var throttle2TypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bit.Set(17, throttle2TypeBits[2]);
            bit.Set(18, throttle2TypeBits[1]);
            bit.Set(19, throttle2TypeBits[0]);

            arr.Add(BitMisc.FromReverseBitArray(bit));
            return arr;
        }


        /// <summary>
        /// Uses bits 0 to 11 of a 16-bit set, and bits 12 to 15 stay false. ActuatorType and
        /// StepMotorType are three-bit fields written high bit first.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            var arr = new ByteArray();
            var bit = new BitArray(16, false);
            bit.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            var actuatorTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            // An ActuatorType of 4 (binary 100) sets bit 1 and clears bits 2 and 3.
            bit.Set(1, actuatorTypeBits[2]);
            bit.Set(2, actuatorTypeBits[1]);
            bit.Set(3, actuatorTypeBits[0]);
            bit.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            var stepMotorTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bit.Set(5, stepMotorTypeBits[2]);
            bit.Set(6, stepMotorTypeBits[1]);
            bit.Set(7, stepMotorTypeBits[0]);
            bit.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bit.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bit.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bit.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            arr.Add(BitMisc.FromReverseBitArray(bit));
            return arr;
        }


        /// <summary>
        /// Uses every position of a 64-bit set for the auxiliary output settings. The booleans go
        /// straight in, the one-bit enum choices come from equality tests, and the two- and
        /// three-bit enum codes are written high bit first.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            var arr = new ByteArray();
            // Without a fill argument, BitArray(64) starts all false, and every index from 0 to 63
            // is set below anyway.
            var bit = new BitArray(64);
            var eletroMode1Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bit.Set(0, eletroMode1Bits[1]);
            bit.Set(1, eletroMode1Bits[0]);
            bit.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bit.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            var eletroMode2Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bit.Set(4, eletroMode2Bits[1]);
            bit.Set(5, eletroMode2Bits[0]);
            bit.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bit.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            var fuelPumpModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bit.Set(8, fuelPumpModeBits[1]);
            bit.Set(9, fuelPumpModeBits[0]);
            bit.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            var acActuationBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bit.Set(11, acActuationBits[1]);
            bit.Set(12, acActuationBits[0]);
            bit.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bit.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bit.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bit.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bit.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            var boostModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bit.Set(18, boostModeBits[2]);
            bit.Set(19, boostModeBits[1]);
            bit.Set(20, boostModeBits[0]);
            bit.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // Only Invertida sets bit 22. NITRO_SinalSaida at bit 29 is tested against the same
            // enum value.
            bit.Set(22, (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida ? true : false));
            bit.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Only LaunchRevLimiterModeEnum.Speed sets bit 24.
            bit.Set(24, (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed ? true : false) );
            var nitroModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bit.Set(25, nitroModeBits[2]);
            bit.Set(26, nitroModeBits[1]);
            bit.Set(27, nitroModeBits[0]);
            bit.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bit.Set(29, (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida ? true : false));
            bit.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bit.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            // Bit 32 begins the upper half of the 64-bit set, which holds the idle, retard, gear
            // and lambda flags.
            bit.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bit.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bit.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bit.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bit.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bit.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bit.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bit.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            var gearDetectionModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bit.Set(40, gearDetectionModeBits[2]);
            bit.Set(41, gearDetectionModeBits[1]);
            bit.Set(42, gearDetectionModeBits[0]);
            bit.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bit.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bit.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            var driveShaftTimeBasedRetardModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            // The two drive shaft modes are two-bit fields: a value of 1 clears the first bit and
            // sets the second, for example bits 46 and 47.
            bit.Set(46, driveShaftTimeBasedRetardModeBits[1]);
            bit.Set(47, driveShaftTimeBasedRetardModeBits[0]);
            var driveShaftTimeBasedRevLimiterModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bit.Set(48, driveShaftTimeBasedRevLimiterModeBits[1]);
            bit.Set(49, driveShaftTimeBasedRevLimiterModeBits[0]);
            bit.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bit.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Only PorMarcha sets the bit here and at bit 59 for ShiftAlertMode, which is tested
            // against the same enum.
            bit.Set(52, (Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha ? true : false) );
            bit.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bit.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bit.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bit.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bit.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bit.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bit.Set(59, (Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha ? true : false) );
            bit.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bit.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bit.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            bit.Set(63, (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida ? true : false) );

            arr.Add(BitMisc.FromReverseBitArray(bit));
            return arr;
        }

        /// <summary>
        /// Builds the alert block in a fixed order: the enabled-flags buffer, the action-flags
        /// buffer, eleven scaled signed 16-bit limits and a final reserved zero. Changing that
        /// order shifts every field that follows.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            var arr = new ByteArray();
            arr.Add(AlertEnabledFlags_GetBuffer());
            arr.Add(AlertActionsFlags_GetBuffer());
            // ExcessRPM goes out unscaled, so it must lie within -32768 to 32767 or
            // Convert.ToInt16 throws OverflowException.
            arr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 gives tenths. Convert.ToInt16 rounds to the nearest whole number, so
            // 0.3 / 0.1, which is 2.9999999999999996 as a double, becomes 3, whereas a plain cast
            // would give 2.
            arr.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.InjectorOpenPrecent) / 0.1));
            // Dividing by 0.001 gives thousandths, so 2.5 is sent as 2500. The Int16 range
            // therefore caps these pressures at 32.767, and anything larger throws
            // OverflowException.
            arr.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.MinOilPressRPM_Press) / 0.001));
            arr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            arr.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.ExcessMapPress) / 0.001));
            arr.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.HighOilPress) / 0.001));
            arr.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.LowOilPress) / 0.001));
            arr.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.LowFuelPress) / 0.001));
            // HighEngineTemp is sent in tenths, so 105 becomes 1050 and the limit is 3276.7.
            arr.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.HighEngineTemp) / 0.1));
            arr.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.DifFuelPress_Press) / 0.001));
            arr.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.DifFuelPress_Error) / 0.001));
            //reserved
            arr.Add(Convert.ToInt16(0));
            return arr;
        }

        /// <summary>
        /// Sets the ten alert enable booleans at bits 0 to 9, and any further positions stay false.
        /// SIZE_BITS must be at least 10, or BitArray.Set throws ArgumentOutOfRangeException.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            var arr = new ByteArray();
            var bit = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);
            bit.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bit.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bit.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bit.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bit.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bit.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bit.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bit.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bit.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bit.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);

            arr.Add(BitMisc.FromReverseBitArray(bit));
            return arr;            
        }

        /// <summary>
        /// Packs ten three-bit action codes, one per alert, at bits 3i to 3i+2 in the same alert
        /// order as the enabled flags, filling bits 0 to 29. SIZE_BITS must be at least 30, or Set
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            var arr = new ByteArray();
            var bit = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);
            var excessRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // An ExcessRPM action of 6 (binary 110) sets bits 0 and 1 and clears bit 2. Codes
            // above 7 lose their upper bits.
            bit.Set(0, excessRPMBits[2]);
            bit.Set(1, excessRPMBits[1]);
            bit.Set(2, excessRPMBits[0]);
            var injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bit.Set(3, injectionOpenBits[2]);
            bit.Set(4, injectionOpenBits[1]);
            bit.Set(5, injectionOpenBits[0]);
            var minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bit.Set(6, minOilPressRPMBits[2]);
            bit.Set(7, minOilPressRPMBits[1]);
            bit.Set(8, minOilPressRPMBits[0]);
            var excessMAPBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bit.Set(9, excessMAPBits[2]);
            bit.Set(10, excessMAPBits[1]);
            bit.Set(11, excessMAPBits[0]);
            var highOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bit.Set(12, highOilPressBits[2]);
            bit.Set(13, highOilPressBits[1]);
            bit.Set(14, highOilPressBits[0]);
            var lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bit.Set(15, lowOilPressBits[2]);
            bit.Set(16, lowOilPressBits[1]);
            bit.Set(17, lowOilPressBits[0]);
            var lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bit.Set(18, lowFuelPressBits[2]);
            bit.Set(19, lowFuelPressBits[1]);
            bit.Set(20, lowFuelPressBits[0]);
            var highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bit.Set(21, highEngineTempBits[2]);
            bit.Set(22, highEngineTempBits[1]);
            bit.Set(23, highEngineTempBits[0]);
            var diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bit.Set(24, diferentialFuelPressBits[2]);
            bit.Set(25, diferentialFuelPressBits[1]);
            bit.Set(26, diferentialFuelPressBits[0]);
            var injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bit.Set(27, injectorsFailBits[2]);
            bit.Set(28, injectorsFailBits[1]);
            bit.Set(29, injectorsFailBits[0]);

            arr.Add(BitMisc.FromReverseBitArray(bit));
            return arr;
        }

        /// <summary>
        /// Uses bits 0 to 7 of a 16-bit set for tyre types, traction type, drive shaft speed and
        /// the speed sources. Bits 8 to 15 stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            var arr = new ByteArray();
            var bit = new BitArray(16, false);
            // Only Slick sets the tyre bits at 0, 1 and 5; every other tyre type clears them.
            bit.Set(0, (Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick ? true : false));
            bit.Set(1, (Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick ? true : false));
            var tractionTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            // TractionType is a two-bit field written high bit first, so 1 clears bit 2 and sets
            // bit 3.
            bit.Set(2, tractionTypeBits[1]);
            bit.Set(3, tractionTypeBits[0]);
            bit.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bit.Set(5, (Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick ? true : false));
            // Only SpeedSourceTypeEnum.CAN sets the source bits; any other source clears them.
            bit.Set(6, (Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN ? true : false));
            bit.Set(7, (Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN ? true : false));

            arr.Add(BitMisc.FromReverseBitArray(bit));
            return arr;
        }

        /// <summary>
        /// Writes two signed 16-bit values per gear ramp entry, Atraso times 10 and Tempo times
        /// 100, so a Tempo of 1.5 is sent as 150. It then pads to GEARRAMPTABLECAPACITY.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            var arr = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = null; 
            foreach (var key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];
                arr.Add(Convert.ToInt16((item.Atraso) * 10));
                arr.Add(Convert.ToInt16((item.Tempo) * 100));
            }
            for (int i = 0; i < (FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                // Unlike the other tables, each pad is a newly constructed GearRampItem rather
                // than a copy of the last entry. The values written are whatever that constructor
                // leaves, and no null case is possible.
                item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                arr.Add(Convert.ToInt16((item.Atraso) * 10));
                arr.Add(Convert.ToInt16((item.Tempo) * 100));
            }
            return arr;
        }

        /// <summary>
        /// Uses bits 0 to 3 of a 16-bit set: the enable flag, a two-bit StartMode and the output
        /// mode. Bits 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            var arr = new ByteArray();
            var bit = new BitArray(16, false);
            bit.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            // StartMode is written high bit first, so a value of 1 clears bit 1 and sets bit 2. A
            // value of 2 does the opposite.
            var startModeBits = new BitArray(new int[]{ Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bit.Set(1, startModeBits[1]);
            bit.Set(2, startModeBits[0]);
            // Only Invertida sets bit 3; every other output mode clears it.
            bit.Set(3, (Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false));
            arr.Add(BitMisc.FromReverseBitArray(bit));
            return arr;
        }
      
        #endregion
    }
}
