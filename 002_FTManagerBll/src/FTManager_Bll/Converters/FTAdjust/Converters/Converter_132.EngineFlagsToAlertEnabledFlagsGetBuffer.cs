/*
 * Serializes sections of the Ajuste.Config settings into ByteArray buffers: packed flag fields
 * built bit by bit, fixed-capacity angle and wheel-gap tables, and an alert block. Each flag
 * method fills a BitArray of fixed width that starts all false. Booleans are written directly,
 * two-valued enums become one bit, and wider enums contribute their low two or three bits with the
 * more significant bit at the lower index. The BitArray is then turned into bytes through
 * BitMisc.FromReverseBitArray. Table methods write each entry as UInt16 words with scaled values
 * and pad up to the table's capacity by repeating the last entry. Each method builds and returns a
 * new buffer from the current configuration and keeps no state between calls, so call order does
 * not matter.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    #region Converter_132
    public partial class Converter_132 : IConverter
    {
        // Public Propeties ---------------------------------------------------

        private ByteArray EngineFlags_GetBuffer()
        {
            // Packs the engine configuration into a 64-bit field. Bits 0-55 carry the settings
            // below; bits 19, 30 and 31 are written false, and bits 56-63 are never set and stay
            // false. Each two-valued enum is compared against one named value, which writes false,
            // and every other value writes true, so an unexpected enum value is encoded as the
            // second option.
            ByteArray buffMainFlags = new ByteArray();

            BitArray bits = new BitArray(64, false);

            // i stays 0 for the whole method, so each i + n index is simply the absolute bit
            // position n.
            int i = 0;

            if (Ajuste.Config.EngineFlags.EngineType == Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                bits.Set(i + 0, false);
            else
                bits.Set(i + 0, true);

            if (Ajuste.Config.EngineFlags.MainMap == Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                bits.Set(i + 1, false);
            else
                bits.Set(i + 1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                bits.Set(i + 2, false);
            else
                bits.Set(i + 2, true);

            if (Ajuste.Config.EngineFlags.FastMap == Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                bits.Set(i + 3, false);
            else
                bits.Set(i + 3, true);

            // A BitArray built from an int puts the value's least significant bit at index 0, so
            // copying index 1 and then index 0 writes the high bit first. WheelSensor 2 (binary
            // 10) sets bit 4 and clears bit 5. Only the low two bits are kept, so 6 is written
            // exactly like 2. Convert.ToInt16 throws OverflowException for an underlying value
            // outside the Int16 range.
            System.Collections.BitArray bitWheelSensor = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            bits.Set(i + 4, bitWheelSensor[1]);
            bits.Set(i + 5, bitWheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bits.Set(i + 6, false);
            else
                bits.Set(i + 6, true);

            // Three-bit field in the same high-bit-first order: CamSensor 5 (binary 101) sets bits
            // 7 and 9 and clears bit 8.
            System.Collections.BitArray bitCamSensor = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bits.Set(i + 7, bitCamSensor[2]);
            bits.Set(i + 8, bitCamSensor[1]);
            bits.Set(i + 9, bitCamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                bits.Set(i + 10, false);
            else
                bits.Set(i + 10, true);

            // Plain booleans need no mapping and go straight into their bit.
            bits.Set(i + 11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                bits.Set(i + 12, false);
            else
                bits.Set(i + 12, true);

            if (Ajuste.Config.EngineFlags.Coil == Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                bits.Set(i + 13, false);
            else
                bits.Set(i + 13, true);

            bits.Set(i + 14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge takes bits 15-17, high bit first; values above 7 lose their upper
            // bits.
            System.Collections.BitArray bitIgnEdge = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(i + 15, bitIgnEdge[2]);
            bits.Set(i + 16, bitIgnEdge[1]);
            bits.Set(i + 17, bitIgnEdge[0]);

            bits.Set(i + 18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is written false whatever the configuration holds.
            bits.Set(i + 19, false);
            bits.Set(i + 20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // Bank A and bank B each use an enable bit followed by a three-bit mode, so the two
            // banks occupy the same layout at bits 20-23 and 24-27.
            System.Collections.BitArray bitBankAMode = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(i + 21, bitBankAMode[2]);
            bits.Set(i + 22, bitBankAMode[1]);
            bits.Set(i + 23, bitBankAMode[0]);
            bits.Set(i + 24, Ajuste.Config.EngineFlags.BankB_Enabled);

            System.Collections.BitArray bitBankBMode = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(i + 25, bitBankBMode[2]);
            bits.Set(i + 26, bitBankBMode[1]);
            bits.Set(i + 27, bitBankBMode[0]);

            // This field goes through a byte array instead of an int; BitArray still maps bit 0 of
            // the first byte to index 0. Convert.ToByte throws OverflowException for values
            // outside 0-255. AngleMode 3 sets both bits 28 and 29.
            System.Collections.BitArray bitAngleMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(i + 28, bitAngleMode[1]);
            bits.Set(i + 29, bitAngleMode[0]);
            // Bits 30 and 31 are written false, so the boolean group starting at bit 32 begins on
            // a byte boundary of the bit index.
            bits.Set(i + 30, false);
            bits.Set(i + 31, false);
            bits.Set(i + 32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(i + 33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(i + 34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(i + 35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit field at bits 36-37: WheelCamSensorCondMode 1 clears bit 36 and sets bit 37.
            System.Collections.BitArray bitWCSCondMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(i + 36, bitWCSCondMode[1]);
            bits.Set(i + 37, bitWCSCondMode[0]);
            bits.Set(i + 38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType 4 (binary 100) sets bit 39 and clears bits 40 and 41.
            System.Collections.BitArray bitWheelType = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(i + 39, bitWheelType[2]);
            bits.Set(i + 40, bitWheelType[1]);
            bits.Set(i + 41, bitWheelType[0]);
            bits.Set(i + 42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode and MSDCutType are two-bit fields with the same high-bit-first order, at
            // bits 43-44 and 49-50.
            System.Collections.BitArray bitHardCutMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(i + 43, bitHardCutMode[1]);
            bits.Set(i + 44, bitHardCutMode[0]);
            bits.Set(i + 45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(i + 46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(i + 47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(i + 48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            System.Collections.BitArray bitMSDCutType = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(i + 49, bitMSDCutType[1]);
            bits.Set(i + 50, bitMSDCutType[0]);
            bits.Set(i + 51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(i + 52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(i + 53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // DwellMode fills bits 54-55, the last bits this method writes.
            System.Collections.BitArray bitDwellMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(i + 54, bitDwellMode[1]);
            bits.Set(i + 55, bitDwellMode[0]);

            // The BitArray width is fixed at 64, so the bytes added here do not vary in count with
            // the configuration.
            buffMainFlags.Add(BitMisc.FromReverseBitArray(bits));

            return buffMainFlags;
        }

        private ByteArray InjAngleTable_GetBuffer()
        {
            // Each injection angle entry becomes three UInt16 words: Saida, Bancada and the angle
            // in tenths. The table is padded to INJANGLETABLECAPACITY entries, so the buffer
            // length is fixed as long as the table holds no more than that capacity.
            ByteArray buff = new ByteArray();
            // item is declared outside the loop so that, after the loop, it still holds the last
            // enumerated entry for the padding step. It stays null only when the table is empty.
            InjectionAngleItem item = null;

            // Entries are written in the order the Keys collection enumerates them, and that order
            // decides which entry counts as last.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];

                buff.Add(Convert.ToUInt16(item.Saida));
                buff.Add(Convert.ToUInt16(item.Bancada));
                // Convert.ToUInt16 rounds the scaled double to the nearest integer, with ties
                // going to the even one. For example, 12.34 becomes 123.4 and then 123, and 0.25
                // becomes 2.5 and then 2. A negative angle such as -1.0 (-10), or any angle
                // scaling past 65535, throws OverflowException.
                buff.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            //Preenche o restante com repetições do último item
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // The padding count is capacity minus entries, so once the entries reach the
                // capacity the loop body never runs. If the capacity were 8 and the table held 5
                // entries, three more copies of the last entry would follow. With an empty table
                // item is null, so every padding slot is written as three zero words instead.
                if (item == null) { buff.Add(Convert.ToUInt16(0)); buff.Add(Convert.ToUInt16(0)); buff.Add(Convert.ToUInt16(0)); continue; }
                buff.Add(Convert.ToUInt16(item.Saida));
                buff.Add(Convert.ToUInt16(item.Bancada));
                buff.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            return buff;
        }

        /// <summary>
        /// Builds the ignition angle table the same way as the injection table, but with two UInt16
        /// words per entry (Saida and the angle in tenths) and no Bancada field.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            // Holds the last enumerated entry after the loop so padding can repeat it; null means
            // the table was empty.
            IgnitionAngleItem item = null;

            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];

                buff.Add(Convert.ToUInt16(item.Saida));
                // Same tenths scaling and rounding as the injection angles: 7.5 is written as 75.
                // Negative angles throw OverflowException.
                buff.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            //Preenche o restante com repetições do último item
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // An empty table is padded with pairs of zero words, keeping two words per slot up
                // to IGNANGLETABLECAPACITY.
                if (item == null) { buff.Add(Convert.ToUInt16(0)); buff.Add(Convert.ToUInt16(0)); continue; }
                buff.Add(Convert.ToUInt16(item.Saida));
                buff.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            return buff;
        }

        /// <summary>
        /// Each wheel gap entry is written as GapTeeth, TeethNextGap and the threshold in
        /// thousandths, three UInt16 words per entry, padded to WHEELGAPSETUPTABLECAPACITY entries.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            WheelGapSetupItem item = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];

                buff.Add(Convert.ToUInt16(item.GapTeeth));
                buff.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is multiplied by 1000 and rounded: 0.35 becomes 350. A negative
                // threshold, or one above about 65.535, throws OverflowException.
                buff.Add(Convert.ToUInt16(item.Threshold * 1000.0));
            }

            //Preenche o restante com repetições do último item
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // An empty table yields zero triples for every slot. Otherwise the last entry is
                // repeated until the capacity is reached.
                if (item == null) { buff.Add(Convert.ToUInt16(0)); buff.Add(Convert.ToUInt16(0)); buff.Add(Convert.ToUInt16(0)); continue; }
                buff.Add(Convert.ToUInt16(item.GapTeeth));
                buff.Add(Convert.ToUInt16(item.TeethNextGap));
                buff.Add(Convert.ToUInt16(item.Threshold * 1000.0));
            }

            return buff;
        }

        private ByteArray EditionModeFlags_GetBuffer()
        {
            // Packs the editor mode choices into 16 bits. Bits 0-12 are set below and bits 13-15
            // stay false as reserved.
            ByteArray buffMainFlags = new ByteArray();

            BitArray bits = new BitArray(16, false);

            int i = 0;

            // Simples maps to false and any other EditionModeEnum value maps to true. The same
            // rule applies to every edition-mode bit here.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 0, false);
            else
                bits.Set(i + 0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 1, false);
            else
                bits.Set(i + 1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 2, false);
            else
                bits.Set(i + 2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 3, false);
            else
                bits.Set(i + 3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 4, false);
            else
                bits.Set(i + 4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 5, false);
            else
                bits.Set(i + 5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 6, false);
            else
                bits.Set(i + 6, true);

            // Bits 7 and 8 use PinModeEnum instead: Auto writes false and any other value writes
            // true.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(i + 7, false);
            else
                bits.Set(i + 7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(i + 8, false);
            else
                bits.Set(i + 8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 9, false);
            else
                bits.Set(i + 9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 10, false);
            else
                bits.Set(i + 10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 11, false);
            else
                bits.Set(i + 11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(i + 12, false);
            else
                bits.Set(i + 12, true);

            //reservado = 3 bits

            buffMainFlags.Add(BitMisc.FromReverseBitArray(bits));

            return buffMainFlags;
        }

        private ByteArray LaunchControlFlags_GetBuffer()
        {
            // Packs the launch control settings into 16 bits. All 16 positions are assigned, so
            // there are no reserved bits.
            ByteArray buffLaunchFlags = new ByteArray();

            BitArray bits = new BitArray(16, false);

            int i = 0;

            // i stays 0, so these are the absolute bit positions 0-5, copied straight from
            // booleans.
            bits.Set(i + 0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(i + 1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(i + 2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(i + 3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(i + 4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(i + 5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Polarity here is the reverse of the engine and edition flags: the named value writes
            // true and everything else writes false. Avancado sets bit 6.
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(i + 6, true);
            else
                bits.Set(i + 6, false);

            // AcimaCal sets bit 7; any other TwoSensorRef value clears it.
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                bits.Set(i + 7, true);
            else
                bits.Set(i + 7, false);

            // Roda_Traseira sets bit 8; any other speed reference clears it.
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                bits.Set(i + 8, true);
            else
                bits.Set(i + 8, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(i + 9, true);
            else
                bits.Set(i + 9, false);

            // Automatico sets bit 10; any other ThreeStepInputMode value clears it.
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                bits.Set(i + 10, true);
            else
                bits.Set(i + 10, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS == true)
                bits.Set(i + 11, true);
            else
                bits.Set(i + 11, false);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(i + 12, true);
            else
                bits.Set(i + 12, false);

            // Two-bit field, high bit first: TwoStepInputMode 1 clears bit 13 and sets bit 14.
            // Values above 3 keep only their low two bits.
            System.Collections.BitArray bitTwoStepInputMode = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bits.Set(i + 13, bitTwoStepInputMode[1]);
            bits.Set(i + 14, bitTwoStepInputMode[0]);

            // Bit 15 is the last position in the 16-bit field.
            bits.Set(i + 15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            buffLaunchFlags.Add(BitMisc.FromReverseBitArray(bits));

            return buffLaunchFlags;

        }

        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            // Packs the throttle settings into 32 bits. Bits 0-19 are set below and the upper 12
            // bits stay false as reserved.
            ByteArray buffThrottleEtcFlags = new ByteArray();

            BitArray bits = new BitArray(32, false);

            int i = 0;

            // TpsType takes bits 0-1, high bit first: 2 sets bit 0 and clears bit 1.
            System.Collections.BitArray bitTpsType = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(i + 0, bitTpsType[1]);
            bits.Set(i + 1, bitTpsType[0]);

            // ThrottleSpeed uses three bits: 6 (binary 110) sets bits 2 and 3 and clears bit 4.
            System.Collections.BitArray bitThrottleSpeed = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bits.Set(i + 2, bitThrottleSpeed[2]);
            bits.Set(i + 3, bitThrottleSpeed[1]);
            bits.Set(i + 4, bitThrottleSpeed[0]);

            System.Collections.BitArray bitPedalMode = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(i + 5, bitPedalMode[1]);
            bits.Set(i + 6, bitPedalMode[0]);
            bits.Set(i + 7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            System.Collections.BitArray bitPedalType = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(i + 8, bitPedalType[1]);
            bits.Set(i + 9, bitPedalType[0]);

            // Throttle 1 type sits at bits 10-12, directly followed by its calibration flag at bit
            // 13.
            System.Collections.BitArray bitThrottle_1_Type = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bits.Set(i + 10, bitThrottle_1_Type[2]);
            bits.Set(i + 11, bitThrottle_1_Type[1]);
            bits.Set(i + 12, bitThrottle_1_Type[0]);
            bits.Set(i + 13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(i + 14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bits.Set(i + 15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(i + 16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle 2 type is placed after the calibration and motor-wire flags at bits 17-19,
            // not next to the throttle 1 type.
            System.Collections.BitArray bitThrottle_2_Type = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bits.Set(i + 17, bitThrottle_2_Type[2]);
            bits.Set(i + 18, bitThrottle_2_Type[1]);
            bits.Set(i + 19, bitThrottle_2_Type[0]);

            //reservado = 12 bits

            buffThrottleEtcFlags.Add(BitMisc.FromReverseBitArray(bits));

            return buffThrottleEtcFlags;
        }

        private ByteArray IdleFlags_GetBuffer()
        {
            // Packs the idle settings into 16 bits. Bits 0-11 are set and bits 12-15 stay false as
            // reserved.
            ByteArray buffIdleFlags = new ByteArray();

            BitArray bits = new BitArray(16, false);

            int i = 0;

            bits.Set(i + 0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType takes bits 1-3, high bit first: 3 (binary 011) clears bit 1 and sets
            // bits 2 and 3.
            System.Collections.BitArray bitActuator = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bits.Set(i + 1, bitActuator[2]);
            bits.Set(i + 2, bitActuator[1]);
            bits.Set(i + 3, bitActuator[0]);
            bits.Set(i + 4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType takes bits 5-7 in the same order; values above 7 lose their upper
            // bits.
            System.Collections.BitArray bitStep = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(i + 5, bitStep[2]);
            bits.Set(i + 6, bitStep[1]);
            bits.Set(i + 7, bitStep[0]);
            bits.Set(i + 8, Ajuste.Config.IdleFlags.OpenTps_EN);

            bits.Set(i + 9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(i + 10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            bits.Set(i + 11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            //reservado = 4 bits

            buffIdleFlags.Add(BitMisc.FromReverseBitArray(bits));

            return buffIdleFlags;
        }

        private ByteArray AuxOutFlags_GetBuffer()
        {
            // Packs the auxiliary output settings into 64 bits. Every position from 0 to 63 is
            // assigned, so no reserved bits remain.
            ByteArray buff = new ByteArray();

            BitArray bits = new BitArray(64, false);

            int i = 0;

            // Each electro output uses a two-bit mode followed by AC and temperature enable bits.
            // Output 1 fills bits 0-3 and output 2 fills bits 4-7.
            System.Collections.BitArray bitElectricEngine_1_Mode = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bits.Set(i + 0, bitElectricEngine_1_Mode[1]);
            bits.Set(i + 1, bitElectricEngine_1_Mode[0]);
            bits.Set(i + 2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bits.Set(i + 3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            System.Collections.BitArray bitElectricEngine_2_Mode = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bits.Set(i + 4, bitElectricEngine_2_Mode[1]);
            bits.Set(i + 5, bitElectricEngine_2_Mode[0]);
            bits.Set(i + 6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bits.Set(i + 7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            System.Collections.BitArray bitFuelPumpMode = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bits.Set(i + 8, bitFuelPumpMode[1]);
            bits.Set(i + 9, bitFuelPumpMode[0]);
            bits.Set(i + 10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            System.Collections.BitArray bitAC_Actuation = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bits.Set(i + 11, bitAC_Actuation[1]);
            bits.Set(i + 12, bitAC_Actuation[0]);
            bits.Set(i + 13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bits.Set(i + 14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bits.Set(i + 15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bits.Set(i + 16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bits.Set(i + 17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode takes bits 18-20, high bit first: 5 sets bits 18 and 20 and clears bit
            // 19.
            System.Collections.BitArray bitBOOST_Mode = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bits.Set(i + 18, bitBOOST_Mode[2]);
            bits.Set(i + 19, bitBOOST_Mode[1]);
            bits.Set(i + 20, bitBOOST_Mode[0]);
            bits.Set(i + 21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // These comparisons are written directly as booleans: Invertida sets the bit and any
            // other signal value clears it.
            bits.Set(i + 22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(i + 23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Speed sets bit 24; any other rev limiter mode clears it.
            bits.Set(i + 24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            // NITRO mirrors the BOOST layout: a three-bit mode, a progressive flag and a
            // signal-polarity bit at bits 25-29.
            System.Collections.BitArray bitNITRO_Mode = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bits.Set(i + 25, bitNITRO_Mode[2]);
            bits.Set(i + 26, bitNITRO_Mode[1]);
            bits.Set(i + 27, bitNITRO_Mode[0]);
            bits.Set(i + 28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bits.Set(i + 29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(i + 30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bits.Set(i + 31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            bits.Set(i + 32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bits.Set(i + 33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bits.Set(i + 34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bits.Set(i + 35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bits.Set(i + 36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bits.Set(i + 37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bits.Set(i + 38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bits.Set(i + 39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode takes bits 40-42, high bit first.
            System.Collections.BitArray bitGearDetectionMode_EN = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bits.Set(i + 40, bitGearDetectionMode_EN[2]);
            bits.Set(i + 41, bitGearDetectionMode_EN[1]);
            bits.Set(i + 42, bitGearDetectionMode_EN[0]);
            bits.Set(i + 43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bits.Set(i + 44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bits.Set(i + 45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // Two-bit mode at bits 46-47; only the low two bits of the value are kept.
            System.Collections.BitArray bitDriveShaftTimeBasedRetardMode_EN = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bits.Set(i + 46, bitDriveShaftTimeBasedRetardMode_EN[1]);
            bits.Set(i + 47, bitDriveShaftTimeBasedRetardMode_EN[0]);

            System.Collections.BitArray bitDriveShaftTimeBasedRevLimiterMode_EN = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bits.Set(i + 48, bitDriveShaftTimeBasedRevLimiterMode_EN[1]);
            bits.Set(i + 49, bitDriveShaftTimeBasedRevLimiterMode_EN[0]);
            bits.Set(i + 50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bits.Set(i + 51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is compared against ShiftAlertModeEnum.PorMarcha; a match sets bit
            // 52.
            bits.Set(i + 52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            bits.Set(i + 53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bits.Set(i + 54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bits.Set(i + 55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bits.Set(i + 56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bits.Set(i + 57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bits.Set(i + 58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            // PorMarcha sets bit 59 and any other shift alert mode clears it.
            bits.Set(i + 59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bits.Set(i + 60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bits.Set(i + 61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bits.Set(i + 62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Subida sets bit 63 here, the opposite of the engine flags, where Subida clears the
            // edge bits.
            bits.Set(i + 63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            //QUANTIDADE reservada = 0 unidades de 8 bits

            buff.Add(BitMisc.FromReverseBitArray(bits));

            return buff;
        }

        private ByteArray AlertasFlags_GetBuffer()
        {
            // Builds the alert block in a fixed order: the enabled flags, the action flags, twelve
            // Int16 parameters and a trailing zero word. Convert.ToInt16 rounds each scaled double
            // to the nearest integer, ties to even, and throws OverflowException outside -32768 to
            // 32767.
            ByteArray buff = new ByteArray();

            buff.Add(AlertEnabledFlags_GetBuffer());//3
            buff.Add(AlertActionsFlags_GetBuffer());//3
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));//alertRpmExcessoParam - 2
            // Dividing by 0.1 scales to tenths, so 85.5 becomes 855. Rounding absorbs the small
            // error that comes from dividing by a binary 0.1.
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));//alertInjetorAbertoParam - 2
            // Pressures are divided by 0.001 to get thousandths, so 3.25 is written as 3250. Any
            // pressure of about 32.768 or more overflows Int16 and throws.
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));//alertPressOleoMinParam[x] -2
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));//alertPressOleoRPM[x] -2
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));//alertPressMapExcessoParam -2
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001)); //alertPressOleoHiParam -2 
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001)); //alertPressOleoLoParam - 2
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001)); //alertPressCombLoParam -2
            // The temperature is stored in tenths: 105.2 is written as 1052.
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1)); //alertTempMotorHiParam -2
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001)); //alertPressCombDifParam -2
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001)); //alertPressCombDifErroParam -2
            // A zero word ends the alert block after the last parameter.
            buff.Add(Convert.ToInt16(0)); //-2

            return buff;
        }

        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            // Packs the alert enable switches into a BitArray whose width comes from
            // AlertEnabledFlagsType.SIZE_BITS.
            ByteArray buff = new ByteArray();

            // Indices 0-9 are written below, so BitArray.Set throws ArgumentOutOfRangeException if
            // SIZE_BITS is under 10. Any bits from 10 up stay false.
            BitArray bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            //alertEnabledFlags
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

            //reservado
            byte[] temp;
            // The byte count added here follows SIZE_BITS rather than the ten flags actually
            // written.
            temp = BitMisc.FromReverseBitArray(bits);
            buff.Add(temp);

            return buff;
        }

    }
    #endregion Converter_132
}
