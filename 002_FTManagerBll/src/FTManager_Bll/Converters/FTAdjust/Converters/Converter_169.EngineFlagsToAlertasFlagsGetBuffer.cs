/*
 * Serializes sections of Ajuste.Config into byte buffers. Each method builds a new ByteArray,
 * fills it from one configuration section and returns it, reading Ajuste.Config without changing
 * it. The flag methods pack booleans and enum codes into a BitArray of fixed width (16, 32 or 64
 * bits), then turn it into bytes through Util.BitMisc.FromReverseBitArray. The table methods write
 * each row as ushort fields and pad to a fixed capacity. AlertasFlags_GetBuffer joins two further
 * flag buffers with a run of scaled Int16 thresholds.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;
using TableFlags = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_169 : IConverter
    {
        /// <summary>
        /// Packs the engine configuration into 64 bit positions. Each position is fixed, so moving
        /// or reordering a Set call changes what every later consumer of the bytes reads.
        /// Two-valued options take one bit, and enum options take two or three bits.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            // The BitArray starts all false, so any position not set below is sent as 0.
            ByteArray buffer = new ByteArray(); BitArray BitFlags = new BitArray(64, false);

            // In this if/else pattern the named enum value gives 0 and any other value gives 1. An
            // enum that gains a third member would also encode as 1 here.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao) BitFlags.Set(0, false); else BitFlags.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) BitFlags.Set(1, false); else BitFlags.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled) BitFlags.Set(2, false); else BitFlags.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS) BitFlags.Set(3, false); else BitFlags.Set(3, true);

            // new BitArray(int[]) puts bit 0 of the integer at index 0. Bits[0] is therefore the
            // least significant bit of the enum's numeric value, and Convert.ToInt16 throws
            // OverflowException if that value is outside the Int16 range.
            BitArray Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });

            // The higher bit goes to the lower position. Only the two low bits are written. For
            // example, WheelSensor = 2 (binary 10) gives bit 4 = 1 and bit 5 = 0, and a value of 5
            // (binary 101) would give bit 4 = 0 and bit 5 = 1.
            BitFlags.Set(4, Bits[1]);
            BitFlags.Set(5, Bits[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida) BitFlags.Set(6, false); else BitFlags.Set(6, true);

            // Three bits are taken, again most significant first. For example, CamSensor = 5
            // (binary 101) sets bit 7 = 1, bit 8 = 0 and bit 9 = 1.
            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });

            BitFlags.Set(7, Bits[2]);
            BitFlags.Set(8, Bits[1]);
            BitFlags.Set(9, Bits[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida) BitFlags.Set(10, false); else BitFlags.Set(10, true);

            // Boolean settings are copied straight into their position with no inversion.
            BitFlags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal) BitFlags.Set(12, false); else BitFlags.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single) BitFlags.Set(13, false); else BitFlags.Set(13, true);

            BitFlags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });

            BitFlags.Set(15, Bits[2]);
            BitFlags.Set(16, Bits[1]);
            BitFlags.Set(17, Bits[0]);

            BitFlags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is always 1, whatever the configuration holds.
            BitFlags.Set(19, true);
            BitFlags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });

            BitFlags.Set(21, Bits[2]);
            BitFlags.Set(22, Bits[1]);
            BitFlags.Set(23, Bits[0]);

            BitFlags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });

            BitFlags.Set(25, Bits[2]);
            BitFlags.Set(26, Bits[1]);
            BitFlags.Set(27, Bits[0]);

            // Convert.ToByte is used from here on, so an enum value above 255 or below 0 throws
            // OverflowException instead of being truncated. Only bits 1 and 0 reach positions 28
            // and 29.
            Bits = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });

            BitFlags.Set(28, Bits[1]);
            BitFlags.Set(29, Bits[0]);
            // Positions 30 and 31 are always written as 0.
            BitFlags.Set(30, false);
            BitFlags.Set(31, false);
            BitFlags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            BitFlags.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            BitFlags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            BitFlags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            Bits = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });

            BitFlags.Set(36, Bits[1]);
            BitFlags.Set(37, Bits[0]);
            BitFlags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            Bits = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });

            BitFlags.Set(39, Bits[2]);
            BitFlags.Set(40, Bits[1]);
            BitFlags.Set(41, Bits[0]);
            BitFlags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            Bits = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });

            BitFlags.Set(43, Bits[1]);
            BitFlags.Set(44, Bits[0]);
            BitFlags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            BitFlags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            BitFlags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            BitFlags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            Bits = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });

            BitFlags.Set(49, Bits[1]);
            BitFlags.Set(50, Bits[0]);

            BitFlags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            BitFlags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            BitFlags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            Bits = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });

            BitFlags.Set(54, Bits[1]);
            BitFlags.Set(55, Bits[0]);
            BitFlags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            BitFlags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            BitFlags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            BitFlags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            Bits = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });

            BitFlags.Set(60, Bits[1]);
            BitFlags.Set(61, Bits[0]);
            BitFlags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // The comparison yields 1 only for Multiplos and 0 for every other decoder mode.
            BitFlags.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // All 64 positions are handed to Util.BitMisc.FromReverseBitArray, and the resulting
            // bytes are appended as the whole buffer.
            byte[] BufferInfoBytes = Util.BitMisc.FromReverseBitArray(BitFlags);
            buffer.Add(BufferInfoBytes);

            return buffer;
        }
        /// <summary>
        /// Writes each injection angle entry as three ushorts in this order: output number, bank
        /// number, then angle times 10. It then pads the block to INJANGLETABLECAPACITY entries.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Starting at null is what lets the padding loop below tell an empty table from a
            // filled one. After the foreach, TableItem holds the last entry visited.
            InjectionAngleItem TableItem = null;

            // Entries go out in the order the Keys collection yields them, not necessarily sorted
            // by key.
            foreach (int i in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                TableItem = Ajuste.Config.InjAngleTable.Table[i];

                buffer.Add(Convert.ToUInt16(TableItem.Saida)); // Número da saída de injeção
                buffer.Add(Convert.ToUInt16(TableItem.Bancada)); // Número da bancada de injeção
                // The angle is sent in tenths. Convert.ToUInt16 rounds to nearest, so 12.34
                // becomes 123. A negative angle, or one above 6553.5, throws OverflowException.
                buffer.Add(Convert.ToUInt16(TableItem.Angulo * 10d));
            }

            // Padding repeats the last real entry until the table reaches INJANGLETABLECAPACITY,
            // so the unit always gets a fixed-length block. If the table is empty, the padding
            // entries are sent as zeros.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                buffer.Add(TableItem == null ? (ushort)0 : Convert.ToUInt16(TableItem.Saida)); // Número da saída de injeção
                buffer.Add(TableItem == null ? (ushort)0 : Convert.ToUInt16(TableItem.Bancada)); // Número da bancada de injeção
                buffer.Add(TableItem == null ? (ushort)0 : Convert.ToUInt16(TableItem.Angulo * 10d));
            }
            return buffer;
        }
        /// <summary>
        /// Same layout as InjAngleTable_GetBuffer, but each row has only two ushorts: output number
        /// and angle times 10, with no bank field.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            IgnitionAngleItem TableItem = null;

            foreach (int i in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                TableItem = Ajuste.Config.IgnAngleTable.Table[i];

                buffer.Add(Convert.ToUInt16(TableItem.Saida)); // Número da saída de ignição
                // For example, an angle of 7.5 is sent as 75. Negative values cannot be written as
                // UInt16, and Convert throws for them.
                buffer.Add(Convert.ToUInt16(TableItem.Angulo * 10d));
            }

            // Pads up to IGNANGLETABLECAPACITY by repeating the last real entry. With an empty
            // table the padding entries are sent as zeros.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                buffer.Add(TableItem == null ? (ushort)0 : Convert.ToUInt16(TableItem.Saida)); // Número da saída de ignição
                buffer.Add(TableItem == null ? (ushort)0 : Convert.ToUInt16(TableItem.Angulo * 10d));
            }
            return buffer;
        }
        /// <summary>
        /// Writes each wheel gap row as three ushorts: gap teeth, teeth to the next gap, and
        /// threshold scaled by 1000. It then pads to WHEELGAPSETUPTABLECAPACITY rows.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            WheelGapSetupItem TableItem = null;

            foreach (int i in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                TableItem = Ajuste.Config.WheelGapTable.Table[i];

                buffer.Add(Convert.ToUInt16(TableItem.GapTeeth));
                buffer.Add(Convert.ToUInt16(TableItem.TeethNextGap));
                // The threshold is sent in thousandths. For example, 1.5 becomes 1500 and 0.3333
                // rounds to 333, while values above 65.535 overflow.
                buffer.Add(Convert.ToUInt16(TableItem.Threshold * 1000d));
            }

            // Pads up to WHEELGAPSETUPTABLECAPACITY by copying the last real gap entry. An empty
            // table is padded with zero entries.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                buffer.Add(TableItem == null ? (ushort)0 : Convert.ToUInt16(TableItem.GapTeeth));
                buffer.Add(TableItem == null ? (ushort)0 : Convert.ToUInt16(TableItem.TeethNextGap));
                buffer.Add(TableItem == null ? (ushort)0 : Convert.ToUInt16(TableItem.Threshold * 1000d));
            }
            return buffer;
        }
        /// <summary>
        /// Packs one bit per editor mode into 16 positions. All 16 are assigned, so no position
        /// relies on the default false.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray(); BitArray BitFlags = new BitArray(16, false);

            // Simples gives 0 and any other EditionModeEnum value gives 1. Every line through 224
            // follows this pattern except the two pin-mode lines.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(0, false); else BitFlags.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(1, false); else BitFlags.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(2, false); else BitFlags.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(3, false); else BitFlags.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(4, false); else BitFlags.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(5, false); else BitFlags.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(6, false); else BitFlags.Set(6, true);
            // The pin modes compare against PinModeEnum.Auto instead: Auto gives 0, anything else
            // gives 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == TableFlags.EditionModeFlagsType.PinModeEnum.Auto) BitFlags.Set(7, false); else BitFlags.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == TableFlags.EditionModeFlagsType.PinModeEnum.Auto) BitFlags.Set(8, false); else BitFlags.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(9, false); else BitFlags.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(10, false); else BitFlags.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(11, false); else BitFlags.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(12, false); else BitFlags.Set(12, true);
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(13, false); else BitFlags.Set(13, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(14, false); else BitFlags.Set(14, true);
            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == TableFlags.EditionModeFlagsType.EditionModeEnum.Simples) BitFlags.Set(15, false); else BitFlags.Set(15, true);

            byte[] BufferInfoBytes = Util.BitMisc.FromReverseBitArray(BitFlags);
            buffer.Add(BufferInfoBytes);
            return buffer;
        }
        /// <summary>
        /// Packs launch control options into 16 bits. Positions 0–12 are either booleans or a
        /// single enum compared with one value, so each uses exactly one bit.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray(); BitArray BitFlags = new BitArray(16, false);

            BitFlags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            BitFlags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            BitFlags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            BitFlags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            BitFlags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            BitFlags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Each comparison gives 1 only for the named value, such as Avancado or AcimaCal, and
            // 0 for every other member.
            BitFlags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == TableFlags.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            BitFlags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == TableFlags.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            BitFlags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == TableFlags.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            BitFlags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == TableFlags.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            BitFlags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == TableFlags.LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            BitFlags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            BitFlags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == TableFlags.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // TwoStepInputMode takes two bits, higher bit first. For example, a value of 3 sets
            // positions 13 and 14 both to 1, and higher bits of larger values are dropped.
            BitArray Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });

            BitFlags.Set(13, Bits[1]);
            BitFlags.Set(14, Bits[0]);

            BitFlags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] BufferInfoBytes = Util.BitMisc.FromReverseBitArray(BitFlags);
            buffer.Add(BufferInfoBytes);
            return buffer;
        }
        /// <summary>
        /// Packs throttle, pedal and motor settings into 32 bits. Only positions 0–22 are assigned,
        /// so positions 23–31 always go out as 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray(); BitArray BitFlags = new BitArray(32, false);

            // TpsType contributes its two low bits, most significant at position 0. ThrottleSpeed
            // next contributes three bits at positions 2–4.
            BitArray Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });

            BitFlags.Set(0, Bits[1]);
            BitFlags.Set(1, Bits[0]);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });

            BitFlags.Set(2, Bits[2]);
            BitFlags.Set(3, Bits[1]);
            BitFlags.Set(4, Bits[0]);
            // Positions 5 and 6 are forced to 0 whatever the configuration holds.
            BitFlags.Set(5, false);
            BitFlags.Set(6, false);
            BitFlags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });

            BitFlags.Set(8, Bits[1]);
            BitFlags.Set(9, Bits[0]);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });

            BitFlags.Set(10, Bits[2]);
            BitFlags.Set(11, Bits[1]);
            BitFlags.Set(12, Bits[0]);
            BitFlags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            BitFlags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            BitFlags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            BitFlags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle_2_Type and PedalMode each take three bits, most significant first, at
            // positions 17–19 and 20–22.
            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            BitFlags.Set(17, Bits[2]);
            BitFlags.Set(18, Bits[1]);
            BitFlags.Set(19, Bits[0]);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            BitFlags.Set(20, Bits[2]);
            BitFlags.Set(21, Bits[1]);
            BitFlags.Set(22, Bits[0]);

            byte[] BufferInfoBytes = Util.BitMisc.FromReverseBitArray(BitFlags);
            buffer.Add(BufferInfoBytes);
            return buffer;
        }
        /// <summary>
        /// Packs idle control settings into 16 bits. Position 15 is never assigned and always goes
        /// out as 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray(); BitArray BitFlags = new BitArray(16, false);

            BitFlags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType and, below, StepMotorType each take three bits with the most
            // significant bit at the lowest position. For example, an ActuatorType of 4 sets
            // position 1 = 1 and positions 2 and 3 = 0.
            BitArray Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });

            BitFlags.Set(1, Bits[2]);
            BitFlags.Set(2, Bits[1]);
            BitFlags.Set(3, Bits[0]);
            BitFlags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });

            BitFlags.Set(5, Bits[2]);
            BitFlags.Set(6, Bits[1]);
            BitFlags.Set(7, Bits[0]);
            BitFlags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            BitFlags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            BitFlags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            BitFlags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            BitFlags.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            BitFlags.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            BitFlags.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] BufferInfoBytes = Util.BitMisc.FromReverseBitArray(BitFlags);
            buffer.Add(BufferInfoBytes);
            return buffer;
        }
        /// <summary>
        /// Packs auxiliary output settings into all 64 bit positions. Each two-bit or three-bit
        /// enum is written most significant bit first, and the single-bit enums are reduced by
        /// comparing with one member.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray(); BitArray BitFlags = new BitArray(64, false);

            // EletroMode_1 and EletroMode_2 use the same layout: two mode bits followed by the AC
            // and temperature enables, at positions 0–3 and 4–7.
            BitArray Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });

            BitFlags.Set(0, Bits[1]);
            BitFlags.Set(1, Bits[0]);
            BitFlags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            BitFlags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });

            BitFlags.Set(4, Bits[1]);
            BitFlags.Set(5, Bits[0]);
            BitFlags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            BitFlags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });

            BitFlags.Set(8, Bits[1]);
            BitFlags.Set(9, Bits[0]);
            BitFlags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });

            BitFlags.Set(11, Bits[1]);
            BitFlags.Set(12, Bits[0]);
            BitFlags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            BitFlags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            BitFlags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            BitFlags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            BitFlags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode and NITRO_Mode each take three bits, at positions 18–20 and 25–27, and
            // are followed by their progressive-output and signal flags.
            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });

            BitFlags.Set(18, Bits[2]);
            BitFlags.Set(19, Bits[1]);
            BitFlags.Set(20, Bits[0]);
            BitFlags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // Invertida gives 1 and any other signal value gives 0. NITRO_SinalSaida at position
            // 29 is encoded the same way.
            BitFlags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == TableFlags.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            BitFlags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            BitFlags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == TableFlags.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });

            BitFlags.Set(25, Bits[2]);
            BitFlags.Set(26, Bits[1]);
            BitFlags.Set(27, Bits[0]);
            BitFlags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            BitFlags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == TableFlags.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            BitFlags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            BitFlags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            BitFlags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            BitFlags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            BitFlags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            BitFlags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            BitFlags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            BitFlags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            BitFlags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            BitFlags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode takes three bits. For example, a value of 2 sets position 40 = 0,
            // 41 = 1 and 42 = 0.
            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });

            BitFlags.Set(40, Bits[2]);
            BitFlags.Set(41, Bits[1]);
            BitFlags.Set(42, Bits[0]);
            BitFlags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            BitFlags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            BitFlags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The two drive-shaft modes each take two bits, at positions 46–47 and 48–49.
            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });

            BitFlags.Set(46, Bits[1]);
            BitFlags.Set(47, Bits[0]);

            Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });

            BitFlags.Set(48, Bits[1]);
            BitFlags.Set(49, Bits[0]);

            BitFlags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            BitFlags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is compared against ShiftAlertModeEnum.PorMarcha, the same enum
            // used for ShiftAlertMode at position 59.
            BitFlags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == TableFlags.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            BitFlags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            BitFlags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            BitFlags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            BitFlags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            BitFlags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            BitFlags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            BitFlags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == TableFlags.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            BitFlags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            BitFlags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            BitFlags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Here Subida gives 1. In EngineFlags_GetBuffer the edge bits use the opposite sense,
            // where Subida gives 0.
            BitFlags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == TableFlags.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            byte[] BufferInfoBytes = Util.BitMisc.FromReverseBitArray(BitFlags);
            buffer.Add(BufferInfoBytes);
            return buffer;
        }
        /// <summary>
        /// Builds the alert block: first the two flag buffers, then twelve Int16 values in a fixed
        /// order, each scaled to an integer unit. Convert.ToInt16 rounds to nearest and throws
        /// OverflowException for results beyond ±32767.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The enabled-flags bytes come before the actions bytes, and both come before any
            // threshold value.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // The percentage is sent in tenths. For example, 85.5 becomes 855.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are sent in thousandths. For example, 3.5 divided by 0.001 gives 3500.
            // Rounding absorbs the tiny floating-point error of the division, whereas truncation
            // could give 3499. Pressures above 32.767 overflow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // The temperature is sent in tenths. For example, 105.3 becomes 1053.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001 rather than divided, so it shrinks. For example,
            // 120000 becomes 120 and 1499 rounds to 1.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return buffer;
        }
    }
}
