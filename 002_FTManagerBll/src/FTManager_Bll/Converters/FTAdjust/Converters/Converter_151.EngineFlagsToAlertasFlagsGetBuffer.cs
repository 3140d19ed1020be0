/*
 * Serializes the adjustment configuration in this.Ajuste.Config into byte buffers, with one
 * private method per block. Flag groups are packed position by position into fixed-size BitArrays
 * and passed to BitMisc.FromReverseBitArray. The angle and wheel-gap tables are written entry by
 * entry as scaled UInt16 values and padded up to their declared capacity. Multi-bit enum fields
 * are split by building a BitArray from the enum's numeric value and copying its low bits, most
 * significant first, into consecutive positions. AlertasFlags_GetBuffer places the buffers from
 * AlertEnabledFlags_GetBuffer and AlertActionsFlags_GetBuffer ahead of its scaled Int16 alert
 * thresholds.
 */
using System;
using System.Linq;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using Engine = FTManager_Bll.FTAdjust.Configuration.Engine;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_151 : IConverter
    {

        /// <summary>
        /// Packs the engine flags into 64 positions. Positions 0 to 62 are assigned below, and
        /// position 63 is never set, so it keeps the false value from the constructor. The
        /// two-state enums use if/else, so only the named member gives 0 and any other value,
        /// including an unexpected one, gives 1.
        /// </summary>
        private FTManager_Bll.Util.ByteArray EngineFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();
            // The positions set here are the layout that BitMisc.FromReverseBitArray turns into
            // bytes. Moving a field to another index changes where it ends up in the buffer.
            BitArray bits = new BitArray(64, false);

            if (this.Ajuste.Config.EngineFlags.EngineType == Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (this.Ajuste.Config.EngineFlags.MainMap == Engine.EngineFlagsType.MainMapEnum.TPS)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if (this.Ajuste.Config.EngineFlags.TpsIdleMap == Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (this.Ajuste.Config.EngineFlags.FastMap == Engine.EngineFlagsType.FastMapEnum.TPS)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            // new BitArray(int[]) exposes the value's 32 bits with index 0 as the least
            // significant bit. Positions 4 and 5 therefore receive bit 1 and then bit 0. For
            // example, WheelSensor = 2 (binary 10) gives position 4 = 1 and position 5 = 0. Only
            // the two low bits are copied, so any higher bits are dropped. Convert.ToInt16 throws
            // OverflowException if the value is outside the Int16 range.
            BitArray wSensor = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.WheelSensor) });

            bits.Set(4, wSensor[1]);
            bits.Set(5, wSensor[0]);

            if (this.Ajuste.Config.EngineFlags.WheelSensorEdge == Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // This is a three-bit field, also written most significant first. CamSensor = 5
            // (binary 101) sets positions 7, 8 and 9 to 1, 0, 1. Values of 8 or more lose their
            // upper bits.
            BitArray cSensor = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.CamSensor) });

            bits.Set(7, cSensor[2]);
            bits.Set(8, cSensor[1]);
            bits.Set(9, cSensor[0]);

            if (this.Ajuste.Config.EngineFlags.CamSensorEdge == Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            // Boolean settings are copied as they are, so true becomes 1 at this position.
            bits.Set(11, this.Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (this.Ajuste.Config.EngineFlags.WastedSpark == Engine.EngineFlagsType.WastedSparkEnum.Normal)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if (this.Ajuste.Config.EngineFlags.Coil == Engine.EngineFlagsType.CoilEnum.Single)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            bits.Set(14, this.Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge takes three bits at positions 15 to 17, in the same high-to-low order.
            // For example, 3 (binary 011) gives 0, 1, 1.
            BitArray io_OEdge = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.IgnOutputEdge) });

            bits.Set(15, io_OEdge[2]);
            bits.Set(16, io_OEdge[1]);
            bits.Set(17, io_OEdge[0]);

            bits.Set(18, this.Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            // Sensor de Pressão da pista é sempre habilitado
            bits.Set(19, true);

            bits.Set(20, this.Ajuste.Config.EngineFlags.BankA_Enabled);

            // This local is reused for bank B further down. Bank A's three-bit mode goes to
            // positions 21 to 23, after its enable bit at 20. Bank B's mode goes to 25 to 27,
            // after its enable bit at 24.
            BitArray bancaMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, bancaMode[2]);
            bits.Set(22, bancaMode[1]);
            bits.Set(23, bancaMode[0]);

            bits.Set(24, this.Ajuste.Config.EngineFlags.BankB_Enabled);

            bancaMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, bancaMode[2]);
            bits.Set(26, bancaMode[1]);
            bits.Set(27, bancaMode[0]);

            // Built from a one-byte array, so only 8 bits exist. Convert.ToByte throws
            // OverflowException for values below 0 or above 255. The two low bits go to positions
            // 28 and 29, high bit first.
            BitArray anguleMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, anguleMode[1]);
            bits.Set(29, anguleMode[0]);

            bits.Set(30, false); // Deprecated: PIPEDisable 

            bits.Set(31, false); // Deprecated: FullSync 

            // Positions 32 to 35 hold the bank A and bank B booleans in pairs, with the A value
            // always before the B value.
            bits.Set(32, this.Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, this.Ajuste.Config.EngineFlags.StartUpB);

            bits.Set(34, this.Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, this.Ajuste.Config.EngineFlags.FirstPulseB);

            // WheelCamSensorCondMode takes two bits at positions 36 and 37. For example, 1 gives 0
            // then 1.
            BitArray wcCondMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, wcCondMode[1]);
            bits.Set(37, wcCondMode[0]);

            bits.Set(38, this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three bits at positions 39 to 41. For example, WheelType = 6 (binary
            // 110) gives 1, 1, 0. Because the array is built from a byte, values above 255 throw
            // before any bits are read.
            BitArray wheelType = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, wheelType[2]);
            bits.Set(40, wheelType[1]);
            bits.Set(41, wheelType[0]);

            bits.Set(42, this.Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode takes positions 43 and 44, right after the hard-cut enable bit at 42.
            BitArray hardCutMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, hardCutMode[1]);
            bits.Set(44, hardCutMode[0]);

            bits.Set(45, this.Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(48, this.Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // MSDCutType takes positions 49 and 50, right after the MSD cut enable bit at 48.
            BitArray msdCutMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, msdCutMode[1]);
            bits.Set(50, msdCutMode[0]);

            bits.Set(51, this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, this.Ajuste.Config.EngineFlags.OutputPins_EN);

            // DwellMode takes two bits at positions 54 and 55, high bit first.
            BitArray dwellMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(54, dwellMode[1]);
            bits.Set(55, dwellMode[0]);

            bits.Set(56, this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bits.Set(57, this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bits.Set(58, this.Ajuste.Config.EngineFlags.VeldeNixBus);
            bits.Set(59, this.Ajuste.Config.EngineFlags.VeldeNix_EN);

            // HardCut_ValueMode takes positions 60 and 61. This local reads HardCut_ValueMode,
            // even though HardCutMode is written separately at 43 and 44.
            BitArray bcModeTable = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bits.Set(60, bcModeTable[1]);
            bits.Set(61, bcModeTable[0]);

            bits.Set(62, this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // BitMisc.FromReverseBitArray produces the bytes from the 64 positions. How positions
            // map onto bytes and bit order is decided by that helper.
            byte[] bytes = BitMisc.FromReverseBitArray(bits);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Writes three UInt16 values for each injection angle entry: Saida, Bancada, and Angulo
        /// times 10. Entries are written in the order the table's Keys enumerate. The buffer is
        /// then padded so it describes INJANGLETABLECAPACITY entries.
        /// </summary>
        private FTManager_Bll.Util.ByteArray InjAngleTable_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();
            // item is declared outside the loop so that, once the loop ends, it still holds the
            // last entry read. The padding loop repeats that entry. If the table is empty, item
            // stays null and each padding slot is written as three zeros.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem item = null;

            // Adiciono cada item nesta tabela            
            foreach (int index in this.Ajuste.Config.InjAngleTable.Table.Keys)
            {
                // Angulo times 10 keeps one decimal place, so 12.5 is written as 125.
                // Convert.ToUInt16 rounds a fractional result to the nearest integer and throws
                // OverflowException outside 0 to 65535. A negative angle below -0.05 therefore
                // fails.
                item = this.Ajuste.Config.InjAngleTable.Table[index];

                // Saida
                ret.Add(Convert.ToUInt16(item.Saida));

                // Bancada
                ret.Add(Convert.ToUInt16(item.Bancada));

                // Angulo
                ret.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Adiciono estes outros itens para completar a tabela            
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - this.Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // Saida
                ret.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.Saida));

                // Bancada
                ret.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.Bancada));

                // Angulo
                ret.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.Angulo * 10));
            }

            // When the table holds no more entries than the capacity, the buffer has capacity × 3
            // values. For example, with a capacity of 4 and two entries (30.0 and 45.5), the
            // padding loop runs 4 − 2 = 2 times, and the second entry's triplet ending in 455
            // appears three times in total. If the count exceeds the capacity, the loop bound is
            // negative, nothing is padded and the buffer is longer.
            return ret;
        }

        /// <summary>
        /// Same scheme as the injection table, but with two UInt16 values per entry: Saida, then
        /// Angulo times 10. The buffer is padded to IGNANGLETABLECAPACITY entries.
        /// </summary>
        private FTManager_Bll.Util.ByteArray IgnAngleTable_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();
            // Keeps the last entry read for the padding loop below. It stays null only when the
            // table is empty.
            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem item = null;

            // Adiciono cada item nesta tabela            
            foreach (int index in this.Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                // The scaling and range are the same as for injection angles. For example, an
                // Angulo of 18.2 is written as 182, and a rounded result outside 0 to 65535 throws
                // OverflowException.
                item = this.Ajuste.Config.IgnAngleTable.Table[index];

                // Saida
                ret.Add(Convert.ToUInt16(item.Saida));

                // Angulo
                ret.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Adiciono estes outros itens para completar a tabela            
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - this.Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // For an empty table, each padding slot becomes a zero pair. continue skips the
                // reads that would otherwise dereference the null item.
                if (item == null) { ret.Add(Convert.ToUInt16(0)); ret.Add(Convert.ToUInt16(0)); continue; }
                // Saida
                ret.Add(Convert.ToUInt16(item.Saida));

                // Angulo
                ret.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // With no more entries than the capacity, the buffer holds capacity × 2 values, and
            // the last real entry is repeated in each padding slot.
            return ret;
        }

        /// <summary>
        /// Writes three UInt16 values for each wheel gap entry: GapTeeth, TeethNextGap, and
        /// Threshold times 1000. Entries are written in key enumeration order and padded to
        /// WHEELGAPSETUPTABLECAPACITY entries by repeating the last entry.
        /// </summary>
        private FTManager_Bll.Util.ByteArray WheelGapTable_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem item = null;

            // Adiciono cada item nesta tabela            
            foreach (int index in this.Ajuste.Config.WheelGapTable.Table.Keys)
            {
                // Threshold is kept to three decimals: 0.35 becomes 350 and 1.2 becomes 1200. A
                // threshold above about 65.535 or below zero makes Convert.ToUInt16 throw
                // OverflowException.
                item = this.Ajuste.Config.WheelGapTable.Table[index];

                // GapTeeth RPM 01
                ret.Add(Convert.ToUInt16(item.GapTeeth));

                // Ecc On # RPM 01
                ret.Add(Convert.ToUInt16(item.TeethNextGap));

                // Threshold Value RPM 01
                ret.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // Adiciono estes outros itens para completar a tabela            
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - this.Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // For an empty table, each padding slot is three zeros, which keeps the buffer at
                // capacity × 3 values. Without continue, the lines below would dereference the
                // null item.
                if (item == null) { ret.Add(Convert.ToUInt16(0)); ret.Add(Convert.ToUInt16(0)); ret.Add(Convert.ToUInt16(0)); continue; }
                // GapTeeth RPM 01
                ret.Add(Convert.ToUInt16(item.GapTeeth));

                // Ecc On # RPM 01
                ret.Add(Convert.ToUInt16(item.TeethNextGap));

                // Threshold Value RPM 01
                ret.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // When the table fits the capacity, the result holds capacity × 3 values.
            return ret;
        }

        /// <summary>
        /// Packs the edition-mode selections into 16 positions. Positions 0 to 13 are assigned, and
        /// 14 and 15 stay 0 from the constructor. Each position is 0 only when the field equals the
        /// named member (Simples, or Auto for the pin modes). Every other value gives 1.
        /// </summary>
        private FTManager_Bll.Util.ByteArray EditionModeFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            if (this.Ajuste.Config.EditionModeFlags.InjTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if (this.Ajuste.Config.EditionModeFlags.InjFastInject == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (this.Ajuste.Config.EditionModeFlags.InjAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(4, false);
            else
                bits.Set(4, true);

            if (this.Ajuste.Config.EditionModeFlags.WheelTypeMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(5, false);
            else
                bits.Set(5, true);

            if (this.Ajuste.Config.EditionModeFlags.DataloggerMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // Positions 7 and 8 compare against PinModeEnum.Auto, not EditionModeEnum.Simples.
            // Both still follow the rule that the named member gives 0.
            if (this.Ajuste.Config.EditionModeFlags.InjPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(7, false);
            else
                bits.Set(7, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(8, false);
            else
                bits.Set(8, true);

            if (this.Ajuste.Config.EditionModeFlags.IdleEditionMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(9, false);
            else
                bits.Set(9, true);

            if (this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            if (this.Ajuste.Config.EditionModeFlags.RpmSettingsMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(11, false);
            else
                bits.Set(11, true);

            if (this.Ajuste.Config.EditionModeFlags.WestgateControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if (this.Ajuste.Config.EditionModeFlags.TractionControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            // The 16 positions are converted to bytes by the same helper used for the other flag
            // groups.
            byte[] bytes = BitMisc.FromReverseBitArray(bits);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Fills all 16 positions with launch control settings. For the enum fields, the comparison
        /// gives 1 only for the named member (Avancado, AcimaCal, Roda_Traseira or Automatico) and
        /// 0 for every other value.
        /// </summary>
        private FTManager_Bll.Util.ByteArray LaunchControlFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(3, this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled);

            bits.Set(4, this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(5, this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            bits.Set(6, (this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            bits.Set(7, (this.Ajuste.Config.LaunchControlFlags.TwoSensorRef == FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal));
            bits.Set(8, (this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira));

            bits.Set(9, (this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));

            bits.Set(10, (this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico));
            bits.Set(11, this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            bits.Set(12, (this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));

            // Bits 13 and 14 hold the two low bits of TwoStepInputMode, high bit first. For
            // example, 2 gives 1 then 0. Higher bits of the value are dropped.
            BitArray ThreeStepSensorMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });

            bits.Set(13, ThreeStepSensorMode[1]);
            bits.Set(14, ThreeStepSensorMode[0]);

            // Position 15 is the last of the 16, so this group has no unused positions.
            bits.Set(15, this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Packs throttle and pedal settings into 32 positions. Positions 0 to 19 are assigned, and
        /// 20 to 31 stay 0. Two-bit and three-bit enum fields are copied high bit first, like the
        /// engine flags.
        /// </summary>
        private FTManager_Bll.Util.ByteArray ThrottleEtcFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();
            BitArray bits = new BitArray(32, false);

            BitArray bFile_tpsType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.TpsType) });

            bits.Set(0, bFile_tpsType[1]);
            bits.Set(1, bFile_tpsType[0]);

            // ThrottleSpeed takes three bits at positions 2 to 4. For example, 4 (binary 100)
            // gives 1, 0, 0.
            BitArray bFile_tpsThrottle = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });

            bits.Set(2, bFile_tpsThrottle[2]);
            bits.Set(3, bFile_tpsThrottle[1]);
            bits.Set(4, bFile_tpsThrottle[0]);

            BitArray bFile_pedalMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalMode) });

            bits.Set(5, bFile_pedalMode[1]);
            bits.Set(6, bFile_pedalMode[0]);

            bits.Set(7, this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray bFile_pedalType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalType) });

            bits.Set(8, bFile_pedalType[1]);
            bits.Set(9, bFile_pedalType[0]);

            // Throttle_1_Type takes three bits at positions 10 to 12. Its calibrated flag follows
            // at 13.
            BitArray bFile_throttle1Type = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });

            bits.Set(10, bFile_throttle1Type[2]);
            bits.Set(11, bFile_throttle1Type[1]);
            bits.Set(12, bFile_throttle1Type[0]);

            bits.Set(13, this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            bits.Set(14, this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            bits.Set(15, this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle_2_Type sits at positions 17 to 19, after the calibration and wire-inversion
            // bits for both throttles, so it is not next to Throttle_1_Type.
            BitArray bFile_throttle2Type = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });

            bits.Set(17, bFile_throttle2Type[2]);
            bits.Set(18, bFile_throttle2Type[1]);
            bits.Set(19, bFile_throttle2Type[0]);

            // All 32 positions are handed to the helper, including the unused zero tail.
            byte[] bytes = BitMisc.FromReverseBitArray(bits);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Packs the idle control settings into 16 positions. Positions 0 to 11 are assigned, and
        /// 12 to 15 stay 0.
        /// </summary>
        private FTManager_Bll.Util.ByteArray IdleFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, this.Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType takes three bits at positions 1 to 3, high bit first. For example, 1
            // gives 0, 0, 1.
            BitArray bActuatorType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.ActuatorType) });

            bits.Set(1, bActuatorType[2]);
            bits.Set(2, bActuatorType[1]);
            bits.Set(3, bActuatorType[0]);

            bits.Set(4, this.Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType takes three bits at positions 5 to 7, after the automatic-actuator
            // flag at 4.
            BitArray bStepMotorType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.StepMotorType) });

            bits.Set(5, bStepMotorType[2]);
            bits.Set(6, bStepMotorType[1]);
            bits.Set(7, bStepMotorType[0]);

            bits.Set(8, this.Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, this.Ajuste.Config.IdleFlags.Eletro1Correction_EN);

            bits.Set(10, this.Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, this.Ajuste.Config.IdleFlags.ACCorrection_EN);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Packs the auxiliary output settings into 64 positions. Every index from 0 to 63 is
        /// assigned once. Multi-bit enum fields are written high bit first, and each comparison
        /// gives 1 only for the named member.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AuxOutFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();
            BitArray bits = new BitArray(64, false);

            // EletroMode_1 takes two bits at positions 0 and 1. The second output repeats the same
            // four-position pattern at 4 to 7.
            BitArray bFileEletroMode1 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_1) });

            bits.Set(0, bFileEletroMode1[1]);
            bits.Set(1, bFileEletroMode1[0]);

            bits.Set(2, this.Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bits.Set(3, this.Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray bFileEletroMode2 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_2) });

            bits.Set(4, bFileEletroMode2[1]);
            bits.Set(5, bFileEletroMode2[0]);

            bits.Set(6, this.Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bits.Set(7, this.Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // FuelPumpMode takes two bits at positions 8 and 9. Values of 4 or more lose their
            // upper bits.
            BitArray bFileFuelPumpMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.FuelPumpMode) });

            bits.Set(8, bFileFuelPumpMode[1]);
            bits.Set(9, bFileFuelPumpMode[0]);

            bits.Set(10, this.Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            // 2 bits ACActuation
            BitArray bFile_AcActuation = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.AC_Actuation) });

            bits.Set(11, bFile_AcActuation[1]);
            bits.Set(12, bFile_AcActuation[0]);

            // AC Desl. # info
            bits.Set(13, this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bits.Set(14, this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bits.Set(15, this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            // VTEC Acionar Abaixo 01/02 
            bits.Set(16, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bits.Set(17, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode takes three bits at positions 18 to 20. For example, 5 gives 1, 0, 1.
            BitArray Boost_Mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.BOOST_Mode) });

            bits.Set(18, Boost_Mode[2]);
            bits.Set(19, Boost_Mode[1]);
            bits.Set(20, Boost_Mode[0]);

            bits.Set(21, this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // This position is 1 only when the boost output signal is Invertida. Any other signal
            // value gives 0.
            bits.Set(22, this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            bits.Set(23, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // This position is 1 only for the Speed limiter mode.
            bits.Set(24, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            // NITRO_Mode repeats the boost layout at positions 25 to 27, followed by its
            // progressive and inverted-signal bits at 28 and 29.
            BitArray Nitro_Mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.NITRO_Mode) });

            bits.Set(25, Nitro_Mode[2]);
            bits.Set(26, Nitro_Mode[1]);
            bits.Set(27, Nitro_Mode[0]);

            bits.Set(28, this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bits.Set(29, this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            bits.Set(30, this.Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bits.Set(31, this.Ajuste.Config.AuxOutFlags.MapOut_EN);
            bits.Set(32, this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bits.Set(33, this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bits.Set(34, this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            bits.Set(35, this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bits.Set(36, this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bits.Set(37, this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bits.Set(38, this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bits.Set(39, this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode takes three bits at positions 40 to 42.
            BitArray GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.GearDetectionMode) });

            bits.Set(40, GearDetectionMode[2]);
            bits.Set(41, GearDetectionMode[1]);
            bits.Set(42, GearDetectionMode[0]);

            bits.Set(43, this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bits.Set(44, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bits.Set(45, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // Each of the two drive-shaft modes takes two bits: retard at 46 and 47, rev limiter
            // at 48 and 49.
            BitArray DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });

            bits.Set(46, DriveShaftTimeBasedRetardMode[1]);
            bits.Set(47, DriveShaftTimeBasedRetardMode[0]);

            BitArray DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });

            bits.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            bits.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            bits.Set(50, this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bits.Set(51, this.Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Position 52 compares GearChangeOutMode with ShiftAlertModeEnum.PorMarcha, the same
            // enum member used for ShiftAlertMode at position 59.
            bits.Set(52, this.Ajuste.Config.AuxOutFlags.GearChangeOutMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bits.Set(53, this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bits.Set(54, this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bits.Set(55, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bits.Set(56, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bits.Set(57, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bits.Set(58, this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bits.Set(59, this.Ajuste.Config.AuxOutFlags.ShiftAlertMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bits.Set(60, this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bits.Set(61, this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bits.Set(62, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // The final position is 1 only when GearDetectionPulseMode is Subida.
            bits.Set(63, this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // The helper receives all 64 assigned positions.
            byte[] bytes = BitMisc.FromReverseBitArray(bits);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Builds the alerts block. The buffers from AlertEnabledFlags_GetBuffer and
        /// AlertActionsFlags_GetBuffer come first, then twelve Int16 values ending with a reserved
        /// zero. Each threshold is divided by its resolution, 0.1 or 0.001, so the device receives
        /// an integer count.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AlertasFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray ret = new FTManager_Bll.Util.ByteArray();

            // Alert Enabled
            ret.Add(this.AlertEnabledFlags_GetBuffer());

            // Alert Actions
            ret.Add(this.AlertActionsFlags_GetBuffer());

            // Excess RPM
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessRPM));

            // 103*0.1 = 10.3 Solutions # RPM 01
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));

            // 9.9kgf # RPM 01
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));

            // 1300 RPM # RPM 01
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));

            // 4.7kgf # RPM 01
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));

            // 5.5kgf # RPM 01
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighOilPress / 0.001));

            // 1.5kgf # RPM 01
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowOilPress / 0.001));

            // 3.4kgf # RPM 01
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));

            // 60.2C # RPM 01
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));

            // Fuel Pressure Target
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));

            // Fuel Pressure Error
            ret.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));

            // Reservado
            ret.Add(Convert.ToInt16(0));

            // A maintainer changing any block must keep the field order unchanged, because the
            // values are appended back to back without tags.
            return ret;
        }
    }
}
