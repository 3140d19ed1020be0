/*
 * Serializes the configuration held in Ajuste.Config into ByteArray buffers for Converter_136,
 * with one private method per configuration section. The flag sections copy booleans and selected
 * enum bits into a fixed-length BitArray and hand it to BitMisc.FromReverseBitArray. The table
 * sections write 16-bit words per entry and pad the output to the table's declared capacity.
 * AlertasFlags_GetBuffer chains the alert-enabled bits, the alert-actions buffer and a run of
 * scaled 16-bit thresholds. Every method only reads Ajuste.Config and builds a new buffer, so the
 * order of its Set and Add calls alone fixes the layout it produces.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    /// <summary>
    /// Configuration Converter
    /// </summary>
    public partial class Converter_136 : IConverter {


        #region Methods


        #region Get Buffer


        /// <summary>
        /// Packs the engine flags into a 64-entry BitArray, one fixed index per setting. Booleans
        /// are copied directly. Two-way enums become a single bit. Wider enums contribute their low
        /// two or three bits.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer() {
            ByteArray ret = new ByteArray();
            // Only indices 0–55 are assigned below, so indices 56–63 always stay false.
            BitArray bits = new BitArray(64, false);

            // For these comparisons the named enum value gives false and any other value gives
            // true. For example, any EngineType other than Pistao sets index 0.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao) bits.Set(0, false); else bits.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) bits.Set(1, false); else bits.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled) bits.Set(2, false); else bits.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS) bits.Set(3, false); else bits.Set(3, true);

            // The enum is converted to Int16 and loaded into a BitArray, where index 0 is its
            // least significant bit. Only bits 1 and 0 are taken, and the higher one goes to the
            // lower target index. For example, WheelSensor = 2 (binary 10) sets index 4 true and
            // index 5 false. Any higher bits of the value are dropped.
            BitArray bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            bits.Set(4, bitsSource[1]);
            bits.Set(5, bitsSource[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida) bits.Set(6, false); else bits.Set(6, true);

            // Three-bit fields follow the same order. CamSensor = 5 (binary 101) gives index 7
            // true, index 8 false and index 9 true.
            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bits.Set(7, bitsSource[2]);
            bits.Set(8, bitsSource[1]);
            bits.Set(9, bitsSource[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida) bits.Set(10, false); else bits.Set(10, true);
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal) bits.Set(12, false); else bits.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single) bits.Set(13, false); else bits.Set(13, true);
            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, bitsSource[2]);
            bits.Set(16, bitsSource[1]);
            bits.Set(17, bitsSource[0]);
            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Index 19 is always written as true, whatever the configuration.
            bits.Set(19, true);
            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, bitsSource[2]);
            bits.Set(22, bitsSource[1]);
            bits.Set(23, bitsSource[0]);
            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, bitsSource[2]);
            bits.Set(26, bitsSource[1]);
            bits.Set(27, bitsSource[0]);

            // From here several fields go through Convert.ToByte instead of Convert.ToInt16. An
            // enum value below 0 or above 255 raises OverflowException here.
            bitsSource = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, bitsSource[1]);
            bits.Set(29, bitsSource[0]);

            // Indices 30 and 31 are always written as false.
            bits.Set(30, false);
            bits.Set(31, false);

            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            bitsSource = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, bitsSource[1]);
            bits.Set(37, bitsSource[0]);
            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            bitsSource = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, bitsSource[2]);
            bits.Set(40, bitsSource[1]);
            bits.Set(41, bitsSource[0]);
            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            bitsSource = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, bitsSource[1]);
            bits.Set(44, bitsSource[0]);
            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            bitsSource = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, bitsSource[1]);
            bits.Set(50, bitsSource[0]);

            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            bitsSource = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(54, bitsSource[1]);
            bits.Set(55, bitsSource[0]);

            // The completed 64-entry array is converted by BitMisc.FromReverseBitArray, and its
            // result is added as this section's only content.
            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Writes three UInt16 words per injection-angle entry: Saida, Bancada, then Angulo scaled
        /// by 10. The table's capacity is then filled so the entry count is fixed when Count does
        /// not exceed INJANGLETABLECAPACITY.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer() {
            ByteArray ret = new ByteArray();

            InjectionAngleItem lastItem = null;
            // Entries are written in the order the Keys collection yields them, and each key is
            // used to fetch its item. lastItem ends as the item for the final key enumerated.
            foreach (int i in Ajuste.Config.InjAngleTable.Table.Keys) {
                lastItem = Ajuste.Config.InjAngleTable.Table[i];

                ret.Add(Convert.ToUInt16(lastItem.Saida));
                ret.Add(Convert.ToUInt16(lastItem.Bancada));
                // Angulo is sent in tenths, so 12.5 becomes 125. A fractional product is rounded
                // by Convert rather than truncated. A negative angle or a product above 65535
                // raises OverflowException.
                ret.Add(Convert.ToUInt16((lastItem.Angulo * 10)));
            }

            // Adds capacity minus Count padding entries. For example, 3 items leave capacity − 3
            // copies. If Count already equals or exceeds the capacity, the loop body never runs
            // and nothing is padded.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++) {
                // With an empty table, lastItem is still null, so each padding entry is three zero
                // words instead of a copy.
                if (lastItem == null) {
                    ret.Add(Convert.ToUInt16(0));
                    ret.Add(Convert.ToUInt16(0));
                    ret.Add(Convert.ToUInt16(0));
                    continue;
                }
                ret.Add(Convert.ToUInt16(lastItem.Saida));
                ret.Add(Convert.ToUInt16(lastItem.Bancada));
                ret.Add(Convert.ToUInt16((lastItem.Angulo * 10)));
            }

            return ret;
        }

        /// <summary>
        /// Writes two UInt16 words per ignition-angle entry: Saida, then Angulo in tenths. It pads
        /// to IGNANGLETABLECAPACITY by repeating the last item, the same way as the injection
        /// table.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer() {
            ByteArray ret = new ByteArray();

            IgnitionAngleItem lastItem = null;
            foreach (int i in Ajuste.Config.IgnAngleTable.Table.Keys) {
                lastItem = Ajuste.Config.IgnAngleTable.Table[i];

                ret.Add(Convert.ToUInt16(lastItem.Saida));
                ret.Add(Convert.ToUInt16((lastItem.Angulo * 10)));
            }

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++) {
                // An empty table pads with pairs of zero words. Otherwise the last enumerated item
                // is repeated for each free slot.
                if (lastItem == null) { ret.Add(Convert.ToUInt16(0)); ret.Add(Convert.ToUInt16(0)); continue; }
                ret.Add(Convert.ToUInt16(lastItem.Saida));
                ret.Add(Convert.ToUInt16((lastItem.Angulo * 10)));
            }

            return ret;
        }

        /// <summary>
        /// Writes three UInt16 words per wheel-gap entry: GapTeeth, TeethNextGap and Threshold
        /// scaled by 1000. It then pads to WHEELGAPSETUPTABLECAPACITY with copies of the last item,
        /// or with zeros when the table is empty.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer() {
            ByteArray ret = new ByteArray();

            WheelGapSetupItem lastItem = null;
            foreach (int i in Ajuste.Config.WheelGapTable.Table.Keys) {
                lastItem = Ajuste.Config.WheelGapTable.Table[i];

                ret.Add(Convert.ToUInt16(lastItem.GapTeeth));
                ret.Add(Convert.ToUInt16(lastItem.TeethNextGap));
                // Threshold is sent in thousandths, so 0.75 becomes 750. Values whose product
                // falls outside 0–65535, such as a threshold above 65.535, raise
                // OverflowException.
                ret.Add(Convert.ToUInt16((lastItem.Threshold * 1000)));
            }

            // Padding count is capacity minus Count. No padding is added once Count reaches the
            // capacity.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++) {
                if (lastItem == null) { ret.Add(Convert.ToUInt16(0)); ret.Add(Convert.ToUInt16(0)); ret.Add(Convert.ToUInt16(0)); continue; }
                ret.Add(Convert.ToUInt16(lastItem.GapTeeth));
                ret.Add(Convert.ToUInt16(lastItem.TeethNextGap));
                ret.Add(Convert.ToUInt16((lastItem.Threshold * 1000)));
            }

            return ret;
        }

        /// <summary>
        /// Packs thirteen edition-mode settings into a 16-entry BitArray at indices 0–12, leaving
        /// 13–15 false. Each setting is false when it equals its default enum value (Simples or
        /// Auto) and true for any other value.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer() {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(0, false); else bits.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(1, false); else bits.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(2, false); else bits.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(3, false); else bits.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(4, false); else bits.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(5, false); else bits.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(6, false); else bits.Set(6, true);
            // Indices 7 and 8 compare against PinModeEnum.Auto rather than
            // EditionModeEnum.Simples.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) bits.Set(7, false); else bits.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) bits.Set(8, false); else bits.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(9, false); else bits.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(10, false); else bits.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(11, false); else bits.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(12, false); else bits.Set(12, true);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Packs the launch-control settings into all 16 entries of a BitArray. It uses booleans,
        /// single-bit enum tests and one two-bit enum at indices 13–14.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer() {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Unlike the engine and edition-mode sections, these enum tests set the bit true when
            // the value equals the named member. For example, TwoStepRetardAdvancedMode = Avancado
            // sets index 6.
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) bits.Set(6, true); else bits.Set(6, false);
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal) bits.Set(7, true); else bits.Set(7, false);
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira) bits.Set(8, true); else bits.Set(8, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) bits.Set(9, true); else bits.Set(9, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico) bits.Set(10, true); else bits.Set(10, false);

            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) bits.Set(12, true); else bits.Set(12, false);

            // Only bits 1 and 0 of TwoStepInputMode are used, the higher bit first. A value of 1
            // sets index 13 false and index 14 true.
            BitArray bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bits.Set(13, bitsSource[1]);
            bits.Set(14, bitsSource[0]);
            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Packs the throttle and pedal settings into a 32-entry BitArray. Only indices 0–19 are
        /// assigned, so 20–31 stay false.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer() {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(32, false);

            // Two- and three-bit enum fields are copied with their most significant taken bit at
            // the lowest index. ThrottleSpeed = 6 (binary 110) gives indices 2, 3 and 4 as true,
            // true, false.
            BitArray bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(0, bitsSource[1]);
            bits.Set(1, bitsSource[0]);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bits.Set(2, bitsSource[2]);
            bits.Set(3, bitsSource[1]);
            bits.Set(4, bitsSource[0]);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(5, bitsSource[1]);
            bits.Set(6, bitsSource[0]);

            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(8, bitsSource[1]);
            bits.Set(9, bitsSource[0]);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bits.Set(10, bitsSource[2]);
            bits.Set(11, bitsSource[1]);
            bits.Set(12, bitsSource[0]);

            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bits.Set(17, bitsSource[2]);
            bits.Set(18, bitsSource[1]);
            bits.Set(19, bitsSource[0]);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Packs the idle-control settings into a 16-entry BitArray at indices 0–11, leaving 12–15
        /// false. ActuatorType and StepMotorType each take their low three bits, highest first.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer() {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            BitArray bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bits.Set(1, bitsSource[2]);
            bits.Set(2, bitsSource[1]);
            bits.Set(3, bitsSource[0]);

            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(5, bitsSource[2]);
            bits.Set(6, bitsSource[1]);
            bits.Set(7, bitsSource[0]);
            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Packs the auxiliary-output settings into a 64-entry BitArray in which every index from 0
        /// to 63 is assigned. It mixes booleans, single-bit enum tests, and two- or three-bit enum
        /// fields copied highest bit first.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer() {
            ByteArray ret = new ByteArray();
            BitArray bits = new BitArray(64, false);

            BitArray bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bits.Set(0, bitsSource[1]);
            bits.Set(1, bitsSource[0]);
            bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bits.Set(4, bitsSource[1]);
            bits.Set(5, bitsSource[0]);
            bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bits.Set(8, bitsSource[1]);
            bits.Set(9, bitsSource[0]);

            bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bits.Set(11, bitsSource[1]);
            bits.Set(12, bitsSource[0]);

            bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bits.Set(18, bitsSource[2]);
            bits.Set(19, bitsSource[1]);
            bits.Set(20, bitsSource[0]);

            bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // BOOST and NITRO share BOOST_NITRO_SinalSaidaEnum. Invertida sets the bit and any
            // other value clears it.
            if (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida) bits.Set(22, true); else bits.Set(22, false);

            bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed) bits.Set(24, true); else bits.Set(24, false);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bits.Set(25, bitsSource[2]);
            bits.Set(26, bitsSource[1]);
            bits.Set(27, bitsSource[0]);

            bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            if (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida) bits.Set(29, true); else bits.Set(29, false);

            bits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            bits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bits.Set(40, bitsSource[2]);
            bits.Set(41, bitsSource[1]);
            bits.Set(42, bitsSource[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bits.Set(46, bitsSource[1]);
            bits.Set(47, bitsSource[0]);

            bitsSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bits.Set(48, bitsSource[1]);
            bits.Set(49, bitsSource[0]);

            bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // GearChangeOutMode at index 52 and ShiftAlertMode at index 59 both use
            // ShiftAlertModeEnum. PorMarcha sets the bit.
            if (Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha) bits.Set(52, true); else bits.Set(52, false);

            bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            if (Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha) bits.Set(59, true); else bits.Set(59, false);

            bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // Subida sets index 63 true here. For the wheel and cam sensor edges in
            // EngineFlags_GetBuffer, Subida gives false.
            if (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida) bits.Set(63, true); else bits.Set(63, false);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Builds the alert section. It writes the enabled-flags bits, then the alert-actions
        /// buffer, then twelve Int16 words: eleven configured limits followed by a zero. The byte
        /// layout therefore depends on both helper buffers keeping their own sizes.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer() {
            ByteArray ret = new ByteArray();

            // The enabled flags must precede the actions buffer, and both must precede the numeric
            // limits, because this Add order is the layout.
            ret.Add(AlertEnabledFlags_GetBuffer());
            ret.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM is sent unscaled as a whole number. Values outside −32768 to 32767 raise
            // OverflowException.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 expresses the value in tenths, so 85.3 becomes 853. Convert.ToInt16
            // rounds the double quotient to the nearest integer, so a result such as 852.99999
            // still gives 853.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are divided by 0.001 and so sent in thousandths: 3.5 becomes 3500. Any
            // pressure above 32.767 exceeds Int16 and raises OverflowException.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature uses tenths like the injector percentage, so 105.5 becomes 1055.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A constant zero word closes the section after the eleven scaled limits.
            ret.Add(Convert.ToInt16(0));

            return ret;
        }

        /// <summary>
        /// Copies thirteen alert-enabled booleans to indices 0–12 of a BitArray sized by
        /// AlertEnabledFlagsType.SIZE_BITS. Any indices above 12 stay false.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer() {
            ByteArray ret = new ByteArray();
            // If SIZE_BITS were below 13, the later Set calls would throw
            // ArgumentOutOfRangeException, so the constant must cover at least indices 0–12.
            BitArray bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);

            bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // The packed result is the first part of the buffer built by AlertasFlags_GetBuffer.
            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }


        #endregion

        #endregion

    }

}
