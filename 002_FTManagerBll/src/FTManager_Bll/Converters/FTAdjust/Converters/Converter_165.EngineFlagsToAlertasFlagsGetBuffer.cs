/*
 * Builds the byte blocks for the engine, edit-mode, launch, throttle, idle and auxiliary-output
 * flag sets, three angle and gap tables, and the alert settings, all read from Ajuste.Config. Each
 * flag builder fills a fixed-width BitArray in which every setting owns fixed indexes, with
 * multi-bit enum fields written most significant bit first. BitMisc.FromReverseBitArray then packs
 * the bits into bytes that go into a new ByteArray. Each table builder writes every entry's fields
 * as UInt16 and then pads the block up to the table's fixed capacity by repeating the last entry.
 * The alert builder appends two other flag buffers before its scaled Int16 values, and every
 * method returns a fresh buffer without changing the configuration.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        /// <summary>
        /// Builds the 64-bit engine block. Every index from 0 to 63 is assigned below, so none
        /// relies on the cleared default of the BitArray.
        /// </summary>
        ByteArray EngineFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();
            // All 64 bits start false. A single-value enum test clears its bit only on that one
            // value, and any other value, even one outside the enum, sets it.
            BitArray lBitBuffer = new BitArray(64, false);

            // Only Pistao clears index 0. Every other engine type sets it.
            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                lBitBuffer.Set(0, false);
            else
                lBitBuffer.Set(0, true);

            // A TPS main map clears index 1, and any other main map choice sets it.
            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                lBitBuffer.Set(1, false);
            else
                lBitBuffer.Set(1, true);

            // The sense is inverted here. Enabled writes false, so a set bit at index 2 means the
            // TPS idle map is not Enabled.
            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                lBitBuffer.Set(2, false);
            else
                lBitBuffer.Set(2, true);

            // The fast map source follows the same rule: TPS clears index 3 and anything else sets
            // it.
            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                lBitBuffer.Set(3, false);
            else
                lBitBuffer.Set(3, true);

            // Multi-bit enum fields are written most significant bit first. Bit 1 of the value
            // goes to the lower buffer index and bit 0 to the next one. For example, WheelSensor =
            // 2 (binary 10) gives index 4 = true and index 5 = false.
            BitArray lBitArrayPulseMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // Only the two lowest bits of WheelSensor are kept. Any higher bits of the value are
            // dropped without notice.
            lBitBuffer.Set(4, lBitArrayPulseMode[1]);
            lBitBuffer.Set(5, lBitArrayPulseMode[0]);

            // A rising (Subida) wheel edge clears index 6, and any other edge sets it. The cam
            // edge at index 10 uses the same convention.
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                lBitBuffer.Set(6, false);
            else
                lBitBuffer.Set(6, true);

            // This is a three-bit field: bit 2 goes to index 7 and bit 0 to index 9. CamSensor = 5
            // (binary 101) sets indexes 7 and 9 and clears 8. Values above 7 lose their upper
            // bits.
            BitArray lBitArrayCamMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            lBitBuffer.Set(7, lBitArrayCamMode[2]);
            lBitBuffer.Set(8, lBitArrayCamMode[1]);
            lBitBuffer.Set(9, lBitArrayCamMode[0]);

            // This mirrors the wheel edge at index 6, so a rising cam edge clears index 10.
            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                lBitBuffer.Set(10, false);
            else
                lBitBuffer.Set(10, true);

            // Boolean settings are copied straight into their index with no mapping.
            lBitBuffer.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            // Normal wasted spark clears index 12, and every other mode sets it.
            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                lBitBuffer.Set(12, false);
            else
                lBitBuffer.Set(12, true);

            // A Single coil clears index 13, and any other coil layout sets it.
            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                lBitBuffer.Set(13, false);
            else
                lBitBuffer.Set(13, true);

            lBitBuffer.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge takes three bits at indexes 15 to 17. For example, value 3 (binary
            // 011) gives index 15 false and indexes 16 and 17 true.
            BitArray lBitArrayIgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            lBitBuffer.Set(15, lBitArrayIgnOutputEdge[2]);
            lBitBuffer.Set(16, lBitArrayIgnOutputEdge[1]);
            lBitBuffer.Set(17, lBitArrayIgnOutputEdge[0]);

            // Index 18 is the last configurable bit before the fixed true at index 19.
            lBitBuffer.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Index 19 is always set, whatever the configuration holds.
            lBitBuffer.Set(19, true);
            // Bank A uses four consecutive indexes: its enable flag at 20 and its three-bit mode
            // at 21 to 23. Bank B repeats the same layout at 24 to 27.
            lBitBuffer.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // BankA_Mode = 4 (binary 100) sets index 21 and clears 22 and 23. Values above 7 keep
            // only their low three bits.
            BitArray lBitArrayBankAMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            lBitBuffer.Set(21, lBitArrayBankAMode[2]);
            lBitBuffer.Set(22, lBitArrayBankAMode[1]);
            lBitBuffer.Set(23, lBitArrayBankAMode[0]);

            lBitBuffer.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            // Same bit order as bank A, shifted by four indexes.
            BitArray lBitArrayBankBMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            lBitBuffer.Set(25, lBitArrayBankBMode[2]);
            lBitBuffer.Set(26, lBitArrayBankBMode[1]);
            lBitBuffer.Set(27, lBitArrayBankBMode[0]);

            // This conversion uses Convert.ToByte rather than ToInt16. An enum value above 255
            // throws OverflowException here instead of being truncated.
            BitArray lBitArrayAngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            // The byte-based BitArray holds 8 bits, and only bits 1 and 0 of AngleMode are copied,
            // to indexes 28 and 29.
            lBitBuffer.Set(28, lBitArrayAngleMode[1]);
            lBitBuffer.Set(29, lBitArrayAngleMode[0]);
            // Indexes 30 and 31 are always sent cleared.
            lBitBuffer.Set(30, false);
            lBitBuffer.Set(31, false);

            // The start-up and first-pulse flags come in A/B pairs at indexes 32 to 35, A before B
            // in each pair.
            lBitBuffer.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            lBitBuffer.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            lBitBuffer.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            lBitBuffer.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // WheelCamSensorCondMode goes through Convert.ToByte, so a value above 255 throws
            // OverflowException. Of a valid byte, only the low two bits reach indexes 36 and 37.
            BitArray lBitArrayWheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            lBitBuffer.Set(36, lBitArrayWheelCamSensorCondMode[1]);
            lBitBuffer.Set(37, lBitArrayWheelCamSensorCondMode[0]);

            lBitBuffer.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType is three bits at 39 to 41. Value 6 (binary 110) sets 39 and 40 and clears
            // 41.
            BitArray lBitArrayWheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            lBitBuffer.Set(39, lBitArrayWheelType[2]);
            lBitBuffer.Set(40, lBitArrayWheelType[1]);
            lBitBuffer.Set(41, lBitArrayWheelType[0]);

            // The hard-cut enable at 42 is followed by its two-bit mode at 43 and 44. The separate
            // hard-cut value mode sits much later, at 60 and 61.
            lBitBuffer.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            BitArray lBitArrayHardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            lBitBuffer.Set(43, lBitArrayHardCutMode[1]);
            lBitBuffer.Set(44, lBitArrayHardCutMode[0]);

            // Indexes 45 to 48 are plain enable flags for the cut-off, timing limits and MSD cut.
            lBitBuffer.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            lBitBuffer.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            lBitBuffer.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            lBitBuffer.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // MSDCutType takes two bits, so value 3 sets both 49 and 50. Only values 0 to 3
            // survive intact.
            BitArray lBitArrayMSDMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            lBitBuffer.Set(49, lBitArrayMSDMode[1]);
            lBitBuffer.Set(50, lBitArrayMSDMode[0]);

            // The bank A and bank B cylinder trim enables sit side by side, A first.
            lBitBuffer.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            lBitBuffer.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            lBitBuffer.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // DwellMode is two bits at 54 and 55, written most significant first like the other
            // byte-converted modes.
            BitArray lBitArrayDwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            lBitBuffer.Set(54, lBitArrayDwellMode[1]);
            lBitBuffer.Set(55, lBitArrayDwellMode[0]);

            // The per-bank injection cylinder trim MAP enables come first, then the two VeldeNix
            // flags at 58 and 59.
            lBitBuffer.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            lBitBuffer.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            lBitBuffer.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            lBitBuffer.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // HardCut_ValueMode is two bits at 60 and 61. Value 1 gives index 60 false and 61
            // true.
            BitArray lBitArrayHardCut_ValueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            lBitBuffer.Set(60, lBitArrayHardCut_ValueMode[1]);
            lBitBuffer.Set(61, lBitArrayHardCut_ValueMode[0]);

            // Index 62 copies the sync-only flag directly. Index 63 is derived from the decoder
            // mode just below.
            lBitBuffer.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // The flag is set only for the Multiplos decoder mode. Every other mode sends false.
            lBitBuffer.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);



            // BitMisc.FromReverseBitArray turns the 64 flags into the bytes sent for this block,
            // so the index given to each flag decides where it lands on the wire. Moving or
            // inserting a flag shifts every later one.
            byte[] Data = BitMisc.FromReverseBitArray(lBitBuffer);
            // Only the packed flag bytes make up this buffer, with no length or header ahead of
            // them.
            lRetorno.Add(Data);

            return lRetorno;
        }
        /// <summary>
        /// Each entry is written as output, bank and angle, each as UInt16. The angle is sent in
        /// tenths of a degree, so 12.5 becomes 125.
        /// </summary>
        ByteArray InjAngleTable_GetBuffer()
        {
            // The block is built fresh on each call, from the entries currently in the table.
            ByteArray lRetorno = new ByteArray();
            // lLastItem stays null if the table is empty. The padding loop then writes zeros.
            InjectionAngleItem lLastItem = null;
            // Entries go out in the order the dictionary enumerates its keys. That order is not
            // guaranteed to be sorted by key, and the last item enumerated is the one repeated as
            // padding.
            foreach (int lKey in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                // Each entry is looked up by its own key, and the last one looked up is kept for
                // the padding loop.
                lLastItem = Ajuste.Config.InjAngleTable.Table[lKey];
                // Saida and Bancada are converted to UInt16. A negative value or one above 65535
                // throws OverflowException and aborts the whole block.
                lRetorno.Add(Convert.ToUInt16(lLastItem.Saida));
                lRetorno.Add(Convert.ToUInt16(lLastItem.Bancada));
                // Convert.ToUInt16 rounds to the nearest value, with halves going to even. A
                // negative angle, or one above 6553.5 degrees, throws OverflowException.
                lRetorno.Add(Convert.ToUInt16(lLastItem.Angulo * 10d));
            }

            //Completa com os últimos ítens até a capacidade da tabela
            for (int i = 0; i < (InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count); i++)
            {
                // The padding count is capacity minus entry count. If the table is one short of
                // capacity, its last entry is written twice. If the count is at or above capacity,
                // this loop does not run and the block holds exactly the entries present.
                lRetorno.Add(lLastItem == null ? (UInt16)0 : Convert.ToUInt16(lLastItem.Saida));
                lRetorno.Add(lLastItem == null ? (UInt16)0 : Convert.ToUInt16(lLastItem.Bancada));
                // The padded angle is scaled and rounded the same way as in the main loop, so the
                // repeated entry matches the original byte for byte.
                lRetorno.Add(lLastItem == null ? (UInt16)0 : Convert.ToUInt16(lLastItem.Angulo * 10d));
            }

            // The block length is three UInt16 values per entry times the larger of the capacity
            // and the entry count.
            return lRetorno;
        }
        /// <summary>
        /// Each entry is 4 bytes: output, then angle in tenths of a degree. An empty table is
        /// padded with zeros, as the padding step has no last item.
        /// </summary>
        ByteArray IgnAngleTable_GetBuffer()
        {
            // This builder is the same as the injection-angle builder, but without the bank field.
            ByteArray lRetorno = new ByteArray();
            IgnitionAngleItem lLastItem = null;
            // Entries follow the dictionary's enumeration order, not the key order, and the last
            // one enumerated fills the padding.
            foreach (int lKey in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                lLastItem = Ajuste.Config.IgnAngleTable.Table[lKey];
                lRetorno.Add(Convert.ToUInt16(lLastItem.Saida));          //2
                // Angle 12.34 times 10 is 123.4, which rounds to 123. Hundredths of a degree are
                // lost.
                lRetorno.Add(Convert.ToUInt16(lLastItem.Angulo * 10d));   //2
                // TOTAL DE 4 BYTES
            }

            //Completa com os últimos ítens até a capacidade da tabela
            for (int i = 0; i < (IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count); i++)
            {
                // An empty table gives IGNANGLETABLECAPACITY pairs of zeros.
                lRetorno.Add(lLastItem == null ? (UInt16)0 : Convert.ToUInt16(lLastItem.Saida));          //2
                lRetorno.Add(lLastItem == null ? (UInt16)0 : Convert.ToUInt16(lLastItem.Angulo * 10d));   //2
                // TOTAL DE 4 BYTES
            }

            // The block length is two UInt16 values per entry times the larger of the capacity and
            // the entry count.
            return lRetorno;
        }
        /// <summary>
        /// Each entry is 6 bytes. The threshold is scaled by 1000, so 1.5 is sent as 1500. A
        /// threshold above 65.535, or below zero, throws OverflowException. An empty table is
        /// padded with zeros.
        /// </summary>
        ByteArray WheelGapTable_GetBuffer()
        {
            // Each entry holds the gap tooth count, the teeth until the next gap, and the scaled
            // threshold.
            ByteArray lRetorno = new ByteArray();
            WheelGapSetupItem lLastItem = null;
            foreach (int lKey in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                lLastItem = Ajuste.Config.WheelGapTable.Table[lKey];
                // GapTeeth and TeethNextGap are sent unscaled. A negative value throws
                // OverflowException.
                lRetorno.Add(Convert.ToUInt16(lLastItem.GapTeeth));     //2
                lRetorno.Add(Convert.ToUInt16(lLastItem.TeethNextGap));   //2
                lRetorno.Add(Convert.ToUInt16(lLastItem.Threshold * 1000d));   //2
                // TOTAL DE 6 BYTES
            }

            //Completa com os últimos ítens até a capacidade da tabela
            for (int i = 0; i < (WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count); i++)
            {
                // As in the angle tables, the last enumerated entry repeats until
                // WHEELGAPSETUPTABLECAPACITY is reached. With no entries, zeros are written.
                lRetorno.Add(lLastItem == null ? (UInt16)0 : Convert.ToUInt16(lLastItem.GapTeeth));     //2
                lRetorno.Add(lLastItem == null ? (UInt16)0 : Convert.ToUInt16(lLastItem.TeethNextGap));   //2
                lRetorno.Add(lLastItem == null ? (UInt16)0 : Convert.ToUInt16(lLastItem.Threshold * 1000d));   //2
                // TOTAL DE 6 BYTES
            }

            // The block length is three UInt16 values per entry times the larger of the capacity
            // and the entry count.
            return lRetorno;
        }
        /// <summary>
        /// This is 16 edit-mode bits. A cleared bit means Simples, or Auto for the pin modes at
        /// indexes 7 and 8. Any other enum value sets the bit.
        /// </summary>
        ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();
            // Every index from 0 to 15 is assigned below, so the block carries one bit per
            // edit-mode setting.
            BitArray lBitBuffer = new BitArray(16, false);

            // Each test compares against a single enum value, so a new enum member would send a
            // set bit just like the existing non-Simples value.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(0, false);
            else
                lBitBuffer.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(1, false);
            else
                lBitBuffer.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(2, false);
            else
                lBitBuffer.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(3, false);
            else
                lBitBuffer.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(4, false);
            else
                lBitBuffer.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(5, false);
            else
                lBitBuffer.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(6, false);
            else
                lBitBuffer.Set(6, true);

            // Pin modes use PinModeEnum rather than EditionModeEnum. Auto clears the bit and any
            // other pin mode sets it.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                lBitBuffer.Set(7, false);
            else
                lBitBuffer.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                lBitBuffer.Set(8, false);
            else
                lBitBuffer.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(9, false);
            else
                lBitBuffer.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(10, false);
            else
                lBitBuffer.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(11, false);
            else
                lBitBuffer.Set(11, true);

            // The two wastegate edit modes are not adjacent: the first is at 12 and the second at
            // 14, with traction control between them.
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(12, false);
            else
                lBitBuffer.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(13, false);
            else
                lBitBuffer.Set(13, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(14, false);
            else
                lBitBuffer.Set(14, true);

            // Index 15 is the final slot of this 16-bit block.
            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                lBitBuffer.Set(15, false);
            else
                lBitBuffer.Set(15, true);

            // The 16 bits are packed in the same way as the other flag blocks.
            byte[] Data = BitMisc.FromReverseBitArray(lBitBuffer);
            lRetorno.Add(Data);

            return lRetorno;
        }
        /// <summary>
        /// Sixteen launch-control bits. Index 15 is the last slot, so adding a flag would require
        /// growing the buffer and changing the block size the unit expects.
        /// </summary>
        ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();
            BitArray lBitBuffer = new BitArray(16, false);

            // Indexes 0 to 5 copy boolean launch settings directly.
            lBitBuffer.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            lBitBuffer.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            lBitBuffer.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            lBitBuffer.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            lBitBuffer.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            lBitBuffer.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // The retard/advance mode sets its bit only for Avancado. The three-step mode at 9 and
            // the burnout mode at 12 use the same test.
            lBitBuffer.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // TwoSensorRef sets index 7 only for AcimaCal.
            lBitBuffer.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            // The speed reference bit is true only when Roda_Traseira is selected, and every other
            // reference clears it.
            lBitBuffer.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            lBitBuffer.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // The three-step input bit is set only for Automatico.
            lBitBuffer.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            lBitBuffer.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            lBitBuffer.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);


            // TwoStepInputMode is a two-bit field. Bit 1 goes to index 13 and bit 0 to index 14.
            BitArray lBitArrayTwoInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            lBitBuffer.Set(13, lBitArrayTwoInputMode[1]);
            lBitBuffer.Set(14, lBitArrayTwoInputMode[0]);

            // The lock-time enable takes the last of the 16 indexes.
            lBitBuffer.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] Data = BitMisc.FromReverseBitArray(lBitBuffer);
            lRetorno.Add(Data);

            return lRetorno;
        }
        /// <summary>
        /// Only indexes 0 to 19 are assigned. Indexes 20 to 31 stay cleared but are still sent,
        /// because the buffer is 32 bits wide.
        /// </summary>
        ByteArray ThrottleEtcFlags_GetBuffer()
        {
            // Only 20 of the 32 bits carry settings.
            ByteArray lRetorno = new ByteArray();
            BitArray lBitBuffer = new BitArray(32, false);

            // TpsType is two bits: value 2 (binary 10) sets index 0 and clears index 1.
            BitArray lBitArrayTpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            lBitBuffer.Set(0, lBitArrayTpsType[1]);
            lBitBuffer.Set(1, lBitArrayTpsType[0]);

            // ThrottleSpeed is three bits at 2 to 4. Value 5 (binary 101) sets 2 and 4 and clears
            // 3.
            BitArray lBitArrayThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            lBitBuffer.Set(2, lBitArrayThrottleSpeed[2]);
            lBitBuffer.Set(3, lBitArrayThrottleSpeed[1]);
            lBitBuffer.Set(4, lBitArrayThrottleSpeed[0]);

            // PedalMode takes two bits at 5 and 6, and the pedal calibrated flag follows at 7.
            BitArray lBitArrayPedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            lBitBuffer.Set(5, lBitArrayPedalMode[1]);
            lBitBuffer.Set(6, lBitArrayPedalMode[0]);
            lBitBuffer.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            // PedalType is two bits at 8 and 9, written most significant first.
            BitArray lBitArrayPedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            lBitBuffer.Set(8, lBitArrayPedalType[1]);
            lBitBuffer.Set(9, lBitArrayPedalType[0]);

            // Throttle_1_Type and Throttle_2_Type each take three bits, written most significant
            // first, so the values 0 to 7 fit.
            BitArray lBitArrayPedalModeType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            lBitBuffer.Set(10, lBitArrayPedalModeType[2]);
            lBitBuffer.Set(11, lBitArrayPedalModeType[1]);
            lBitBuffer.Set(12, lBitArrayPedalModeType[0]);
                        
            // The calibrated and wire-inverted flags come in throttle 1 / throttle 2 pairs at 13
            // to 16.
            lBitBuffer.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            lBitBuffer.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            lBitBuffer.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            lBitBuffer.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            // Throttle_2_Type is placed after the motor flags, at 17 to 19, so it is not next to
            // Throttle_1_Type at 10 to 12.
            BitArray lBitArrayPedalModeType2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            lBitBuffer.Set(17, lBitArrayPedalModeType2[2]);
            lBitBuffer.Set(18, lBitArrayPedalModeType2[1]);
            lBitBuffer.Set(19, lBitArrayPedalModeType2[0]);

            // The 32 bits are packed the same way as the other flag blocks, cleared upper indexes
            // included.
            byte[] Data = BitMisc.FromReverseBitArray(lBitBuffer);
            lRetorno.Add(Data);

            return lRetorno;
        }
        /// <summary>
        /// Index 15 is never assigned and is always sent cleared.
        /// </summary>
        ByteArray IdleFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();
            // Indexes 0 to 14 are set below.
            BitArray lBitBuffer = new BitArray(16, false);

            // The idle enable comes first, ahead of the actuator fields.
            lBitBuffer.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType is three bits at 1 to 3. Value 3 (binary 011) clears 1 and sets 2 and
            // 3.
            BitArray lBitArrayActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            lBitBuffer.Set(1, lBitArrayActuatorType[2]);
            lBitBuffer.Set(2, lBitArrayActuatorType[1]);
            lBitBuffer.Set(3, lBitArrayActuatorType[0]);

            lBitBuffer.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType follows the same three-bit, most-significant-first layout at 5 to 7.
            BitArray lBitArrayStepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            lBitBuffer.Set(5, lBitArrayStepMotorType[2]);
            lBitBuffer.Set(6, lBitArrayStepMotorType[1]);
            lBitBuffer.Set(7, lBitArrayStepMotorType[0]);

            // Indexes 8 to 14 copy boolean idle corrections and options in this fixed order.
            lBitBuffer.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            lBitBuffer.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            lBitBuffer.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            lBitBuffer.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            lBitBuffer.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            lBitBuffer.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            lBitBuffer.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            // The packing matches the other 16-bit flag blocks.
            byte[] Data = BitMisc.FromReverseBitArray(lBitBuffer);
            lRetorno.Add(Data);

            return lRetorno;
        }
        /// <summary>
        /// All 64 indexes are used. Adding a flag would need a wider buffer and a matching change
        /// in block size.
        /// </summary>
        ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();
            BitArray lBitBuffer = new BitArray(64, false);

            // Each of the two Eletro groups takes four bits: a two-bit mode followed by the AC and
            // temperature enables. Group 1 uses 0 to 3.
            BitArray lBitArrayEletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            lBitBuffer.Set(0, lBitArrayEletroMode_1[1]);
            lBitBuffer.Set(1, lBitArrayEletroMode_1[0]);
            lBitBuffer.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            lBitBuffer.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            // Group 2 repeats group 1's layout at 4 to 7.
            BitArray lBitArrayEletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            lBitBuffer.Set(4, lBitArrayEletroMode_2[1]);
            lBitBuffer.Set(5, lBitArrayEletroMode_2[0]);
            lBitBuffer.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            lBitBuffer.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            // FuelPumpMode is two bits at 8 and 9. Value 1 gives 8 false and 9 true.
            BitArray lBitArrayFuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            lBitBuffer.Set(8, lBitArrayFuelPumpMode[1]);
            lBitBuffer.Set(9, lBitArrayFuelPumpMode[0]);
            lBitBuffer.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            // AC_Actuation is two bits at 11 and 12, followed by three AC cut-out conditions at 13
            // to 15.
            BitArray lBitArrayAC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            lBitBuffer.Set(11, lBitArrayAC_Actuation[1]);
            lBitBuffer.Set(12, lBitArrayAC_Actuation[0]);
            lBitBuffer.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            lBitBuffer.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            lBitBuffer.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            lBitBuffer.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            lBitBuffer.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            // BOOST_Mode is three bits at 18 to 20. Value 4 (binary 100) sets only 18.
            BitArray lBitArrayBOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            lBitBuffer.Set(18, lBitArrayBOOST_Mode[2]);
            lBitBuffer.Set(19, lBitArrayBOOST_Mode[1]);
            lBitBuffer.Set(20, lBitArrayBOOST_Mode[0]);
            lBitBuffer.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output signal bit is true only for Invertida. NITRO uses the same enum at index
            // 29.
            lBitBuffer.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            lBitBuffer.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // The rev limiter mode bit is true only for Speed.
            lBitBuffer.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            // NITRO mirrors the BOOST fields seven indexes later, then adds its temperature enable
            // at 30.
            BitArray lBitArrayNITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            lBitBuffer.Set(25, lBitArrayNITRO_Mode[2]);
            lBitBuffer.Set(26, lBitArrayNITRO_Mode[1]);
            lBitBuffer.Set(27, lBitArrayNITRO_Mode[0]);
            lBitBuffer.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            lBitBuffer.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            lBitBuffer.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            lBitBuffer.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            lBitBuffer.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            lBitBuffer.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            lBitBuffer.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            lBitBuffer.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            lBitBuffer.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            lBitBuffer.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            lBitBuffer.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);

            lBitBuffer.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode is three bits at 40 to 42. Value 2 (binary 010) sets only 41.
            BitArray lBitArrayGearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            lBitBuffer.Set(40, lBitArrayGearDetectionMode[2]);
            lBitBuffer.Set(41, lBitArrayGearDetectionMode[1]);
            lBitBuffer.Set(42, lBitArrayGearDetectionMode[0]);

            lBitBuffer.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            lBitBuffer.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            lBitBuffer.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            // Each drive-shaft mode is two bits: the retard mode at 46 and 47, and the rev limiter
            // mode at 48 and 49.
            BitArray lBitArrayDriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            lBitBuffer.Set(46, lBitArrayDriveShaftTimeBasedRetardMode[1]);
            lBitBuffer.Set(47, lBitArrayDriveShaftTimeBasedRetardMode[0]);
            BitArray lBitArrayDriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            lBitBuffer.Set(48, lBitArrayDriveShaftTimeBasedRevLimiterMode[1]);
            lBitBuffer.Set(49, lBitArrayDriveShaftTimeBasedRevLimiterMode[0]);
            lBitBuffer.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            lBitBuffer.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // The gear change output mode sets its bit only for PorMarcha. The shift alert mode at
            // index 59 is tested against the same enum value.
            lBitBuffer.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            lBitBuffer.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            lBitBuffer.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            lBitBuffer.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            lBitBuffer.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            lBitBuffer.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            lBitBuffer.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            lBitBuffer.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            lBitBuffer.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            lBitBuffer.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            lBitBuffer.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // The bit is true only for the Subida pulse mode.
            lBitBuffer.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            byte[] Data = BitMisc.FromReverseBitArray(lBitBuffer);
            lRetorno.Add(Data);

            return lRetorno;
        }
        /// <summary>
        /// The block starts with the alert enabled flags and the alert action flags, followed by
        /// twelve Int16 values in this fixed order. Reordering them shifts every field that
        /// follows.
        /// </summary>
        ByteArray AlertasFlags_GetBuffer()
        {
            // Flag sub-blocks come first and numeric fields follow, so the offset of each value
            // depends on the sizes of the two flag buffers.
            ByteArray lRetorno = new ByteArray();
            // The enabled flags precede the action flags. Swapping the two calls would move every
            // later field.
            lRetorno.Add(AlertEnabledFlags_GetBuffer());
            lRetorno.Add(AlertActionsFlags_GetBuffer());
            // ExcessRPM is sent unscaled. Convert.ToInt16 rounds a fractional RPM and throws
            // OverflowException above 32767.
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));               //2
            // Dividing by 0.1 sends the percentage in tenths, so 12.3 becomes 123. Convert.ToInt16
            // rounds and throws OverflowException outside -32768 to 32767.
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.InjectorOpenPrecent) / 0.1));         //2
            // Pressures are sent in thousandths, so 3.5 becomes 3500. Anything above 32.767
            // overflows Int16 and throws.
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.MinOilPressRPM_Press) / 0.001));       //2
            // The oil pressure threshold RPM is sent unscaled, while its pressure partner just
            // above is sent in thousandths.
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM)));                 //2
            // Rounding rather than truncation absorbs floating-point error. For example, 0.3
            // divided by 0.1 is 2.9999999999999996, which still becomes 3.
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.ExcessMapPress) / 0.001));             //2
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.HighOilPress) / 0.001));       //2
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.LowOilPress) / 0.001));       //2
            // Low oil pressure and low fuel pressure use the same thousandths scaling as the high
            // oil pressure limit before them.
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.LowFuelPress) / 0.001));       //2
            // The temperature is sent in tenths, so 105.5 becomes 1055.
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.HighEngineTemp) / 0.1));       //2
            // Both differential fuel pressure values are in thousandths. A negative error value is
            // allowed down to -32.768 before Int16 overflows.
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.DifFuelPress_Press) / 0.001));       //2
            lRetorno.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.DifFuelPress_Error) / 0.001));       //2
            // This value is multiplied by 0.001 rather than divided, so it is sent in thousands.
            // For example, 150000 becomes 150, and rounding drops any remainder below 500.
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));                     //2
            // The returned buffer holds both flag sub-blocks followed by twelve Int16 values.
            return lRetorno;
        }
    }
}
