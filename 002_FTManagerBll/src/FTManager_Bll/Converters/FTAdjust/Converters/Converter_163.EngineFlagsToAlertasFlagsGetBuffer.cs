/*
 * Turns the current Ajuste.Config settings into byte buffers. Each method starts a new
 * Util.ByteArray, reads one section of the config and returns the buffer; the methods share no
 * other state. Flag groups are packed into a fixed-width BitArray, one flag per index, and the
 * whole array is handed to Util.BitMisc.FromReverseBitArray. Enum fields wider than one bit are
 * split with their most significant bit at the lowest index. Table rows become UInt16 words,
 * padded out to each table's capacity. Alert thresholds are scaled into Int16 words after the two
 * alert flag buffers.
 */
using FTManager_Bll.FTAdjust;
using System;
using System.Collections;
using System.Linq;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        //FLAGS CONFIGURATIONS
        //------------------------

        private Util.ByteArray EngineFlags_GetBuffer()
        {
            // Builds a 64-bit engine flag word, and every index from 0 to 63 is set explicitly.
            // For a two-way enum choice, one named value gives false and every other value gives
            // true. So an enum value the code does not name falls on the true side.
            Util.ByteArray msg = new Util.ByteArray();
            BitArray bits = new BitArray(64, false);

            // Bit 0 is false only for Pistao; any other engine type sets it.
            if (Ajuste.Config.EngineFlags.EngineType == Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            // The polarity is inverted here: Enabled gives false and any other TpsIdleMap value
            // gives true.
            if (Ajuste.Config.EngineFlags.TpsIdleMap == Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            // The enum goes through Convert.ToInt16 into a one-int BitArray, where index 0 is the
            // least significant bit. Index 1 goes to bit 4 and index 0 to bit 5. WheelSensor = 2
            // (binary 10) gives bit 4 true and bit 5 false. Only the two low bits are kept, so a
            // value of 4 or more is silently truncated.
            BitArray wheelSensorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            bits.Set(4, wheelSensorBits[1]);
            bits.Set(5, wheelSensorBits[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // Three bits are used, with the most significant bit first. CamSensor = 6 (binary 110)
            // gives bits 7, 8 and 9 as true, true, false. Values above 7 lose their higher bits.
            BitArray camSensorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bits.Set(7, camSensorBits[2]);
            bits.Set(8, camSensorBits[1]);
            bits.Set(9, camSensorBits[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                bits.Set(10, false);
            else
                bits.Set(10, true);


            // Plain boolean settings are copied straight into their index with no mapping.
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            BitArray ignOutputEdgeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, ignOutputEdgeBits[2]);
            bits.Set(16, ignOutputEdgeBits[1]);
            bits.Set(17, ignOutputEdgeBits[0]);

            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is always true, whatever the config holds.
            bits.Set(19, true);
            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            BitArray bankAModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, bankAModeBits[2]);
            bits.Set(22, bankAModeBits[1]);
            bits.Set(23, bankAModeBits[0]);

            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bankBModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, bankBModeBits[2]);
            bits.Set(26, bankBModeBits[1]);
            bits.Set(27, bankBModeBits[0]);

            // This path uses a byte-based BitArray, so Convert.ToByte throws OverflowException for
            // an enum value below 0 or above 255. The Int16 path above accepts values up to 32767.
            // Only bits 0 and 1 of AngleMode are used.
            BitArray bitsTmp9 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, bitsTmp9[1]);
            bits.Set(29, bitsTmp9[0]);
            // Bits 30 and 31 are always written as false.
            bits.Set(30, false);
            bits.Set(31, false);

            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // This follows the same two-bit split as AngleMode. A value of 1 gives bit 36 false
            // and bit 37 true.
            BitArray bitsTmp8 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, bitsTmp8[1]);
            bits.Set(37, bitsTmp8[0]);
            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three bits, 39 to 41, most significant first. A value of 5 gives
            // true, false, true.
            BitArray bitsTmp10 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, bitsTmp10[2]);
            bits.Set(40, bitsTmp10[1]);
            bits.Set(41, bitsTmp10[0]);

            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            BitArray bitsTmp12 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, bitsTmp12[1]);
            bits.Set(44, bitsTmp12[0]);
            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // MSDCutType takes two bits, and Convert.ToByte limits it to 0..255 before truncation.
            BitArray bitsTmp15 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, bitsTmp15[1]);
            bits.Set(50, bitsTmp15[0]);
            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray bitsTmp18 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(54, bitsTmp18[1]);
            bits.Set(55, bitsTmp18[0]);

            bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // HardCut_ValueMode takes two bits, 60 and 61, with the same most-significant-first
            // order.
            BitArray bitsTmp19 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bits.Set(60, bitsTmp19[1]);
            bits.Set(61, bitsTmp19[0]);

            bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // Here the named value Multiplos sets the bit to true and anything else clears it.
            // This is the reverse of the Subida and TPS checks earlier in the method.
            if (Ajuste.Config.EngineFlags.CamSensor_DecoderMode == Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos)
                bits.Set(63, true);
            else
                bits.Set(63, false);

            // How the 64 indices map onto bytes is decided entirely by
            // Util.BitMisc.FromReverseBitArray. This method only fixes which flag sits at which
            // index.
            byte[] byteBits = Util.BitMisc.FromReverseBitArray(bits);

            msg.Add(byteBits);

            return msg;
        }

        /// <summary>
        /// Writes the injection angle table as three UInt16 words per row: output, bank, and angle
        /// in tenths. Rows are then padded up to INJANGLETABLECAPACITY.
        /// </summary>
        private Util.ByteArray InjAngleTable_GetBuffer()
        {
            Util.ByteArray msg = new Util.ByteArray();
            Configuration.Injection.InjectionAngleItem lastItem = null;
            // Rows come out in whatever order the Keys collection yields them. The key itself is
            // never written, only the row contents, so the position in the buffer is the only row
            // identity.
            foreach (int idx in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                lastItem = Ajuste.Config.InjAngleTable.Table[idx];
                // Convert.ToUInt16 throws OverflowException for Saida or Bancada values outside
                // 0..65535.
                msg.Add(Convert.ToUInt16(lastItem.Saida));
                msg.Add(Convert.ToUInt16(lastItem.Bancada));
                // The angle is sent in tenths: 12.5 becomes 125. Convert.ToUInt16(double) rounds
                // to the nearest integer with halves going to even, so 12.34 becomes 123. It
                // throws for negative angles or angles above 6553.5.
                msg.Add(Convert.ToUInt16(lastItem.Angulo * 10d));
            }

            // If the table is empty and padding is needed, lastItem is still null and this loop
            // writes zeros. If Count exceeds the capacity, the loop does not run
            // and every row is sent, so the buffer grows past its usual size.
            for (int i = 0; i < (Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count); i++)
            {
                // Each padding row repeats the last row the loop visited. For example, with three
                // rows and a capacity of five, two more copies of the third row follow it.
                msg.Add(lastItem == null ? (UInt16)0 : Convert.ToUInt16(lastItem.Saida));
                msg.Add(lastItem == null ? (UInt16)0 : Convert.ToUInt16(lastItem.Bancada));
                msg.Add(lastItem == null ? (UInt16)0 : Convert.ToUInt16(lastItem.Angulo * 10d));
            }

            return msg;
        }

        /// <summary>
        /// Writes the ignition angle table as two UInt16 words per row: output, and angle in
        /// tenths. It follows the same key-order, padding and overflow rules as the injection angle
        /// table.
        /// </summary>
        private Util.ByteArray IgnAngleTable_GetBuffer()
        {
            Util.ByteArray msg = new Util.ByteArray();
            Configuration.Ignition.IgnitionAngleItem lastItem = null;
            foreach (int idx in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                lastItem = Ajuste.Config.IgnAngleTable.Table[idx];
                msg.Add(Convert.ToUInt16(lastItem.Saida));
                // The same tenths scaling applies: 25.0 becomes 250, and a negative angle throws
                // OverflowException.
                msg.Add(Convert.ToUInt16(lastItem.Angulo * 10d));
            }

            // Padding repeats the last visited row, or writes zeros when the table is empty, until
            // IGNANGLETABLECAPACITY rows have been written.
            for (int i = 0; i < (Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count); i++)
            {
                msg.Add(lastItem == null ? (UInt16)0 : Convert.ToUInt16(lastItem.Saida));
                msg.Add(lastItem == null ? (UInt16)0 : Convert.ToUInt16(lastItem.Angulo * 10d));
            }

            return msg;
        }

        /// <summary>
        /// Writes the wheel gap table as three UInt16 words per row: gap teeth, teeth to the next
        /// gap, and threshold in thousandths. It is padded to WHEELGAPSETUPTABLECAPACITY like the
        /// angle tables.
        /// </summary>
        private Util.ByteArray WheelGapTable_GetBuffer()
        {
            Util.ByteArray msg = new Util.ByteArray();
            Configuration.WheelGapSetupItem lastItem = null;
            foreach (int idx in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                lastItem = Ajuste.Config.WheelGapTable.Table[idx];
                msg.Add(Convert.ToUInt16(lastItem.GapTeeth));
                msg.Add(Convert.ToUInt16(lastItem.TeethNextGap));
                // The threshold is sent in thousandths: 0.35 becomes 350. Values above 65.535 or
                // below 0 make Convert.ToUInt16 throw.
                msg.Add(Convert.ToUInt16(lastItem.Threshold * 1000d));
            }

            // When the table is longer than the capacity this loop does not run, so every row is
            // sent and the buffer is longer than usual.
            for (int i = 0; i < (Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count); i++)
            {
                msg.Add(lastItem == null ? (UInt16)0 : Convert.ToUInt16(lastItem.GapTeeth));
                msg.Add(lastItem == null ? (UInt16)0 : Convert.ToUInt16(lastItem.TeethNextGap));
                msg.Add(lastItem == null ? (UInt16)0 : Convert.ToUInt16(lastItem.Threshold * 1000d));
            }

            return msg;
        }

        /// <summary>
        /// Packs the edition mode choices into a 16-bit array. Only indices 0 to 14 are assigned,
        /// so bit 15 keeps the false it was given at construction.
        /// </summary>
        private Util.ByteArray EditionModeFlags_GetBuffer()
        {
            Util.ByteArray msg = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            // Simples gives false and any other EditionModeEnum value gives true. Every entry
            // follows this pattern except the two pin modes.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(4, false);
            else
                bits.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(5, false);
            else
                bits.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // The pin modes compare against PinModeEnum.Auto rather than Simples: Auto gives false
            // and any other value gives true.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(7, false);
            else
                bits.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(8, false);
            else
                bits.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(9, false);
            else
                bits.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(11, false);
            else
                bits.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(14, false);
            else
                bits.Set(14, true);

            // The 16-bit array is packed the same way as the engine flags.
            byte[] byteBits = Util.BitMisc.FromReverseBitArray(bits);

            msg.Add(byteBits);

            return msg;
        }

        /// <summary>
        /// Packs the launch control flags into 16 bits, and every index from 0 to 15 is set. Unlike
        /// the engine flags, most enum checks here make the named value set the bit to true.
        /// </summary>
        private Util.ByteArray LaunchControlFlags_GetBuffer()
        {
            Util.ByteArray msg = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Avancado sets bit 6; any other TwoStepRetardAdvancedMode clears it.
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(6, true);
            else
                bits.Set(6, false);

            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                bits.Set(7, true);
            else
                bits.Set(7, false);

            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                bits.Set(8, true);
            else
                bits.Set(8, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(9, true);
            else
                bits.Set(9, false);

            // Automatico sets bit 10; any other ThreeStepInputMode value clears it.
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                bits.Set(10, true);
            else
                bits.Set(10, false);

            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(12, true);
            else
                bits.Set(12, false);

            // TwoStepInputMode is split into two bits, most significant first. A value of 1 gives
            // bit 13 false and bit 14 true, and a value of 3 sets both.
            BitArray twoStepInputModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bits.Set(13, twoStepInputModeBits[1]);
            bits.Set(14, twoStepInputModeBits[0]);

            // TwoStepLockTimeEN takes the last index, so this word has no spare bits.
            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] byteBits = Util.BitMisc.FromReverseBitArray(bits);

            msg.Add(byteBits);

            return msg;
        }

        /// <summary>
        /// Packs the throttle flags into a 32-bit array. Only indices 0 to 19 are assigned, so bits
        /// 20 to 31 are always false.
        /// </summary>
        private Util.ByteArray ThrottleEtcFlags_GetBuffer()
        {
            Util.ByteArray msg = new Util.ByteArray();
            BitArray bits = new BitArray(32, false);

            // TpsType takes two bits, 0 and 1. A value of 2 gives true, false.
            BitArray tpsTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(0, tpsTypeBits[1]);
            bits.Set(1, tpsTypeBits[0]);

            // ThrottleSpeed takes three bits, most significant first. A value of 4 gives bits 2, 3
            // and 4 as true, false, false.
            BitArray throttleSpeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bits.Set(2, throttleSpeedBits[2]);
            bits.Set(3, throttleSpeedBits[1]);
            bits.Set(4, throttleSpeedBits[0]);

            BitArray pedalModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(5, pedalModeBits[1]);
            bits.Set(6, pedalModeBits[0]);
            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray pedalTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(8, pedalTypeBits[1]);
            bits.Set(9, pedalTypeBits[0]);

            // Throttle_1_Type uses three bits, 10 to 12. Throttle_2_Type does not sit next to it
            // but comes after the two calibration flags and the two motor wiring flags.
            BitArray throttle1TypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bits.Set(10, throttle1TypeBits[2]);
            bits.Set(11, throttle1TypeBits[1]);
            bits.Set(12, throttle1TypeBits[0]);

            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle_2_Type fills bits 17 to 19, the last bits assigned in this word.
            BitArray throttle2TypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bits.Set(17, throttle2TypeBits[2]);
            bits.Set(18, throttle2TypeBits[1]);
            bits.Set(19, throttle2TypeBits[0]);

            byte[] byteBits = Util.BitMisc.FromReverseBitArray(bits);

            msg.Add(byteBits);

            return msg;
        }

        /// <summary>
        /// Packs the idle flags into 16 bits. Indices 0 to 14 are assigned and bit 15 stays false.
        /// </summary>
        private Util.ByteArray IdleFlags_GetBuffer()
        {
            Util.ByteArray msg = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType takes three bits, 1 to 3, most significant first. A value of 3 gives
            // false, true, true.
            BitArray actuatorTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bits.Set(1, actuatorTypeBits[2]);
            bits.Set(2, actuatorTypeBits[1]);
            bits.Set(3, actuatorTypeBits[0]);

            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType uses the same three-bit split at indices 5 to 7.
            BitArray stepMotorTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(5, stepMotorTypeBits[2]);
            bits.Set(6, stepMotorTypeBits[1]);
            bits.Set(7, stepMotorTypeBits[0]);

            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            bits.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            bits.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            // This is the last assigned index; bit 15 is left at its initial false.
            bits.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] byteBits = Util.BitMisc.FromReverseBitArray(bits);

            msg.Add(byteBits);

            return msg;
        }

        /// <summary>
        /// Packs the auxiliary output flags into 64 bits, with every index from 0 to 63 set.
        /// Several two-way enums here map their named value to true.
        /// </summary>
        private Util.ByteArray AuxOutFlags_GetBuffer()
        {
            Util.ByteArray msg = new Util.ByteArray();
            BitArray bits = new BitArray(64, false);

            // EletroMode_1 takes two bits, 0 and 1, most significant first. EletroMode_2 repeats
            // the layout at 4 and 5.
            BitArray eletroMode1Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bits.Set(0, eletroMode1Bits[1]);
            bits.Set(1, eletroMode1Bits[0]);

            bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray eletroMode2Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bits.Set(4, eletroMode2Bits[1]);
            bits.Set(5, eletroMode2Bits[0]);

            bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray fuelPumpModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bits.Set(8, fuelPumpModeBits[1]);
            bits.Set(9, fuelPumpModeBits[0]);

            bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            BitArray acActuationBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bits.Set(11, acActuationBits[1]);
            bits.Set(12, acActuationBits[0]);

            bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode takes three bits, 18 to 20. NITRO_Mode uses the same width at 25 to 27.
            BitArray boostModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bits.Set(18, boostModeBits[2]);
            bits.Set(19, boostModeBits[1]);
            bits.Set(20, boostModeBits[0]);

            bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            // Invertida sets the bit; any other BOOST_SinalSaida value clears it. NITRO_SinalSaida
            // at bit 29 uses the same enum and mapping.
            if (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                bits.Set(22, true);
            else
                bits.Set(22, false);

            bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            // Speed sets bit 24; any other LaunchRevLimiter_Mode clears it.
            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed)
                bits.Set(24, true);
            else
                bits.Set(24, false);

            BitArray nitroModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bits.Set(25, nitroModeBits[2]);
            bits.Set(26, nitroModeBits[1]);
            bits.Set(27, nitroModeBits[0]);

            bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            if (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                bits.Set(29, true);
            else
                bits.Set(29, false);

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

            // GearDetectionMode takes three bits, 40 to 42. A value of 2 gives false, true, false.
            BitArray gearDetectionModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bits.Set(40, gearDetectionModeBits[2]);
            bits.Set(41, gearDetectionModeBits[1]);
            bits.Set(42, gearDetectionModeBits[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The two drive shaft mode fields each take two bits, at 46–47 and 48–49.
            BitArray driveShaftTimeBasedRetardModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bits.Set(46, driveShaftTimeBasedRetardModeBits[1]);
            bits.Set(47, driveShaftTimeBasedRetardModeBits[0]);

            BitArray driveShaftTimeBasedRevLimiterModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bits.Set(48, driveShaftTimeBasedRevLimiterModeBits[1]);
            bits.Set(49, driveShaftTimeBasedRevLimiterModeBits[0]);

            bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // GearChangeOutMode is compared against ShiftAlertModeEnum.PorMarcha, the same enum
            // value used for ShiftAlertMode at bit 59. PorMarcha sets the bit.
            if (Ajuste.Config.AuxOutFlags.GearChangeOutMode == Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                bits.Set(52, true);
            else
                bits.Set(52, false);

            bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            if (Ajuste.Config.AuxOutFlags.ShiftAlertMode == Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                bits.Set(59, true);
            else
                bits.Set(59, false);

            bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // Here Subida sets the bit to true. In the engine flags, Subida clears bits 6 and 10,
            // so the polarity differs between the two words.
            if (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida)
                bits.Set(63, true);
            else
                bits.Set(63, false);

            // The full 64-bit array is packed and added as one block.
            byte[] byteBits = Util.BitMisc.FromReverseBitArray(bits);

            msg.Add(byteBits);

            return msg;
        }

        //VARIABLES BUFFERS
        //---------------------
        private Util.ByteArray AlertasFlags_GetBuffer()
        {
            // Writes the alert enabled and alert actions buffers first, then twelve Int16
            // threshold words. The order of the Add calls fixes each value's position in the
            // buffer.
            Util.ByteArray msg = new Util.ByteArray();
            msg.Add(AlertEnabledFlags_GetBuffer());
            msg.Add(AlertActionsFlags_GetBuffer());
            // ExcessRPM is converted without scaling. Convert.ToInt16 throws OverflowException
            // outside -32768..32767 and rounds a fractional value to the nearest integer.
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 scales to tenths. 85.5 gives a double at or very near 855, which
            // Convert.ToInt16 rounds to 855.
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are divided by 0.001 to send thousandths: 3.2 becomes 3200. Any pressure
            // above 32.767 overflows Int16 and throws.
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // The RPM side of the oil pressure pair is sent unscaled, like ExcessRPM.
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is sent in tenths: 105.5 becomes 1055. The limit is 3276.7 before
            // the conversion throws.
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            // The error value uses the same thousandths scaling as the pressures: 0.25 becomes
            // 250.
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001, so it shrinks by a factor of 1000: 150000 becomes
            // 150. Halves round to even, so 1500 becomes 2, 2500 becomes 2, and anything up to 500
            // becomes 0.
            msg.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));
            return msg;
        }
    }
}
