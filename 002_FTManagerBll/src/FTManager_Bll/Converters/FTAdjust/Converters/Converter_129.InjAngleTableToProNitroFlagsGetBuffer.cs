/*
 * Serializes parts of the Ajuste.Config tuning model into ByteArray blocks, one block per method,
 * and only reads the configuration. Two patterns repeat. Tables are written as one 16-bit word per
 * field, in the order the table's Keys enumerate, then padded to the table's capacity constant so
 * the block keeps a fixed slot count. Flag groups are packed into a BitArray at fixed indexes,
 * with multi-bit enum values written most significant bit first, and then appended through
 * BitMisc.FromReverseBitArray. No state is kept between calls, so the methods can run in any
 * order; AlertasFlags_GetBuffer nests the two alert flag blocks ahead of its threshold words.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_129 : IConverter
    {
        /// <summary>
        /// Each injection-angle slot is three 16-bit words: Saida, Bancada, then Angulo times ten.
        /// With Count at or below INJANGLETABLECAPACITY, the block always holds capacity × 3 words.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Holds the most recently written entry once the loop ends, and the padding loop
            // reuses it. It stays null only when the table has no entries.
            InjectionAngleItem _lastItem = null;

            // Entries are written in whatever order Table.Keys enumerates and are not re-sorted
            // here, so slot order on the wire follows that enumeration.
            foreach (int position in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                _lastItem = Ajuste.Config.InjAngleTable.Table[position];
                // Convert.ToUInt16 throws OverflowException for a value below zero or above 65535,
                // so an out-of-range Saida or Bancada aborts the whole buffer.
                buffer.Add(Convert.ToUInt16(_lastItem.Saida));
                buffer.Add(Convert.ToUInt16(_lastItem.Bancada));
                // The angle is sent in tenths of a degree: 12.5 becomes 125. Negative angles and
                // angles above 6553.5 overflow UInt16 and throw.
                buffer.Add(Convert.ToUInt16(_lastItem.Angulo * 10));
            }
            
            // The loop runs capacity minus Count times. If Count already equals or exceeds the
            // capacity, nothing is padded and nothing is trimmed, so an oversized table produces a
            // longer block.
            for (int i=0; i< InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // Three zero words keep an empty-table slot the same width as a real slot, and
                // continue skips the copy of the null item.
                if (_lastItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                // Padding repeats the last real entry. If the table is empty, _lastItem is still
                // null and zeros are written.
                buffer.Add(Convert.ToUInt16(_lastItem.Saida));
                buffer.Add(Convert.ToUInt16(_lastItem.Bancada));
                buffer.Add(Convert.ToUInt16(_lastItem.Angulo* 10));
            }

            return buffer;
        }

        /// <summary>
        /// Each slot takes two 16-bit words: output, and angle in tenths of a degree. Padding works
        /// as in the injection table and repeats the last entry, or zeros for an empty table.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            IgnitionAngleItem _lastItem = null;

            foreach (int position in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                _lastItem = Ajuste.Config.IgnAngleTable.Table[position];
                buffer.Add(Convert.ToUInt16(_lastItem.Saida));
                // Angle in tenths, as in the injection table: 7.5 degrees becomes 75. A negative
                // value makes Convert.ToUInt16 throw.
                buffer.Add(Convert.ToUInt16(_lastItem.Angulo * 10));
            }

            // The slot count comes from IGNANGLETABLECAPACITY. The same rule applies as for the
            // injection table: no padding and no trimming once Count reaches the capacity.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                if (_lastItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(_lastItem.Saida));
                buffer.Add(Convert.ToUInt16(_lastItem.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// Each wheel-gap slot is three 16-bit words: GapTeeth, TeethNextGap, then Threshold in
        /// thousandths. Slots are padded to WHEELGAPSETUPTABLECAPACITY.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            WheelGapSetupItem _lastItem = null;

            foreach (int position in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                _lastItem = Ajuste.Config.WheelGapTable.Table[position];
                buffer.Add(Convert.ToUInt16(_lastItem.GapTeeth));
                buffer.Add(Convert.ToUInt16(_lastItem.TeethNextGap));
                // Threshold is scaled by 1000: 0.35 becomes 350. Anything above 65.535 or below
                // zero throws OverflowException.
                buffer.Add(Convert.ToUInt16(_lastItem.Threshold * 1000));
            }

            // Padding repeats the last gap entry, or zeros for an empty table.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // Three zero words per missing slot when no gap entry exists, matching the
                // three-word slot width.
                if (_lastItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(_lastItem.GapTeeth));
                buffer.Add(Convert.ToUInt16(_lastItem.TeethNextGap));
                buffer.Add(Convert.ToUInt16(_lastItem.Threshold * 1000));
            }

            return buffer;
        }

        /// <summary>
        /// Packs twelve edition-mode switches into a 16-bit flag set at bits 0 to 11; bits 12 to 15
        /// stay false. A bit is cleared only for the exact Simples (or Auto) value, and any other
        /// enum value sets it.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            // Bits 0 to 6 map, in order, to injection table, ignition table, fast inject,
            // injection angle, ignition angle, wheel type and datalogger modes.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(0, false);
            else
                flags.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(1, false);
            else
                flags.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(2, false);
            else
                flags.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(3, false);
            else
                flags.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(4, false);
            else
                flags.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(5, false);
            else
                flags.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(6, false);
            else
                flags.Set(6, true);
            // The two pin-mode bits compare against PinModeEnum instead of EditionModeEnum: Auto
            // gives 0 and any other value gives 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(7, false);
            else
                flags.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(8, false);
            else
                flags.Set(8, true);
            // Bits 9 to 11 come after the pin modes: idle edition, lambda closed loop and RPM
            // settings.
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(9, false);
            else
                flags.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(10, false);
            else
                flags.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(11, false);
            else
                flags.Set(11, true);

            // The index passed to Set is the position handed to BitMisc.FromReverseBitArray.
            // Moving or renumbering a Set call therefore changes the stored layout for the device
            // side.
            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Uses all sixteen bits. Bits 0 to 12 hold booleans and single enum comparisons, bits 13
        /// and 14 hold the two-bit TwoStepInputMode, and bit 15 holds the lock-time enable.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            flags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Enum comparisons set the bit only for the named value: Avancado, AcimaCal,
            // Roda_Traseira or Automatico. Every other value writes 0.
            flags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            flags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            flags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            flags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            flags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // BitArray(int[]) puts the least significant bit at index 0, so index 1 goes to flag
            // 13 and index 0 to flag 14. For example, value 2 (binary 10) sets 13 and clears 14.
            // Only the low two bits are carried.
            BitArray TwoStepInputMode_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            flags.Set(13, TwoStepInputMode_BitArray[1]);
            flags.Set(14, TwoStepInputMode_BitArray[0]);
            flags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Packs the throttle configuration into a 32-bit flag set. Bits 0 to 19 are used and 20 to
        /// 31 stay false. Enum fields are two or three bits wide, each written high bit first.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);
            // TpsType takes bits 0 and 1. Value 1 (binary 01) leaves bit 0 clear and sets bit 1.
            BitArray _throttleTpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flags.Set(0, _throttleTpsType[1]);
            flags.Set(1, _throttleTpsType[0]);
            // ThrottleSpeed is three bits wide, so it covers values 0 to 7. For example, 5 (binary
            // 101) sets bit 2, clears bit 3 and sets bit 4.
            BitArray _throttleThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flags.Set(2, _throttleThrottleSpeed[2]);
            flags.Set(3, _throttleThrottleSpeed[1]);
            flags.Set(4, _throttleThrottleSpeed[0]);
            BitArray _pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flags.Set(5, _pedalMode[1]);
            flags.Set(6, _pedalMode[0]);
            // PedalMode sits at bits 5 and 6 above. Bit 7 flags pedal calibration, and PedalType
            // follows at bits 8 and 9.
            flags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            BitArray _pedalMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flags.Set(8, _pedalMotorType[1]);
            flags.Set(9, _pedalMotorType[0]);
            // Throttle 1 motor type fills bits 10 to 12 with three bits. Throttle 2 uses the same
            // width at bits 17 to 19, after the calibration and wire-inversion booleans at 13 to
            // 16.
            BitArray _throttle_1_MotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flags.Set(10, _throttle_1_MotorType[2]);
            flags.Set(11, _throttle_1_MotorType[1]);
            flags.Set(12, _throttle_1_MotorType[0]);
            flags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            BitArray _throttle_2_MotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flags.Set(17, _throttle_2_MotorType[2]);
            flags.Set(18, _throttle_2_MotorType[1]);
            flags.Set(19, _throttle_2_MotorType[0]);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Packs the idle configuration into 16 bits, using bits 0 to 11. Bits 12 to 15 stay false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            // ActuatorType takes bits 1 to 3 and StepMotorType bits 5 to 7, each three bits wide,
            // high bit first. Values above 7 lose their upper bits.
            BitArray _idleActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            flags.Set(1, _idleActuatorType[2]);
            flags.Set(2, _idleActuatorType[1]);
            flags.Set(3, _idleActuatorType[0]);
            flags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            BitArray _idleStepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            flags.Set(5, _idleStepMotorType[2]);
            flags.Set(6, _idleStepMotorType[1]);
            flags.Set(7, _idleStepMotorType[0]);
            // Bits 8 to 11 are the enables for open-TPS, the two electro corrections and the AC
            // correction.
            flags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            flags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Fills a 64-bit flag set in which every index from 0 to 63 is assigned exactly once. A
        /// new field needs a larger array or an existing position.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(64, false);
            // The two electro outputs are laid out alike in four bits each: a two-bit mode, then
            // the AC enable, then the temperature enable. Output 1 uses bits 0 to 3 and output 2
            // uses bits 4 to 7.
            BitArray _auxOutEletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            flags.Set(0, _auxOutEletroMode_1[1]);
            flags.Set(1, _auxOutEletroMode_1[0]);
            flags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            BitArray _auxOutEletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flags.Set(4, _auxOutEletroMode_2[1]);
            flags.Set(5, _auxOutEletroMode_2[0]);
            flags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            // FuelPumpMode takes bits 8 and 9, shift output enable is bit 10, and the AC actuation
            // type takes bits 11 and 12.
            BitArray _auxOutFuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flags.Set(8, _auxOutFuelPumpMode[1]);
            flags.Set(9, _auxOutFuelPumpMode[0]);
            flags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            BitArray _auxOut_AC_ActuationType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flags.Set(11, _auxOut_AC_ActuationType[1]);
            flags.Set(12, _auxOut_AC_ActuationType[0]);
            // Bits 13 to 17 are booleans: three AC cut-off conditions and two VTEC actuation
            // conditions.
            flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // The boost block spans bits 18 to 22: a three-bit mode, a progressive-output bit, and
            // an inverted-signal bit that is set only for Invertida.
            BitArray _auxOut_Boost_ActuationType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, _auxOut_Boost_ActuationType[2]);
            flags.Set(19, _auxOut_Boost_ActuationType[1]);
            flags.Set(20, _auxOut_Boost_ActuationType[0]);
            flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            flags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Bit 24 is set only when the launch rev limiter mode is Speed.
            flags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            
            // The nitro block mirrors boost at bits 25 to 29, adds its temperature enable at bit
            // 30 and the MAP output enable at bit 31.
            BitArray _auxOut_Nitro_ActuationType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, _auxOut_Nitro_ActuationType[2]);
            flags.Set(26, _auxOut_Nitro_ActuationType[1]);
            flags.Set(27, _auxOut_Nitro_ActuationType[0]);
            flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            flags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            flags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            flags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            // Bits 32 to 39 are single enables for the idle-related aux output triggers, the boost
            // button and the time- and gear-based retard and enrichment features.
            flags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            flags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            flags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            flags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            flags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            flags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);

            flags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            // GearDetectionMode is three bits at 40 to 42, high bit first.
            BitArray _auxOutGearDetectionModeType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flags.Set(40, _auxOutGearDetectionModeType[2]);
            flags.Set(41, _auxOutGearDetectionModeType[1]);
            flags.Set(42, _auxOutGearDetectionModeType[0]);
            flags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            // The driveshaft retard mode (bits 46 and 47) and the rev limiter mode (bits 48 and
            // 49) are two bits each.
            BitArray _auxOutDriveShaftTimeBasedRetardModeType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flags.Set(46, _auxOutDriveShaftTimeBasedRetardModeType[1]);
            flags.Set(47, _auxOutDriveShaftTimeBasedRetardModeType[0]);
            BitArray _auxOutDriveShaftTimeBasedRevLimiterModeType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            flags.Set(48, _auxOutDriveShaftTimeBasedRevLimiterModeType[1]);
            flags.Set(49, _auxOutDriveShaftTimeBasedRevLimiterModeType[0]);
            flags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            flags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is compared against ShiftAlertModeEnum.PorMarcha, the same enum
            // used for bit 59, and PorMarcha sets the bit.
            flags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            flags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            flags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            flags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            flags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            flags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // The last bit is set only when the gear detection pulse mode is Subida.
            flags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Writes the alert enable flags block, the alert action flags block, then twelve Int16
        /// words: eleven scaled thresholds and a trailing zero. Their order is fixed, and inserting
        /// a value shifts every word after it.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The two flag blocks come first. Their size depends on the SIZE_BITS constants of
            // their flag types.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM and MinOilPressRPM_RPM are written unscaled. Convert.ToInt16 throws
            // OverflowException above 32767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 writes tenths, so 12.3 percent becomes 123. Convert.ToInt16 rounds
            // to the nearest integer, so a quotient such as 122.99999 from floating-point division
            // still yields 123.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 writes thousandths, so a pressure of 2.5 becomes 2500. In Int16
            // that caps these pressures at 32.767, and larger values throw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is in tenths, like the injector percentage: 105.5 becomes 1055.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A fixed zero word closes the block after the eleven values, making twelve words in
            // all.
            buffer.Add(Convert.ToInt16(0));

            return buffer;
        }

        /// <summary>
        /// One bit per alert, at bits 0 to 9, in the same alert order that
        /// AlertActionsFlags_GetBuffer uses. BitArray.Set throws ArgumentOutOfRangeException if
        /// AlertEnabledFlagsType.SIZE_BITS is below 10.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            flags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            flags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            flags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            flags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            flags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            flags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            flags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            flags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            flags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            flags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Each of the ten alerts takes three bits, so alert k fills bits 3k to 3k+2 and bits 0
            // to 29 are used. SIZE_BITS must be at least 30 or a Set call throws.
            BitArray flags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // Each action value is written high bit first. For example, 6 (binary 110) sets bits 0
            // and 1 and clears bit 2. Only values 0 to 7 fit.
            BitArray _alertAction_ExcessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            flags.Set(0, _alertAction_ExcessRPM[2]);
            flags.Set(1, _alertAction_ExcessRPM[1]);
            flags.Set(2, _alertAction_ExcessRPM[0]);
            BitArray _alertAction_InjectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            flags.Set(3, _alertAction_InjectionOpen[2]);
            flags.Set(4, _alertAction_InjectionOpen[1]);
            flags.Set(5, _alertAction_InjectionOpen[0]);
            BitArray _alertAction_MinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            flags.Set(6, _alertAction_MinOilPressRPM[2]);
            flags.Set(7, _alertAction_MinOilPressRPM[1]);
            flags.Set(8, _alertAction_MinOilPressRPM[0]);
            BitArray _alertAction_ExcessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            flags.Set(9, _alertAction_ExcessMAP[2]);
            flags.Set(10, _alertAction_ExcessMAP[1]);
            flags.Set(11, _alertAction_ExcessMAP[0]);
            BitArray _alertAction_HighOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            flags.Set(12, _alertAction_HighOilPress[2]);
            flags.Set(13, _alertAction_HighOilPress[1]);
            flags.Set(14, _alertAction_HighOilPress[0]);
            BitArray _alertAction_LowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            flags.Set(15, _alertAction_LowOilPress[2]);
            flags.Set(16, _alertAction_LowOilPress[1]);
            flags.Set(17, _alertAction_LowOilPress[0]);
            BitArray _alertAction_LowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            flags.Set(18, _alertAction_LowFuelPress[2]);
            flags.Set(19, _alertAction_LowFuelPress[1]);
            flags.Set(20, _alertAction_LowFuelPress[0]);
            BitArray _alertAction_HighEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            flags.Set(21, _alertAction_HighEngineTemp[2]);
            flags.Set(22, _alertAction_HighEngineTemp[1]);
            flags.Set(23, _alertAction_HighEngineTemp[0]);
            BitArray _alertAction_DiferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            flags.Set(24, _alertAction_DiferentialFuelPress[2]);
            flags.Set(25, _alertAction_DiferentialFuelPress[1]);
            flags.Set(26, _alertAction_DiferentialFuelPress[0]);
            BitArray _alertAction_InjectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            flags.Set(27, _alertAction_InjectorsFail[2]);
            flags.Set(28, _alertAction_InjectorsFail[1]);
            flags.Set(29, _alertAction_InjectorsFail[0]);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Packs the wheel setup into bits 0 to 7 of a 16-bit set. Tire-type bits are 1 only for
        /// Slick, and data-source bits are 1 only for CAN.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            flags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            // TractionType is two bits at positions 2 and 3, high bit first.
            BitArray _wheelTractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            flags.Set(2, _wheelTractionType[1]);
            flags.Set(3, _wheelTractionType[0]);
            flags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            flags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            flags.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            flags.Set(7, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Each gear-ramp slot is two Int16 words: Atraso in tenths and Tempo in hundredths. For
        /// example, Atraso 2.5 and Tempo 0.35 become 25 and 35. Slots are padded to
        /// GEARRAMPTABLECAPACITY.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            GearRampItem _gear = null;
            foreach (int position in Ajuste.Config.GearRamps.Table.Keys)
            {
                _gear = Ajuste.Config.GearRamps.Table[position];
                buffer.Add(Convert.ToInt16(_gear.Atraso * 10));
                buffer.Add(Convert.ToInt16(_gear.Tempo * 100));
            }

            // Unlike the other tables, padding does not repeat the last entry. Each filler slot
            // comes from a freshly constructed GearRampItem, so it carries that type's default
            // values.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                _gear = new GearRampItem();
                buffer.Add(Convert.ToInt16(_gear.Atraso * 10));
                buffer.Add(Convert.ToInt16(_gear.Tempo * 100));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the Pro Nitro settings into bits 0 to 3 of a 16-bit set: enable, the two-bit
        /// StartMode, and the output mode.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode is written high bit first: value 1 (binary 01) leaves bit 1 clear and sets
            // bit 2.
            BitArray _proNitroinputLogic = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            flags.Set(1, _proNitroinputLogic[1]);
            flags.Set(2, _proNitroinputLogic[0]);

            // Bit 3 is set only for the Invertida output mode, and any other mode writes 0.
            flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }
        

    }
}
