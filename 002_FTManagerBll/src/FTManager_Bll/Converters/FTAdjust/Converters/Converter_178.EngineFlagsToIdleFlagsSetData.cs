/*
 * Decodes raw configuration blocks received as ByteArray buffers and writes the results into
 * this.Ajuste.Config, one method per block. The flag methods turn the buffer bytes into a bit
 * array, check that it is long enough, and then map each bit or group of bits to a property. A
 * single bit becomes a bool or picks one of two enum members. A group of two or three bits is
 * packed into a small integer and passed through TryParseEnum. The table methods clear a
 * fixed-capacity table and refill it from consecutive unsigned 16-bit values, scaling angles and
 * thresholds into doubles. The methods share no state apart from the Config object they write to,
 * and none depends on another having run first.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Fills EngineFlags from a 64-bit block. Bits are read in index order, from bit 0 up to
        /// bit 63. Bits 19, 30 and 31 are not read by this method, so what they hold has no effect
        /// on the decoded flags.
        /// </summary>
        void EngineFlags_SetData(ByteArray buffer)
        {
            // All bit indices below refer to positions in the array returned by ToReverseBitArray,
            // not to raw byte offsets in the buffer.
            BitArray binary = buffer.ToArray().ToReverseBitArray();
            // The check runs before any assignment. A buffer that is too short therefore throws
            // and leaves EngineFlags unchanged. The limit of 64 covers the highest index read,
            // which is 63.
            if (binary.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            // Two-member enums follow one pattern: a set bit selects the first member named, and a
            // clear bit selects the second. Here, set gives Rotativo and clear gives Pistao.
            this.Ajuste.Config.EngineFlags.EngineType = binary[0] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            this.Ajuste.Config.EngineFlags.MainMap = binary[1] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            this.Ajuste.Config.EngineFlags.TpsIdleMap = binary[2] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            this.Ajuste.Config.EngineFlags.FastMap = binary[3] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;
            // Packs bits 4 and 5 into an integer. BitArray.CopyTo places element 0 in the byte's
            // least significant bit, so bit 5 is worth 1 and bit 4 is worth 2. The lower index is
            // therefore the more significant bit. For example, bit 4 set and bit 5 clear gives 2.
            byte[] arr = new byte[1]; BitArray b = new BitArray(new bool[] { binary.Get(5), binary.Get(4) }); b.CopyTo(arr, 0);
            // TryParseEnum receives the packed integer together with the property's current value,
            // and its result replaces the property. The same call shape is used for every
            // multi-bit field in this file.
            this.Ajuste.Config.EngineFlags.WheelSensor = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.WheelSensor);
            this.Ajuste.Config.EngineFlags.WheelSensorEdge = binary[6] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;
            // For three-bit groups, the listed order makes bit 9 worth 1, bit 8 worth 2 and bit 7
            // worth 4. For example, bits 7 and 9 set with bit 8 clear gives 4 + 1 = 5.
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(9), binary.Get(8), binary.Get(7) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.CamSensor = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.CamSensor);
            this.Ajuste.Config.EngineFlags.CamSensorEdge = binary[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            this.Ajuste.Config.EngineFlags.Ignition_Enabled = binary[11];
            this.Ajuste.Config.EngineFlags.WastedSpark = binary[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            this.Ajuste.Config.EngineFlags.Coil = binary[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            this.Ajuste.Config.EngineFlags.Distributor = binary[14];
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(17), binary.Get(16), binary.Get(15) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.IgnOutputEdge);
            this.Ajuste.Config.EngineFlags.RpmLoad_Enabled = binary[18];
            // Bank A's fields start at bit 20, so bit 19, between RpmLoad_Enabled and
            // BankA_Enabled, is skipped.
            this.Ajuste.Config.EngineFlags.BankA_Enabled = binary[20];
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(23), binary.Get(22), binary.Get(21) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.BankA_Mode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.BankA_Mode);
            this.Ajuste.Config.EngineFlags.BankB_Enabled = binary[24];
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(27), binary.Get(26), binary.Get(25) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.BankB_Mode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.BankB_Mode);
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(29), binary.Get(28) }); b.CopyTo(arr, 0);
            // The AngleMode pair takes bits 28 and 29, with bit 28 as the high bit. Bits 30 and 31
            // are skipped, and the next read starts at bit 32.
            this.Ajuste.Config.EngineFlags.AngleMode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.AngleMode);
            // From here on, single bits are read with Get instead of the indexer. Both return the
            // same value for a given index.
            this.Ajuste.Config.EngineFlags.StartUpA = binary.Get(32);
            this.Ajuste.Config.EngineFlags.StartUpB = binary.Get(33);
            this.Ajuste.Config.EngineFlags.FirstPulseA = binary.Get(34);
            this.Ajuste.Config.EngineFlags.FirstPulseB = binary.Get(35);
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(37), binary.Get(36) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = binary.Get(38);
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(41), binary.Get(40), binary.Get(39) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.WheelType = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.WheelType);
            this.Ajuste.Config.EngineFlags.HardCut_Enabled = binary.Get(42);
            // HardCutMode is a two-bit field: bit 43 is worth 2 and bit 44 is worth 1, giving
            // values 0 to 3.
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(44), binary.Get(43) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.HardCutMode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.HardCutMode);
            this.Ajuste.Config.EngineFlags.CutOff_Enabled = binary.Get(45);
            this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = binary.Get(46);
            this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = binary.Get(47);
            this.Ajuste.Config.EngineFlags.MSDCut_Enabled = binary.Get(48);
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(50), binary.Get(49) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.MSDCutType = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.MSDCutType);
            this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN = binary.Get(51);
            this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = binary.Get(52);
            this.Ajuste.Config.EngineFlags.OutputPins_EN = binary.Get(53);
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(55), binary.Get(54) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.DwellMode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.DwellMode);
            this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = binary.Get(56);
            this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = binary.Get(57);
            this.Ajuste.Config.EngineFlags.VeldeNixBus = binary.Get(58);
            this.Ajuste.Config.EngineFlags.VeldeNix_EN = binary.Get(59);
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(61), binary.Get(60) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags.HardCut_ValueMode);
            this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly = binary.Get(62);
            // Bit 63 is the last position this method reads, which is why the length check
            // requires 64 bits.
            this.Ajuste.Config.EngineFlags.CamSensor_DecoderMode = binary.Get(63) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// Fills EngineFlags2. The block must hold at least 16 bits, but only bits 0 to 6 are read:
        /// three single-bit flags followed by two 2-bit fields.
        /// </summary>
        void EngineFlags2_SetData(ByteArray buffer)
        {
            BitArray binary = buffer.ToArray().ToReverseBitArray();
            if (binary.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.EngineFlags2.BankAFastInj_EN = binary.Get(0);
            this.Ajuste.Config.EngineFlags2.BankBFastInj_EN = binary.Get(1);
            this.Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = binary.Get(2);
            // Bit 3 is the high bit and bit 4 the low bit. For example, bit 3 clear and bit 4 set
            // gives 1.
            byte[] arr = new byte[1]; BitArray b = new BitArray(new bool[] { binary.Get(4), binary.Get(3) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(6), binary.Get(5) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }

        /// <summary>
        /// Rebuilds the injection angle table from the buffer. It reads INJANGLETABLECAPACITY
        /// entries of three ushorts each, in the order output, bank, angle.
        /// </summary>
        void InjAngleTable_SetData(ByteArray buffer)
        {
            // i is the read cursor. Every ToUShort call advances it through the ref parameter, so
            // fields and entries are consumed strictly in sequence.
            int i = 0;

            // The table is emptied before it is refilled with keys 0 to capacity minus 1. If a
            // read throws partway through, the table keeps only the entries added before the
            // failure.
            this.Ajuste.Config.InjAngleTable.Table.Clear();
            for (int c = 0; c < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; c++)
            {
                Configuration.Injection.InjectionAngleItem item = new Configuration.Injection.InjectionAngleItem();
                // Casting an integer to an enum in C# performs no range check, so any raw ushort
                // value is stored in Saida and Bancada as it stands.
                item.Saida = (Configuration.Injection.InjectionAngleItem.InjSaida)buffer.ToUShort(ref i);
                item.Bancada = (Configuration.Injection.InjectionAngleItem.InjBancada)buffer.ToUShort(ref i);
                // The raw angle is in tenths. For example, a raw 125 becomes 12.5, and the largest
                // possible raw value, 65535, becomes 6553.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10.0;
                this.Ajuste.Config.InjAngleTable.Table.Add(c, item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table. Each of the IGNANGLETABLECAPACITY entries is two
        /// ushorts, output then angle, read with the same shared cursor.
        /// </summary>
        void IgnAngleTable_SetData(ByteArray buffer)
        {
            int i = 0;

            this.Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int c = 0; c < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; c++)
            {
                Configuration.Ignition.IgnitionAngleItem item = new Configuration.Ignition.IgnitionAngleItem();
                item.Saida = (Configuration.Ignition.IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref i);
                // This uses the same tenths scaling as the injection table: a raw 300 becomes
                // 30.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10.0;
                this.Ajuste.Config.IgnAngleTable.Table.Add(c, item);
            }
        }

        /// <summary>
        /// Rebuilds the trigger-wheel gap table. Each of the WHEELGAPSETUPTABLECAPACITY entries is
        /// three ushorts: gap teeth, teeth to the next gap, and threshold.
        /// </summary>
        void WheelGapTable_SetData(ByteArray buffer)
        {
            int i = 0;

            this.Ajuste.Config.WheelGapTable.Table.Clear();
            for (int c = 0; c < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; c++)
            {
                Configuration.WheelGapSetupItem item = new Configuration.WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref i);
                item.TeethNextGap = buffer.ToUShort(ref i);
                // The threshold is stored in thousandths. For example, a raw 1500 becomes 1.5, and
                // the largest possible raw value, 65535, becomes 65.535.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref i)) / 1000.0;
                this.Ajuste.Config.WheelGapTable.Table.Add(c, item);
            }
        }

        /// <summary>
        /// Fills EditionModeFlags from a 16-bit block in which each of bits 0 to 15 maps to exactly
        /// one property. A set bit means Avancado and a clear bit means Simples, except for bits 7
        /// and 8.
        /// </summary>
        void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray binary = buffer.ToArray().ToReverseBitArray();
            if (binary.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.EditionModeFlags.InjTableMode = binary[0] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.IgnTableMode = binary[1] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.InjFastInject = binary[2] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.InjAngleTableMode = binary[3] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode = binary[4] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.WheelTypeMode = binary[5] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.DataloggerMode = binary[6] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            // Bits 7 and 8 use PinModeEnum instead: a set bit means Manual and a clear bit means
            // Auto.
            this.Ajuste.Config.EditionModeFlags.InjPinMode = binary[7] ? Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual : Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;
            this.Ajuste.Config.EditionModeFlags.IgnPinMode = binary[8] ? Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual : Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;
            this.Ajuste.Config.EditionModeFlags.IdleEditionMode = binary[9] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = binary[10] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.RpmSettingsMode = binary[11] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.WestgateControlMode = binary[12] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.TractionControlMode = binary[13] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.WestgateControl2Mode = binary[14] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            // Bit 15 is the last bit of this block, which matches the 16-bit length check.
            this.Ajuste.Config.EditionModeFlags.EGate_ControlMode = binary[15] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
        }

        /// <summary>
        /// Fills LaunchControlFlags from a 16-bit block. It mixes plain bool flags, two-member
        /// enums chosen by single bits, and one two-bit field in bits 13 and 14.
        /// </summary>
        void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray binary = buffer.ToArray().ToReverseBitArray();
            if (binary.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled = binary[0];
            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = binary[1];
            this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = binary[2];
            this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled = binary[3];
            this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = binary[4];
            this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = binary[5];
            this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = binary[6] ? Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            // A set bit 7 selects AcimaCal and a clear bit selects AbaixoCal. Bit 8 on the next
            // line chooses Roda_Traseira when set and Roda_Dianteira when clear.
            this.Ajuste.Config.LaunchControlFlags.TwoSensorRef = binary[7] ? Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = binary[8] ? Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = binary[9] ? Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = binary[10] ? Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico : Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = binary[11];
            this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = binary[12] ? Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            // Bit 13 is the high bit and bit 14 the low bit. For example, both set gives 3.
            byte[] arr = new byte[1]; BitArray b = new BitArray(new bool[] { binary.Get(14), binary.Get(13) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            // Bit 15 is the final bit of this block.
            this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = binary[15];
        }

        /// <summary>
        /// Fills ThrottleEtcFlags. The block must be at least 32 bits, but only bits 0 to 24 are
        /// read, and bits 5 and 6 are skipped between ThrottleSpeed and PedalCalibrated.
        /// </summary>
        void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray binary = buffer.ToArray().ToReverseBitArray();
            if (binary.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // TpsType packs bits 0 and 1 with bit 0 as the high bit. For example, bit 0 set and
            // bit 1 clear gives 2.
            byte[] arr = new byte[1]; BitArray b = new BitArray(new bool[] { binary.Get(1), binary.Get(0) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.ThrottleEtcFlags.TpsType);
            // ThrottleSpeed takes three bits: bit 2 is worth 4, bit 3 is worth 2 and bit 4 is
            // worth 1, giving values 0 to 7.
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(4), binary.Get(3), binary.Get(2) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = binary[7];
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(9), binary.Get(8) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.ThrottleEtcFlags.PedalType);
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(12), binary.Get(11), binary.Get(10) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = binary[13];
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = binary[14];
            this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = binary[15];
            this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = binary[16];
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(19), binary.Get(18), binary.Get(17) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(22), binary.Get(21), binary.Get(20) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.ThrottleEtcFlags.PedalMode);
            // ThrottleInputMode packs bits 23 and 24, the highest bits read from this block.
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(24), binary.Get(23) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);
        }

        /// <summary>
        /// Fills IdleFlags from a 16-bit block using bits 0 to 14. Two three-bit groups hold the
        /// actuator and stepper motor types, and the remaining bits are bool flags.
        /// </summary>
        void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray binary = buffer.ToArray().ToReverseBitArray();
            if (binary.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.IdleFlags.IdleEnabled = binary[0];
            // Bit 1 is worth 4, bit 2 is worth 2 and bit 3 is worth 1. For example, only bit 2 set
            // gives ActuatorType value 2.
            byte[] arr = new byte[1]; BitArray b = new BitArray(new bool[] { binary.Get(3), binary.Get(2), binary.Get(1) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.IdleFlags.ActuatorType = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.IdleFlags.ActuatorType);
            this.Ajuste.Config.IdleFlags.ActuatorAutomatic = binary[4];
            // StepMotorType uses the same layout on bits 5 to 7, with bit 5 as the high bit.
            arr = new byte[1]; b = new BitArray(new bool[] { binary.Get(7), binary.Get(6), binary.Get(5) }); b.CopyTo(arr, 0);
            this.Ajuste.Config.IdleFlags.StepMotorType = ((int)arr[0]).TryParseEnum(this.Ajuste.Config.IdleFlags.StepMotorType);
            this.Ajuste.Config.IdleFlags.OpenTps_EN = binary[8];
            this.Ajuste.Config.IdleFlags.Eletro1Correction_EN = binary[9];
            this.Ajuste.Config.IdleFlags.Eletro2Correction_EN = binary[10];
            this.Ajuste.Config.IdleFlags.ACCorrection_EN = binary[11];
            this.Ajuste.Config.IdleFlags.IgnitionExitRamp = binary[12];
            this.Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = binary[13];
            // Bit 14 is the last one read, and bit 15 of the block is not used by this method.
            this.Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = binary[14];
        }
    }
}
