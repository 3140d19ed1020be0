/*
 * Packs the settings held in Ajuste.Config into ByteArray buffers for Converter_154. The engine,
 * edition-mode, launch-control, throttle, idle and auxiliary-output helpers each set named bit
 * positions in a fixed-size BitArray and pass it to BitMisc.FromReverseBitArray. Multi-bit enum
 * fields are written with their most significant bit at the lowest flag index. The
 * injection-angle, ignition-angle and wheel-gap helpers write each table as UInt16 values and pad
 * it to its capacity by repeating the last entry. The alert helper appends two flag blocks from
 * AlertEnabledFlags_GetBuffer and AlertActionsFlags_GetBuffer, then scaled Int16 values. Every
 * helper builds a new ByteArray and only reads Ajuste.Config, so the helpers share no state and
 * can be called in any order.
 */
using System;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_154 : IConverter
    {

        #region Helpers
        /// <summary>
        /// Função Auxiliar. Converte o Engine Flag (Tab. "Motor / Limites e Flags") para Array.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // All 64 positions start false. Positions 0–62 are assigned below and 63 is never
            // touched, so it always goes out as false.
            BitArray engineFlags = new BitArray(64, false);

            // A two-state enum maps to one bit: the named member gives false and any other value
            // gives true, so a third member added to the enum would also encode as true.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                engineFlags.Set(0, false);
            else
                engineFlags.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                engineFlags.Set(1, false);
            else
                engineFlags.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                engineFlags.Set(2, false);
            else
                engineFlags.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                engineFlags.Set(3, false);
            else
                engineFlags.Set(3, true);

            // The enum value is converted to Int16 and widened into a one-element int array, so
            // index 0 of bitArray is the value's least significant bit. The field is then written
            // MSB-first: WheelSensor = 2 (binary 10) gives bit 4 true and bit 5 false. Only the
            // low two bits survive, so a value of 4 would encode as 00. Convert.ToInt16 throws
            // OverflowException if the underlying value does not fit in Int16.
            BitArray bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            engineFlags.Set(4, bitArray[1]);
            engineFlags.Set(5, bitArray[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                engineFlags.Set(6, false);
            else
                engineFlags.Set(6, true);

            // CamSensor takes three positions, 7–9, MSB first: a value of 5 (binary 101) sets bit
            // 7, clears bit 8 and sets bit 9. Any bits above the third are dropped.
            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            engineFlags.Set(7, bitArray[2]);
            engineFlags.Set(8, bitArray[1]);
            engineFlags.Set(9, bitArray[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                engineFlags.Set(10, false);
            else
                engineFlags.Set(10, true);

            // Plain boolean settings are copied straight into their position, with no enum
            // mapping.
            engineFlags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                engineFlags.Set(12, false);
            else
                engineFlags.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                engineFlags.Set(13, false);
            else
                engineFlags.Set(13, true);

            engineFlags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge uses the same three-bit MSB-first layout at positions 15–17.
            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });

            engineFlags.Set(15, bitArray[2]);
            engineFlags.Set(16, bitArray[1]);
            engineFlags.Set(17, bitArray[0]);

            engineFlags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            // Bit 19 is set to true for every configuration, whatever the settings hold.
            engineFlags.Set(19, true);

            // Each bank is one enable bit followed by a three-bit mode: bank A uses 20–23 and bank
            // B repeats the pattern at 24–27.
            engineFlags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            engineFlags.Set(21, bitArray[2]);
            engineFlags.Set(22, bitArray[1]);
            engineFlags.Set(23, bitArray[0]);

            engineFlags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            engineFlags.Set(25, bitArray[2]);
            engineFlags.Set(26, bitArray[1]);
            engineFlags.Set(27, bitArray[0]);

            // From here on, multi-bit fields are converted with Convert.ToByte into a one-byte
            // array. Index 0 is still the least significant bit, but values that are negative or
            // above 255 throw OverflowException instead of being encoded.
            bitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });

            engineFlags.Set(28, bitArray[1]);
            engineFlags.Set(29, bitArray[0]);

            // Bits 30 and 31 are always cleared; these calls restate the initial false.
            engineFlags.Set(30, false);
            engineFlags.Set(31, false);

            engineFlags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            engineFlags.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            engineFlags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            engineFlags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // WheelCamSensorCondMode takes the two positions 36–37, MSB at 36.
            bitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });

            engineFlags.Set(36, bitArray[1]);
            engineFlags.Set(37, bitArray[0]);

            engineFlags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType uses three positions, 39–41: a value of 6 (binary 110) sets 39 and 40 and
            // clears 41.
            bitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });

            engineFlags.Set(39, bitArray[2]);
            engineFlags.Set(40, bitArray[1]);
            engineFlags.Set(41, bitArray[0]);

            engineFlags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);


            // HardCutMode fills 43–44, right after its enable bit at 42. MSDCutType at 49–50,
            // DwellMode at 54–55 and HardCut_ValueMode at 60–61 follow the same two-bit MSB-first
            // pattern.
            bitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });

            engineFlags.Set(43, bitArray[1]);
            engineFlags.Set(44, bitArray[0]);

            engineFlags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            engineFlags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            engineFlags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            engineFlags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            bitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });

            engineFlags.Set(49, bitArray[1]);
            engineFlags.Set(50, bitArray[0]);

            engineFlags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

            engineFlags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            engineFlags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            bitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });

            engineFlags.Set(54, bitArray[1]);
            engineFlags.Set(55, bitArray[0]);

            engineFlags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);

            engineFlags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            engineFlags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);

            engineFlags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            bitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            engineFlags.Set(60, bitArray[1]);
            engineFlags.Set(61, bitArray[0]);

            engineFlags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // How the bit positions become bytes, in order and within each byte, is decided by
            // BitMisc.FromReverseBitArray. This method fixes only which setting lands at which
            // index.
            byte[] engineFlagsParameter = BitMisc.FromReverseBitArray(engineFlags);

            buffer.Add(engineFlagsParameter);

            return buffer;
        }

        /// <summary>
        /// Função Auxiliar. Converte a Tabela de Angulos de Injeção (Aba: "Injeção / Angulos de Injeção") para Array de Bytes.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Declared outside the loop so that, once the loop ends, it still refers to the last
            // entry read; the padding loop reuses that entry.
            InjectionAngleItem item = null;

            // Entries go out in the order the Keys collection yields them. The keys themselves are
            // not written, so an entry is identified only by its position in the buffer.
            foreach (int id in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[id];

                // Each entry takes three UInt16 values, always in the order Saida, Bancada, then
                // angle.
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is sent in tenths: 12.5 becomes 125. Convert.ToUInt16 rounds to the
                // nearest integer, with halves going to even, and throws OverflowException below 0
                // or above 65535, so a negative angle stops the conversion.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10d));
            }

            // Pads up to INJANGLETABLECAPACITY entries: with a capacity of 8 and 5 entries the
            // loop runs 3 times. If Count exceeds the capacity, the condition is false at once, no
            // padding is added and the buffer is longer than the capacity.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // When the table is empty, item is still null, so every slot is three zeros and
                // the buffer is the capacity times three zero values.
                if (item == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                buffer.Add(Convert.ToUInt16(item.Angulo * 10d));
            }

            // For a table no larger than its capacity, the result always holds exactly capacity ×
            // 3 UInt16 values.
            return buffer;
        }

        /// <summary>
        /// Função Auxiliar. Converte a Tabela de Angulos de Ignição (Aba: "Ignição / Angulos de Ignição") para Array de Bytes.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Keeps the last entry read so the padding loop below can repeat it.
            IgnitionAngleItem item = null;

            foreach (int id in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[id];

                // Each ignition entry takes two UInt16 values: Saida, then the angle in tenths
                // (for example 15.0 becomes 150). Negative angles throw OverflowException in
                // Convert.ToUInt16.
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Angulo * 10d));
            }

            // Same padding rule as the injection table, but with IGNANGLETABLECAPACITY and two
            // values per slot. An empty table yields only zeros, and a table above capacity gets
            // no padding.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                if (item == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Angulo * 10d));
            }

            return buffer;
        }

        /// <summary>
        /// Função Auxiliar. Converte a Tabela (Aba: "Roda Fonica / Tabela de dentes")  para Array de Bytes.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Holds the last gap entry for reuse as padding.
            WheelGapSetupItem item = null;

            foreach (int id in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[id];

                // Each gap entry is GapTeeth, TeethNextGap, then Threshold in thousandths.
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // A Threshold of 0.45 is sent as 450. Values above 65.535 or below zero throw
                // OverflowException, and rounding is to the nearest integer.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000.0));
            }

            // Pads to WHEELGAPSETUPTABLECAPACITY entries by repeating the last entry, or with
            // three zeros per slot when the table is empty.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                if (item == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000.0));
            }

            return buffer;
        }

        /// <summary>
        /// Função Auxiliar. Converte as Flags de Edição (Aba: "Opções do software" -> Opções do editor (Tela 1)) para Array de Bytes.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            // Create send buffer.
            ByteArray buffer = new ByteArray();

            // Only positions 0–13 are assigned, so 14 and 15 always go out as false.
            BitArray editionModeFlags = new BitArray(16, false);

            // Simples gives false and any other EditionModeEnum value gives true; each mode field
            // down to bit 13 follows this rule.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(0, false);
            else
                editionModeFlags.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(1, false);
            else
                editionModeFlags.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(2, false);
            else
                editionModeFlags.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(3, false);
            else
                editionModeFlags.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(4, false);
            else
                editionModeFlags.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(5, false);
            else
                editionModeFlags.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(6, false);
            else
                editionModeFlags.Set(6, true);

            // The pin-mode bits use PinModeEnum instead: Auto is false and anything else is true.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                editionModeFlags.Set(7, false);
            else
                editionModeFlags.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                editionModeFlags.Set(8, false);
            else
                editionModeFlags.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(9, false);
            else
                editionModeFlags.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(10, false);
            else
                editionModeFlags.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(11, false);
            else
                editionModeFlags.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(12, false);
            else
                editionModeFlags.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                editionModeFlags.Set(13, false);
            else
                editionModeFlags.Set(13, true);

            // Byte array from converted bit array.
            buffer.Add(BitMisc.FromReverseBitArray(editionModeFlags));

            return buffer;
        }

        /// <summary>
        /// Função Auxiliar. Converte as Flags de Launch Control (Aba: "Controle de Launch / Launch Control e Burnout") para Array de Bytes.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            // Create send buffer.
            ByteArray buffer = new ByteArray();

            // All 16 positions are assigned below, so none relies on the initial false.
            BitArray launchControlFlags = new BitArray(16, false);

            launchControlFlags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            launchControlFlags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            launchControlFlags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            launchControlFlags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            launchControlFlags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            launchControlFlags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // These enum comparisons work the other way round from the engine flags: the bit is
            // true only for the named member, such as Avancado, and false for every other value.
            launchControlFlags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            launchControlFlags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            launchControlFlags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            launchControlFlags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            launchControlFlags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            launchControlFlags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            launchControlFlags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // TwoStepInputMode fills the two positions 13–14, MSB at 13: a value of 1 sets only
            // bit 14, and a value of 3 sets both.
            BitArray launchControlMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });

            launchControlFlags.Set(13, launchControlMode[1]);
            launchControlFlags.Set(14, launchControlMode[0]);
            launchControlFlags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // Byte array from converted bit array.
            buffer.Add(BitMisc.FromReverseBitArray(launchControlFlags));

            return buffer;
        }

        /// <summary>
        /// Função Auxiliar. Converte as Flags de Mapeamento (Aba: "Mapeamento / TPS e Pedal" -> Master) para Array de Bytes.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            // Create send buffer.
            ByteArray buffer = new ByteArray();

            // Positions 0–19 are assigned; 20–31 always stay false.
            BitArray mappingFlags = new BitArray(32, false);

            // TpsType takes bits 0–1, MSB first; higher bits of the value are dropped.
            BitArray bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });

            // (bit 0~1)
            mappingFlags.Set(0, bitArray[1]);
            mappingFlags.Set(1, bitArray[0]);

            // ThrottleSpeed takes bits 2–4: a value of 4 (binary 100) sets bit 2 and clears 3 and
            // 4.
            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });

            // (bit 2~4)
            mappingFlags.Set(2, bitArray[2]);
            mappingFlags.Set(3, bitArray[1]);
            mappingFlags.Set(4, bitArray[0]);

            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });

            // (bit 5~6)
            mappingFlags.Set(5, bitArray[1]);
            mappingFlags.Set(6, bitArray[0]);

            // (bit 7)
            mappingFlags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });

            // (bit 8~9)
            mappingFlags.Set(8, bitArray[1]);
            mappingFlags.Set(9, bitArray[0]);

            // Throttle_1_Type uses 10–12 here, while Throttle_2_Type sits further on at 17–19,
            // after the calibration and wire-inversion bits.
            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });

            // (bit 10~12)
            mappingFlags.Set(10, bitArray[2]);
            mappingFlags.Set(11, bitArray[1]);
            mappingFlags.Set(12, bitArray[0]);

            // (bit 13)
            mappingFlags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            // (bit 14)
            mappingFlags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            // (bit 15)
            mappingFlags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            // (bit 16)
            mappingFlags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });

            // (bit 17~19)
            mappingFlags.Set(17, bitArray[2]);
            mappingFlags.Set(18, bitArray[1]);
            mappingFlags.Set(19, bitArray[0]);

            // Byte array from converted bit array.
            buffer.Add(BitMisc.FromReverseBitArray(mappingFlags));

            return buffer;
        }

        /// <summary>
        /// Função Auxiliar. Converte as Flags ("Aceleração em Marcha Lenta" + "Controle de TAA") da aba "Marcha Lenta / Controle de TAA" para Array de Bytes.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            // Create send buffer.
            ByteArray buffer = new ByteArray();

            // Positions 0–12 are assigned, so 13–15 always go out as false.
            BitArray idleFlags = new BitArray(16, false);

            idleFlags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType fills bits 1–3 MSB first, right after the IdleEnabled bit at 0;
            // StepMotorType follows at 5–7.
            BitArray bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });

            // (bit 1~3)
            idleFlags.Set(1, bitArray[2]);
            idleFlags.Set(2, bitArray[1]);
            idleFlags.Set(3, bitArray[0]);

            idleFlags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });

            // (bit 5~7)
            idleFlags.Set(5, bitArray[2]);
            idleFlags.Set(6, bitArray[1]);
            idleFlags.Set(7, bitArray[0]);

            idleFlags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            idleFlags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            idleFlags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            idleFlags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            idleFlags.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            // Byte array from converted bit array.
            buffer.Add(BitMisc.FromReverseBitArray(idleFlags));

            return buffer;
        }

        /// <summary>
        /// Função Auxiliar. Converte as Flags de Saídas Auxiliares (Aba: "Saídas Auxiliares") para Array de Bytes.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            // Create send buffer.
            ByteArray buffer = new ByteArray();

            // Every one of the 64 positions is assigned below.
            BitArray auxOutFlags = new BitArray(64, false);

            // Each electro-fan group is a two-bit mode followed by its AC and temperature enable
            // bits: group 1 uses 0–3 and group 2 uses 4–7.
            BitArray bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });

            // (bit 0~1)
            auxOutFlags.Set(0, bitArray[1]);
            auxOutFlags.Set(1, bitArray[0]);

            auxOutFlags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            auxOutFlags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });

            // (bit 4~5)
            auxOutFlags.Set(4, bitArray[1]);
            auxOutFlags.Set(5, bitArray[0]);

            auxOutFlags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            auxOutFlags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });

            // (bit 8~9)
            auxOutFlags.Set(8, bitArray[1]);
            auxOutFlags.Set(9, bitArray[0]);

            // (bit 10)
            auxOutFlags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });

            // (bit 11~12)
            auxOutFlags.Set(11, bitArray[1]);
            auxOutFlags.Set(12, bitArray[0]);

            // (bit 13)
            auxOutFlags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);

            // (bit 14)
            auxOutFlags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);

            // (bit 15)
            auxOutFlags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            // (bit 16)
            auxOutFlags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);

            // (bit 17)
            auxOutFlags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode takes 18–20. It is followed by the progressive-output bit and a signal
            // bit that is true only for Invertida; NITRO repeats this pattern at 25–29 and adds a
            // temperature enable at 30.
            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });

            // (bit 18~20)
            auxOutFlags.Set(18, bitArray[2]);
            auxOutFlags.Set(19, bitArray[1]);
            auxOutFlags.Set(20, bitArray[0]);

            auxOutFlags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            auxOutFlags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            auxOutFlags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // True only when the limiter mode is Speed; any other mode gives false.
            auxOutFlags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });

            // (bit 25~27)
            auxOutFlags.Set(25, bitArray[2]);
            auxOutFlags.Set(26, bitArray[1]);
            auxOutFlags.Set(27, bitArray[0]);

            auxOutFlags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            auxOutFlags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            auxOutFlags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);

            auxOutFlags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            auxOutFlags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            auxOutFlags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);

            auxOutFlags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            auxOutFlags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            auxOutFlags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            auxOutFlags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            auxOutFlags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            auxOutFlags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode fills 40–42 MSB first; a value of 3 (binary 011) clears 40 and
            // sets 41 and 42.
            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });

            // (bit 40~42)
            auxOutFlags.Set(40, bitArray[2]);
            auxOutFlags.Set(41, bitArray[1]);
            auxOutFlags.Set(42, bitArray[0]);

            auxOutFlags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);

            auxOutFlags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);

            auxOutFlags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The retard mode and rev-limiter mode each take two bits, at 46–47 and 48–49.
            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });

            // (bit 46~47)
            auxOutFlags.Set(46, bitArray[1]);
            auxOutFlags.Set(47, bitArray[0]);

            bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });

            // (bit 48~49)
            auxOutFlags.Set(48, bitArray[1]);
            auxOutFlags.Set(49, bitArray[0]);

            auxOutFlags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);

            auxOutFlags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // True only for PorMarcha. The shift-alert mode at bit 59 is compared against the same
            // ShiftAlertModeEnum member.
            auxOutFlags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            auxOutFlags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);

            auxOutFlags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            auxOutFlags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            auxOutFlags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            auxOutFlags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            auxOutFlags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            auxOutFlags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            auxOutFlags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            auxOutFlags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);

            auxOutFlags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Here Subida gives true, the opposite of the engine-flag edge bits, where Subida
            // gives false.
            auxOutFlags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // Byte array from converted bit array.
            buffer.Add(BitMisc.FromReverseBitArray(auxOutFlags));

            return buffer;
        }

        /// <summary>
        /// Função Auxiliar. Converte as Flags de Alertas (Aba: Alertas) para Array de Bytes.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            // Create send buffer.
            ByteArray buffer = new ByteArray();

            // Add AlertEnabled FLAGS.
            buffer.Add(AlertEnabledFlags_GetBuffer());

            // Add ALertActions FLAGS.
            buffer.Add(AlertActionsFlags_GetBuffer());

            // Add ExcessRPM.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));

            // Add InjectorOpenPrecent.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));

            // Add MinOilPressRPM_Press.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));

            // Add MinOilPressRPM_RPM.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));

            // Add ExcessMapPress.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));

            // Add HighOilPress.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));

            // Add LowOilPress.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));

            // Add LowFuelPress.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));

            // Add HighEngineTemp.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));

            // Add DifFuelPress_Press.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));

            // Add DifFuelPress_Error.
            buffer.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001)));

            // Add Spare.
            buffer.Add(Convert.ToInt16(0));

            // The buffer is the enabled-flags block, then the actions-flags block, then eleven
            // Int16 values and a zero spare. Fields divided by 0.1 go out in tenths and those
            // divided by 0.001 in thousandths: HighEngineTemp 98.6 gives 986, and
            // MinOilPressRPM_Press 2.5 gives 2500. Convert.ToInt16 rounds to the nearest integer,
            // so a quotient a hair off an integer is not truncated. It throws OverflowException
            // outside −32768…32767, so a pressure above 32.767 cannot be encoded.
            return buffer;
        }
        #endregion
    }
}
