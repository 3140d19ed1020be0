/*
 * Serializes the configuration held in Ajuste.Config into ByteArray segments, one private method
 * per block, each building and returning a new ByteArray. Flag groups are packed bit by bit into a
 * fixed-size BitArray at hard-coded positions, and that array is handed to
 * BitMisc.FromReverseBitArray. Enum fields wider than one bit are laid out most significant bit
 * first across neighbouring positions. The three tables are written as fixed-capacity lists of
 * UInt16 fields, padded by repeating their last item. Alert thresholds are scaled to integers and
 * written as Int16 values after two flag buffers.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {       

        /// <summary>
        /// Packs EngineFlags into a 64-bit array, converts it through BitMisc.FromReverseBitArray
        /// and returns a buffer holding only that result. Every index is a fixed position in the
        /// packed word, so a new flag must take an unused index (only 63 is free) rather than shift
        /// the indices after it.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            // All bits start false, so any index that is never assigned goes out as 0; here that
            // is only bit 63.
            BitArray EngineFlagsBits = new BitArray(64, false);//bits de EngineFlags, que devem ser alterados

            //Montagem do bit do EngineFlags
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                EngineFlagsBits.Set(0, false);
            else
                EngineFlagsBits.Set(0, true);

            // Single-bit enum pattern: the named member gives 0 and every other member gives 1, so
            // a third enum member would encode the same as the second.
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                EngineFlagsBits.Set(1, false);
            else
                EngineFlagsBits.Set(1, true);

            // The sense is reversed compared with the boolean flags: bit 2 is 0 when the idle map
            // is Enabled and 1 otherwise.
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                EngineFlagsBits.Set(2, false);
            else
                EngineFlagsBits.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                EngineFlagsBits.Set(3, false);
            else
                EngineFlagsBits.Set(3, true);

            // Convert.ToInt16 takes the enum's underlying number, and BitArray puts its least
            // significant bit at index 0. Two-bit fields are then copied most significant bit
            // first: WheelSensor = 2 (binary 10) gives bit4 = true and bit5 = false. Only the low
            // two bits of the value are carried.
            BitArray bitArray_WheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            EngineFlagsBits.Set(4, bitArray_WheelSensor[1]); 
            EngineFlagsBits.Set(5, bitArray_WheelSensor[0]);

            // Subida gives 0 and any other edge gives 1, the same as the cam edge at bit 10.
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                EngineFlagsBits.Set(6, false);
            else
                EngineFlagsBits.Set(6, true);

            // Three-bit field, most significant bit first. For example CamSensor = 5 (binary 101)
            // gives bit7 = true, bit8 = false and bit9 = true.
            BitArray bitArray_CamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            EngineFlagsBits.Set(7, bitArray_CamSensor[2]);
            EngineFlagsBits.Set(8, bitArray_CamSensor[1]);
            EngineFlagsBits.Set(9, bitArray_CamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                EngineFlagsBits.Set(10, false);
            else
                EngineFlagsBits.Set(10, true);

            // Boolean settings are copied straight into their bit with no inversion.
            EngineFlagsBits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                EngineFlagsBits.Set(12, false);
            else
                EngineFlagsBits.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                EngineFlagsBits.Set(13, false);
            else
                EngineFlagsBits.Set(13, true);

            EngineFlagsBits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge fills bits 15 to 17, using the same most significant bit first order
            // as the cam sensor.
            BitArray bitArray_IgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            EngineFlagsBits.Set(15, bitArray_IgnOutputEdge[2]);
            EngineFlagsBits.Set(16, bitArray_IgnOutputEdge[1]);
            EngineFlagsBits.Set(17, bitArray_IgnOutputEdge[0]);

            EngineFlagsBits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            EngineFlagsBits.Set(19, true); // bit19 sempre fica true....

            // BankA / BankB config
            // v0x59
            EngineFlagsBits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            // t is shared by both bank modes. It must be rebuilt before BankB's bits are read, or
            // bits 25 to 27 would repeat BankA's mode.
            BitArray t = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            EngineFlagsBits.Set(21, t[2]);
            EngineFlagsBits.Set(22, t[1]);
            EngineFlagsBits.Set(23, t[0]);
            EngineFlagsBits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            // The reassignment comes after bits 21 to 23 are set, so BankA's value is already
            // copied.
            t = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            EngineFlagsBits.Set(25, t[2]);
            EngineFlagsBits.Set(26, t[1]);
            EngineFlagsBits.Set(27, t[0]);

            // This field and the later byte-based fields use Convert.ToByte. It throws
            // OverflowException for an underlying value below 0 or above 255, where the Int16
            // fields accept a wider range.
            BitArray bitArray_AngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            EngineFlagsBits.Set(28, bitArray_AngleMode[1]);
            EngineFlagsBits.Set(29, bitArray_AngleMode[0]);

            // v0x68
            EngineFlagsBits.Set(30, false);// bit30 must always be false
            EngineFlagsBits.Set(31, false);// bit31 must always be false

            // Per-bank flags sit in adjacent bits, A first, then B.
            EngineFlagsBits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            EngineFlagsBits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            
            // v0x69
            EngineFlagsBits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            EngineFlagsBits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
            
            // Two-bit mode in bits 36 and 37, with bit 1 of the value going to the lower index.
            BitArray bitArray_WheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            EngineFlagsBits.Set(36, bitArray_WheelCamSensorCondMode[1]);
            EngineFlagsBits.Set(37, bitArray_WheelCamSensorCondMode[0]);
            
            // v0x6A
            EngineFlagsBits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three bits, with bit 2 of the value at index 39 and bit 0 at index
            // 41.
            BitArray bitArray_WheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            EngineFlagsBits.Set(39, bitArray_WheelType[2]); // v0x6B
            EngineFlagsBits.Set(40, bitArray_WheelType[1]); // v0x6B
            EngineFlagsBits.Set(41, bitArray_WheelType[0]); // v0x6B

            EngineFlagsBits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled); // v0x6D

            // HardCutMode fills bits 43 and 44, directly after the HardCut enable flag at bit 42.
            BitArray bitArray_HardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) }); // v0x6D
            EngineFlagsBits.Set(43, bitArray_HardCutMode[1]);
            EngineFlagsBits.Set(44, bitArray_HardCutMode[0]);

            // v0x6E
            EngineFlagsBits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);// v0x6E
            EngineFlagsBits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            EngineFlagsBits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            EngineFlagsBits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);// v0x6F
            
            BitArray bitArray_MSDCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            EngineFlagsBits.Set(49, bitArray_MSDCutType[1]); // v0x6F
            EngineFlagsBits.Set(50, bitArray_MSDCutType[0]); // v0x6F

            EngineFlagsBits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            EngineFlagsBits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            EngineFlagsBits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // DwellMode fills bits 54 and 55, most significant bit first.
            BitArray bitArray_DwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            EngineFlagsBits.Set(54, bitArray_DwellMode[1]);
            EngineFlagsBits.Set(55, bitArray_DwellMode[0]);

            EngineFlagsBits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            EngineFlagsBits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            // v70
            EngineFlagsBits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            EngineFlagsBits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
            
            // HardCut_ValueMode fills bits 60 and 61. It is separate from HardCutMode at bits 43
            // and 44.
            BitArray bitArray_HardCut_ValueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            EngineFlagsBits.Set(60, bitArray_HardCut_ValueMode[1]);
            EngineFlagsBits.Set(61, bitArray_HardCut_ValueMode[0]);

            // This is the last assigned index. Bit 63 keeps its constructor default of false.
            EngineFlagsBits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);            

            //invertido
            Buffer.Add(BitMisc.FromReverseBitArray(EngineFlagsBits));

            return Buffer;
        }

        /// <summary>
        /// Writes each injection angle item as three UInt16 values: Saida, Bancada, then Angulo
        /// times 10 (an angle of 36 is sent as 360). Padding then brings the output up to
        /// INJANGLETABLECAPACITY items. Convert.ToUInt16 throws OverflowException for any negative
        /// result or one above 65535.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            // ultimo ends up holding the last item in the table's key order, and that item is
            // repeated to fill the remaining slots up to the fixed capacity. If the table is
            // empty, ultimo stays null and the remaining slots are filled with zeros.
            InjectionAngleItem ultimo = null; 

            // Each key is looked up in turn, so after the loop ultimo holds the item for the last
            // key enumerated. That item is the one reused for padding.
            foreach (var key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                ultimo = Ajuste.Config.InjAngleTable.Table[key];
                Buffer.Add(Convert.ToUInt16(ultimo.Saida));
                Buffer.Add(Convert.ToUInt16(ultimo.Bancada));
                Buffer.Add(Convert.ToUInt16(ultimo.Angulo * 10));
            }
            
            // The loop runs capacity minus Count times. With 3 items it writes capacity − 3
            // copies. If Count exceeds the capacity the difference is negative, the loop does not
            // run, and every item is still written.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // Each padding item has the same three fields in the same order as the real items,
                // so the item size stays constant across the buffer.
                Buffer.Add(Convert.ToUInt16(ultimo == null ? 0 : ultimo.Saida));
                Buffer.Add(Convert.ToUInt16(ultimo == null ? 0 : ultimo.Bancada));
                Buffer.Add(Convert.ToUInt16(ultimo == null ? 0 : ultimo.Angulo * 10));
            }

            return Buffer;
        }

        /// <summary>
        /// Writes each ignition angle item as two UInt16 values, Saida then Angulo times 10. There
        /// is no bank field, so an item is two values where an injection item is three.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            // This padding works the same way as in the injection angle table: the last item
            // repeats up to IGNANGLETABLECAPACITY, and an empty table is padded with zeros.
            IgnitionAngleItem ultimo = null;

            foreach (var key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                ultimo = Ajuste.Config.IgnAngleTable.Table[key];
                Buffer.Add(Convert.ToUInt16(ultimo.Saida));
                Buffer.Add(Convert.ToUInt16(ultimo.Angulo * 10));
            }

            // Same count rule as the injection table: a table larger than IGNANGLETABLECAPACITY
            // gets no padding and no truncation.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                Buffer.Add(Convert.ToUInt16(ultimo == null ? 0 : ultimo.Saida));
                Buffer.Add(Convert.ToUInt16(ultimo == null ? 0 : ultimo.Angulo * 10));
            }

            return Buffer;
        }

        /// <summary>
        /// Writes each wheel gap item as three UInt16 values: GapTeeth, TeethNextGap, then
        /// Threshold times 1000, in key order, followed by padding up to
        /// WHEELGAPSETUPTABLECAPACITY.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            // As with the angle tables, the last gap entry repeats up to
            // WHEELGAPSETUPTABLECAPACITY, and an empty table is padded with zeros.
            WheelGapSetupItem ultimo = null;

            foreach (var key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                ultimo = Ajuste.Config.WheelGapTable.Table[key];
                Buffer.Add(Convert.ToUInt16(ultimo.GapTeeth));
                Buffer.Add(Convert.ToUInt16(ultimo.TeethNextGap));
                // Scaling by 1000 makes each unit of Threshold worth 1000 on the wire. A result
                // below 0 or above 65535 makes Convert.ToUInt16 throw OverflowException.
                Buffer.Add(Convert.ToUInt16(ultimo.Threshold * 1000));
            }

            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // For an empty table three zeros are written for each padding item. The continue
                // skips the lines below, which would otherwise read from a null ultimo.
                if (ultimo == null) { Buffer.Add(Convert.ToUInt16(0)); Buffer.Add(Convert.ToUInt16(0)); Buffer.Add(Convert.ToUInt16(0)); continue; }
                Buffer.Add(Convert.ToUInt16(ultimo.GapTeeth));
                Buffer.Add(Convert.ToUInt16(ultimo.TeethNextGap));
                Buffer.Add(Convert.ToUInt16(ultimo.Threshold * 1000));
            }

            return Buffer;
        }

        /// <summary>
        /// Packs the editor mode choices into a 16-bit array. Bits 0 to 13 are assigned and 14 and
        /// 15 stay false. The result goes through BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            // Every edition bit is 0 for Simples and 1 for any other EditionModeEnum member.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(4, false);
            else
                bits.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(5, false);
            else
                bits.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // The two pin-mode bits, 7 and 8, use PinModeEnum instead: Auto gives 0 and anything
            // else gives 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(7, false);
            else
                bits.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(8, false);
            else
                bits.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(9, false);
            else
                bits.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(10, false);
            else
                bits.Set(10, true);
            
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(11, false);
            else
                bits.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(12, false);
            else
                bits.Set(12, true);            

            // Bit 13 is the last edition flag assigned.
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(13, false);
            else
                bits.Set(13, true);            
            
            //invertido
            Buffer.Add(BitMisc.FromReverseBitArray(bits));

            return Buffer;
        }

        /// <summary>
        /// Packs launch control settings into all 16 positions of a 16-bit array, mixing direct
        /// booleans with enum comparisons, then converts it through BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);

            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);

            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            
            // An enum comparison produces the bit directly. It is 1 only for Avancado, so every
            // other mode, including any added later, encodes as 0.
            bits.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // This bit is 1 only when the two-sensor reference is AcimaCal.
            bits.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            bits.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            bits.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // This bit is 1 only for Automatico. Every other three-step input mode gives 0.
            bits.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bits.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // TwoStepInputMode is a two-bit field at 13 and 14, built from an Int16 conversion
            // like the engine fields.
            BitArray bitArray_TwoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bits.Set(13, bitArray_TwoStepInputMode[1]);
            bits.Set(14, bitArray_TwoStepInputMode[0]);

            // Bit 15 is the last position, so this word has no spare bits.
            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);
                        
            //invertido
            Buffer.Add(BitMisc.FromReverseBitArray(bits));

            return Buffer;
        }

        /// <summary>
        /// Packs throttle settings into a 32-bit array. Bits 0 to 19 are assigned and 20 to 31 stay
        /// false before the conversion through BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);

            BitArray bitArray_TpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(0, bitArray_TpsType[1]);
            bits.Set(1, bitArray_TpsType[0]);

            // ThrottleSpeed is three bits wide, in positions 2 to 4, most significant bit first.
            BitArray bitArray_ThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bits.Set(2, bitArray_ThrottleSpeed[2]);
            bits.Set(3, bitArray_ThrottleSpeed[1]);
            bits.Set(4, bitArray_ThrottleSpeed[0]);

            BitArray bitArray_PedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(5, bitArray_PedalMode[1]);
            bits.Set(6, bitArray_PedalMode[0]);

            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray bitArray_PedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(8, bitArray_PedalType[1]);
            bits.Set(9, bitArray_PedalType[0]);

            BitArray bitArray_Throttle_1_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bits.Set(10, bitArray_Throttle_1_Type[2]);
            bits.Set(11, bitArray_Throttle_1_Type[1]);
            bits.Set(12, bitArray_Throttle_1_Type[0]);

            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle_2_Type sits at 17 to 19, not next to Throttle_1_Type at 10 to 12. The
            // calibration and wire-inversion flags lie between them.
            BitArray bitArray_Throttle_2_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bits.Set(17, bitArray_Throttle_2_Type[2]);
            bits.Set(18, bitArray_Throttle_2_Type[1]);
            bits.Set(19, bitArray_Throttle_2_Type[0]);
                        
            //invertido
            Buffer.Add(BitMisc.FromReverseBitArray(bits));

            return Buffer;
        }

        /// <summary>
        /// Packs idle control settings into a 16-bit array. Bits 0 to 11 are assigned and 12 to 15
        /// stay false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType and StepMotorType (below) are each three bits, most significant bit
            // first, separated by the ActuatorAutomatic flag at bit 4.
            BitArray bitArray_ActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bits.Set(1, bitArray_ActuatorType[2]);
            bits.Set(2, bitArray_ActuatorType[1]);
            bits.Set(3, bitArray_ActuatorType[0]);

            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            BitArray bitArray_StepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(5, bitArray_StepMotorType[2]);
            bits.Set(6, bitArray_StepMotorType[1]);
            bits.Set(7, bitArray_StepMotorType[0]);

            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            //invertido
            Buffer.Add(BitMisc.FromReverseBitArray(bits));

            return Buffer;
        }

        /// <summary>
        /// Packs auxiliary output settings into a 64-bit array, and every one of the 64 positions
        /// is assigned. A new flag here needs a larger array or a freed position.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            BitArray bits = new BitArray(64, false);

            BitArray bitArray_EletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bits.Set(0, bitArray_EletroMode_1[1]);
            bits.Set(1, bitArray_EletroMode_1[0]);
            bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray bitArray_EletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bits.Set(4, bitArray_EletroMode_2[1]);
            bits.Set(5, bitArray_EletroMode_2[0]);
            bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray bitArray_FuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bits.Set(8, bitArray_FuelPumpMode[1]);
            bits.Set(9, bitArray_FuelPumpMode[0]);
            bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            BitArray bitArray_AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bits.Set(11, bitArray_AC_Actuation[1]);
            bits.Set(12, bitArray_AC_Actuation[0]);
            bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            BitArray bitArray_BOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bits.Set(18, bitArray_BOOST_Mode[2]);
            bits.Set(19, bitArray_BOOST_Mode[1]);
            bits.Set(20, bitArray_BOOST_Mode[0]);
            bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // This bit is 1 only when the boost output signal is Invertida. NITRO uses the same
            // enum at bit 29.
            bits.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // This bit is 1 for the Speed mode and 0 for any other LaunchRevLimiterModeEnum
            // member.
            bits.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            BitArray bitArray_NITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bits.Set(25, bitArray_NITRO_Mode[2]);
            bits.Set(26, bitArray_NITRO_Mode[1]);
            bits.Set(27, bitArray_NITRO_Mode[0]);
            bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bits.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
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

            // GearDetectionMode takes three bits, 40 to 42, most significant bit first.
            BitArray bitArray_GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bits.Set(40, bitArray_GearDetectionMode[2]);
            bits.Set(41, bitArray_GearDetectionMode[1]);
            bits.Set(42, bitArray_GearDetectionMode[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            
            BitArray bitArray_DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bits.Set(46, bitArray_DriveShaftTimeBasedRetardMode[1]);
            bits.Set(47, bitArray_DriveShaftTimeBasedRetardMode[0]);
            
            BitArray bitArray_DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bits.Set(48, bitArray_DriveShaftTimeBasedRevLimiterMode[1]);
            bits.Set(49, bitArray_DriveShaftTimeBasedRevLimiterMode[0]);

            bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // This bit is 1 only when the gear change output mode equals
            // ShiftAlertModeEnum.PorMarcha.
            bits.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bits.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Here Subida gives 1. The edge bits in the engine flags work the other way round,
            // with Subida giving 0.
            bits.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);
            
            //invertido
            Buffer.Add(BitMisc.FromReverseBitArray(bits));

            return Buffer;
        }

        /// <summary>
        /// Appends the enabled-flags buffer, then the actions buffer, then twelve Int16 values.
        /// Their order fixes each value's offset, so new values belong before or in place of the
        /// reserved zero at the end.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
                        
            Buffer.Add(AlertEnabledFlags_GetBuffer());
            Buffer.Add(AlertActionsFlags_GetBuffer());

            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 sends tenths, and Convert.ToInt16(double) rounds to nearest, so a
            // quotient like 852.9999 from floating-point division becomes 853, not 852. Results
            // beyond about ±32767 throw OverflowException.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are sent in thousandths: 3.5 becomes 3500. A pressure beyond about 32.767
            // overflows Int16 and throws.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // The RPM part of the oil-pressure pair is written unscaled, unlike its pressure part
            // just above.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is sent in tenths: 105.5 becomes 1055.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            // Both differential fuel pressure values use the same thousandths scaling as the other
            // pressures.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            Buffer.Add(Convert.ToInt16(0));// reserva

            return Buffer;
        }
    }
}
