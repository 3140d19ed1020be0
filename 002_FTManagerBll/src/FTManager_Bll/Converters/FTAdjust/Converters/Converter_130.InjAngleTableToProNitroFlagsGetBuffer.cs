/*
 * Serializes sections of the tuning configuration held in Ajuste.Config into ByteArray buffers,
 * one private builder per section. Table builders write each entry as scaled 16-bit words and pad
 * the output to the table's fixed capacity. Flag builders pack booleans and enum codes into a
 * BitArray at fixed indices and pass the whole array to BitMisc.FromReverseBitArray. The alert
 * builder joins two such flag buffers with scaled threshold words. Builders share no state beyond
 * reading Ajuste.Config, so only the alert builder depends on call order, through the order in
 * which it appends its parts.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;

using FTManager_Bll.Util;
using System;
using System.Collections;
namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_130 : IConverter {

        #region Get InjAngleTable

        /// <summary>
        /// Writes three unsigned words per injection-angle entry: output (Saida), bank (Bancada)
        /// and angle in tenths of a degree. The item variable is kept outside the loop so the
        /// padding step below can reuse the last entry written.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer() {
            var Out = new ByteArray();
            InjectionAngleItem item = null;
            // Records go out in the order Table.Keys yields them, so the collection's enumeration
            // order decides the layout of the buffer.
            foreach (var i in Ajuste.Config.InjAngleTable.Table.Keys) {
                item = Ajuste.Config.InjAngleTable.Table[i];
                Out.Add(Convert.ToUInt16(item.Saida));
                Out.Add(Convert.ToUInt16(item.Bancada));
                // Convert.ToUInt16 rounds the scaled double to the nearest integer, with ties
                // going to even. For example, 15.5 degrees gives 155. A negative angle, or one
                // above 6553.5, throws OverflowException instead of wrapping.
                Out.Add(Convert.ToUInt16(item.Angulo * 10d));
            }
            // The table is padded to its fixed capacity by repeating the last entry from the loop
            // above, or zeros when the table is empty. The firmware layout always receives
            // INJANGLETABLECAPACITY records of three words each.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++) {
                // item is null here only when the table had no entries. If the table holds more
                // entries than INJANGLETABLECAPACITY, the loop bound is negative and the loop
                // never runs, so the buffer grows past the fixed size.
                if (item == null) { Out.Add(Convert.ToUInt16(0)); Out.Add(Convert.ToUInt16(0)); Out.Add(Convert.ToUInt16(0)); continue; }
                Out.Add(Convert.ToUInt16(item.Saida));
                Out.Add(Convert.ToUInt16(item.Bancada));
                Out.Add(Convert.ToUInt16(item.Angulo * 10d));
            }
            return Out;
        }

        #endregion

        #region Get IgnAngleTable
        /// <summary>
        /// Writes the ignition-angle table as two unsigned words per entry: output (Saida) and
        /// angle in tenths of a degree. The table is padded to IGNANGLETABLECAPACITY the same way
        /// as the injection table, by repeating the last entry or writing zeros when the table is
        /// empty.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer() {
            var Out = new ByteArray();
            IgnitionAngleItem item = null;
            foreach (var i in Ajuste.Config.IgnAngleTable.Table.Keys) {
                item = Ajuste.Config.IgnAngleTable.Table[i];
                Out.Add(Convert.ToUInt16(item.Saida));
                // The angle is multiplied by 10 and rounded. For example, 12.3 becomes 123. A
                // negative result throws OverflowException.
                Out.Add(Convert.ToUInt16(item.Angulo * 10d));
            }
            // No padding is written when the entry count is at or above capacity. A count above
            // capacity leaves more records than the fixed size.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++) {
                if (item == null) { Out.Add(Convert.ToUInt16(0)); Out.Add(Convert.ToUInt16(0)); continue; }
                Out.Add(Convert.ToUInt16(item.Saida));
                Out.Add(Convert.ToUInt16(item.Angulo * 10d));
            }
            return Out;
        }
        #endregion

        #region Get WheelGapTable
        /// <summary>
        /// Writes three unsigned words per wheel-gap entry: GapTeeth, TeethNextGap and Threshold in
        /// thousandths. It pads to WHEELGAPSETUPTABLECAPACITY by repeating the last entry, or with
        /// zero records when the table is empty.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer() {
            var Out = new ByteArray();
            WheelGapSetupItem item = null;
            foreach (var i in Ajuste.Config.WheelGapTable.Table.Keys) {
                item = Ajuste.Config.WheelGapTable.Table[i];
                Out.Add(Convert.ToUInt16(item.GapTeeth));
                Out.Add(Convert.ToUInt16(item.TeethNextGap));
                // Threshold is scaled by 1000 and rounded. For example, 0.35 becomes 350. Any
                // value above 65.535, or below zero, throws OverflowException.
                Out.Add(Convert.ToUInt16(item.Threshold * 1000d));
            }

            // The padding count is capacity minus entries. With capacity 4 and 1 entry, that
            // single entry is written four times in total.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++) {
                if (item == null) { Out.Add(Convert.ToUInt16(0)); Out.Add(Convert.ToUInt16(0)); Out.Add(Convert.ToUInt16(0)); continue; }
                Out.Add(Convert.ToUInt16(item.GapTeeth));
                Out.Add(Convert.ToUInt16(item.TeethNextGap));
                Out.Add(Convert.ToUInt16(item.Threshold * 1000d));
            }

            return Out;
        }
        #endregion

        #region Get EditionModeFlags
        /// <summary>
        /// Encodes twelve mode settings as bits 0 to 11 of a 16-entry array, and bits 12 to 15 stay
        /// false. Each bit is false only for the Simples value (or Auto for the pin modes), so any
        /// other enum value sets it.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer() {
            var Out = new ByteArray();
            var flags = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(0, false);
            else flags.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(1, false);
            else flags.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(2, false);
            else flags.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(3, false);
            else flags.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(4, false);
            else flags.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(5, false);
            else flags.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(6, false);
            else flags.Set(6, true);

            // The two pin-mode bits test PinModeEnum.Auto as the clear case, not the
            // EditionModeEnum.Simples test used by the other bits.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(7, false);
            else flags.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(8, false);
            else flags.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(9, false);
            else flags.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(10, false);
            else flags.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(11, false);
            else flags.Set(11, true);

            // The whole 16-entry array goes to FromReverseBitArray, and that call decides how
            // array indices map to bits of the resulting value. Out holds only that result.
            Out.Add(BitMisc.FromReverseBitArray(flags));
            return Out;
        }
        #endregion

        #region Get LaunchControlFlags
        /// <summary>
        /// Fills all 16 indices: booleans directly, enum choices as comparisons against one named
        /// value, and one two-bit input-mode code at indices 13 and 14.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer() {
            var Out = new ByteArray();
            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            flags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            flags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            flags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            flags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            flags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            flags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // new BitArray(int[]) puts the least significant bit of the int at index 0. The higher
            // bit is therefore copied to the lower flag index, so the code is written
            // most-significant bit first. For example, value 2 (binary 10) sets index 13 true and
            // index 14 false. Values above 3 lose their upper bits without error.
            BitArray twoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            flags.Set(13, twoStepInputMode[1]);
            flags.Set(14, twoStepInputMode[0]);
  
            flags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            Out.Add(BitMisc.FromReverseBitArray(flags));
            return Out;
        }
        #endregion

        #region Get ThrottleEtcFlags
        /// <summary>
        /// Uses a 32-entry array of which indices 0 to 19 are filled and 20 to 31 stay false. Every
        /// multi-bit field is written most-significant bit first at the lower index.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer() {
            var Out = new ByteArray();
            var flags = new BitArray(32, false);

            BitArray tpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flags.Set(0, tpsType[1]);
            flags.Set(1, tpsType[0]);

            // Three-bit field at indices 2 to 4. For example, value 5 (binary 101) sets index 2
            // true, index 3 false and index 4 true. Values of 8 or more are silently truncated to
            // their low three bits.
            BitArray throttleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flags.Set(2, throttleSpeed[2]);
            flags.Set(3, throttleSpeed[1]);
            flags.Set(4, throttleSpeed[0]);


            BitArray pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flags.Set(5, pedalMode[1]);
            flags.Set(6, pedalMode[0]);
            flags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

     
            BitArray pedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flags.Set(8, pedalType[1]);
            flags.Set(9, pedalType[0]);

 
            BitArray throttle1_TpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flags.Set(10, throttle1_TpsType[2]);
            flags.Set(11, throttle1_TpsType[1]);
            flags.Set(12, throttle1_TpsType[0]);
            flags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            BitArray throttle2_TpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flags.Set(17, throttle2_TpsType[2]);
            flags.Set(18, throttle2_TpsType[1]);
            flags.Set(19, throttle2_TpsType[0]);

            Out.Add(BitMisc.FromReverseBitArray(flags));
            return Out;
        }
        #endregion

        #region Get IdleFlags
        /// <summary>
        /// Fills indices 0 to 11 of a 16-entry array. Two three-bit codes, actuator type and
        /// step-motor type, sit between the enable bits, and indices 12 to 15 stay false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer() {
            var Out = new ByteArray();
            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // Convert.ToInt16 on the enum takes its underlying numeric value. Bits 2, 1 and 0 of
            // that value land at indices 1, 2 and 3.
            BitArray actuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            flags.Set(1, actuatorType[2]);
            flags.Set(2, actuatorType[1]);
            flags.Set(3, actuatorType[0]);

            flags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            BitArray stepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            flags.Set(5, stepMotorType[2]);
            flags.Set(6, stepMotorType[1]);
            flags.Set(7, stepMotorType[0]);

            flags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            flags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            Out.Add(BitMisc.FromReverseBitArray(flags));
            return Out;
        }
        #endregion

        #region Get AuxOutFlags
        /// <summary>
        /// Uses all 64 indices of the array, with no spare bits. Every field is pinned to an
        /// explicit index, so widening one field would require renumbering every later index.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer() {
            var Out = new ByteArray();
            var flags = new BitArray(64, false);


            // Two-bit mode code for the first electro output. Bit 1 of the value goes to index 0
            // and bit 0 to index 1.
            BitArray eletro1Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            flags.Set(0, eletro1Mode[1]);
            flags.Set(1, eletro1Mode[0]);
            flags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray eletro2Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flags.Set(4, eletro2Mode[1]);
            flags.Set(5, eletro2Mode[0]);
            flags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray fuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flags.Set(8, fuelPumpMode[1]);
            flags.Set(9, fuelPumpMode[0]);
            flags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            BitArray AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flags.Set(11, AC_Actuation[1]);
            flags.Set(12, AC_Actuation[0]);
            flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);

            flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // Three-bit boost mode at indices 18 to 20, followed by the progressive-output flag
            // and an output-signal bit that is set only for Invertida.
            BitArray BOOSTMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, BOOSTMode[2]);
            flags.Set(19, BOOSTMode[1]);
            flags.Set(20, BOOSTMode[0]);
            flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            flags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Set only when the rev-limiter mode is Speed. Every other mode value clears the bit.
            flags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            BitArray NITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, NITRO_Mode[2]);
            flags.Set(26, NITRO_Mode[1]);
            flags.Set(27, NITRO_Mode[0]);
            flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            flags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            flags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);

            flags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            flags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            flags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            flags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            flags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            flags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            flags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            flags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // Three-bit gear-detection mode at indices 40 to 42, written most-significant bit
            // first like the other codes.
            BitArray GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flags.Set(40, GearDetectionMode[2]);
            flags.Set(41, GearDetectionMode[1]);
            flags.Set(42, GearDetectionMode[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            BitArray DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flags.Set(46, DriveShaftTimeBasedRetardMode[1]);
            flags.Set(47, DriveShaftTimeBasedRetardMode[0]);

            BitArray DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            flags.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            flags.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            flags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            flags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // The gear-change output mode is tested against ShiftAlertModeEnum.PorMarcha, the same
            // enum value used for ShiftAlertMode at index 59.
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

            // The last index, 63, is set only when the pulse mode is Subida.
            flags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);


            // The full 64-entry array goes to FromReverseBitArray in a single call, so this
            // section produces one combined value rather than separate words.
            Out.Add(BitMisc.FromReverseBitArray(flags));
            return Out;
        }
        #endregion

        #region Get AlertasFlags
        /// <summary>
        /// Builds the alert block in a fixed order. First come the enabled-flags buffer and the
        /// actions buffer, then eleven signed 16-bit thresholds, then a zero word. Reordering these
        /// Add calls changes the block layout.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer() {

            var Out = new ByteArray();
            Out.Add(AlertEnabledFlags_GetBuffer());
            Out.Add(AlertActionsFlags_GetBuffer());
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 scales by 10, and Convert.ToInt16 rounds away floating-point error.
            // For example, 85.5 divided by 0.1 is about 855.0000000000001, which is written as
            // 855.
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 scales by 1000. For example, 2.5 becomes 2500. The target is a
            // signed Int16, so pressures above 32.767 or below -32.768 throw OverflowException.
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is scaled by 10. For example, 105.5 becomes 1055, and values above
            // 3276.7 overflow.
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            Out.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A literal zero word closes the block, so its length does not depend on the
            // configuration.
            Out.Add((Int16)(0));
            return Out;
        }

        /// <summary>
        /// Sets one enable bit per alert at indices 0 to 9. SIZE_BITS must be at least 10, or
        /// BitArray.Set throws ArgumentOutOfRangeException, and any indices above 9 stay false.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer() {
            var Out = new ByteArray();
            var flags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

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

            Out.Add(BitMisc.FromReverseBitArray(flags));
            return Out;
        }

        /// <summary>
        /// Packs ten three-bit action codes at indices 0 to 29, in the same alert order as the
        /// enabled flags. SIZE_BITS must be at least 30 for every Set call to stay in range.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer() {
            var Out = new ByteArray();
            var flags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // Each action code is copied most-significant bit first. For example, value 3 (binary
            // 011) leaves index 0 false and sets indices 1 and 2. Codes of 8 or more keep only
            // their low three bits.
            BitArray excessRPMBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            flags.Set(0, excessRPMBitArray[2]);
            flags.Set(1, excessRPMBitArray[1]);
            flags.Set(2, excessRPMBitArray[0]);

            BitArray injectionOpenBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            flags.Set(3, injectionOpenBitArray[2]);
            flags.Set(4, injectionOpenBitArray[1]);
            flags.Set(5, injectionOpenBitArray[0]);

            BitArray minOilPressRPMBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            flags.Set(6, minOilPressRPMBitArray[2]);
            flags.Set(7, minOilPressRPMBitArray[1]);
            flags.Set(8, minOilPressRPMBitArray[0]);

            BitArray excessMAPBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            flags.Set(9, excessMAPBitArray[2]);
            flags.Set(10, excessMAPBitArray[1]);
            flags.Set(11, excessMAPBitArray[0]);

            BitArray HighOilPressBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            flags.Set(12, HighOilPressBitArray[2]);
            flags.Set(13, HighOilPressBitArray[1]);
            flags.Set(14, HighOilPressBitArray[0]);

            BitArray lowOilPressBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            flags.Set(15, lowOilPressBitArray[2]);
            flags.Set(16, lowOilPressBitArray[1]);
            flags.Set(17, lowOilPressBitArray[0]);

            BitArray lowFuelPressBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            flags.Set(18, lowFuelPressBitArray[2]);
            flags.Set(19, lowFuelPressBitArray[1]);
            flags.Set(20, lowFuelPressBitArray[0]);

            BitArray highEngineTempBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            flags.Set(21, highEngineTempBitArray[2]);
            flags.Set(22, highEngineTempBitArray[1]);
            flags.Set(23, highEngineTempBitArray[0]);

            BitArray diferentialFuelPressBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            flags.Set(24, diferentialFuelPressBitArray[2]);
            flags.Set(25, diferentialFuelPressBitArray[1]);
            flags.Set(26, diferentialFuelPressBitArray[0]);

            BitArray InjectorsFailBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            flags.Set(27, InjectorsFailBitArray[2]);
            flags.Set(28, InjectorsFailBitArray[1]);
            flags.Set(29, InjectorsFailBitArray[0]);

            Out.Add(BitMisc.FromReverseBitArray(flags));
            return Out;
        }
        #endregion

        #region Get WheelFlags
        /// <summary>
        /// Fills indices 0 to 7 of a 16-entry array, and indices 8 to 15 stay false. The tire-type
        /// bits are set only for Slick, and the data-source bits are set only for CAN.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer() {
            var Out = new ByteArray();
            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            flags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // Two-bit traction type at indices 2 and 3, with the higher bit first. For example,
            // value 1 gives index 2 false and index 3 true.
            BitArray tractionBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            flags.Set(2, tractionBitArray[1]);
            flags.Set(3, tractionBitArray[0]);

            flags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            flags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            flags.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            flags.Set(7, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            Out.Add(BitMisc.FromReverseBitArray(flags));
            return Out;
        }
        #endregion

        #region Get GearRampTable
        /// <summary>
        /// Writes two signed words per gear-ramp entry: delay (Atraso) in tenths and time (Tempo)
        /// in hundredths. Unlike the other tables, it pads to GEARRAMPTABLECAPACITY with freshly
        /// constructed GearRampItem instances rather than repeating the last entry, so padded
        /// records hold whatever values that constructor leaves.
        /// </summary>
        private ByteArray GearRamps_GetBuffer() {
            var Out = new ByteArray();
            GearRampItem item = null;
            foreach (var i in Ajuste.Config.GearRamps.Table.Keys) {
                item = Ajuste.Config.GearRamps.Table[i];
                Out.Add(Convert.ToInt16(item.Atraso * 10d));
                // Tempo is multiplied by 100 and rounded. For example, 0.25 becomes 25, and a
                // negative Atraso such as -2.5 becomes -25. Results outside the Int16 range throw
                // OverflowException.
                Out.Add(Convert.ToInt16(item.Tempo * 100d));
            }
            // When the entry count is at or above capacity, no padding records are added.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++) {
                item = new GearRampItem();
                Out.Add(Convert.ToInt16(item.Atraso * 10d));
                Out.Add(Convert.ToInt16(item.Tempo * 100d));
            }
            return Out;
        }
        #endregion

        #region Get ProNitroFlags
        /// <summary>
        /// Fills indices 0 to 3 of a 16-entry array: the enable bit, the two-bit start mode written
        /// high bit first, and an output bit set only for Invertida. Indices 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer() {
            var Out = new ByteArray();
            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            BitArray startMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            flags.Set(1, startMode[1]);
            flags.Set(2, startMode[0]);
            flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            Out.Add(BitMisc.FromReverseBitArray(flags));
            return Out;
        }
        #endregion


    }
}
