/*
 * Turns the settings in Ajuste.Config into ByteArray buffers of packed flag bits, fixed-size
 * tables and scaled integers. Each flag method fills a BitArray of 16, 32 or 64 positions from one
 * config section. Single-bit options are copied from booleans or set by comparing against one enum
 * member. Multi-bit enum values are split into their low bits, with the most significant bit at
 * the lower index. The finished array goes through BitMisc.FromReverseBitArray before it is
 * appended. The methods only read Ajuste.Config and don't depend on each other, except
 * AlertasFlags_GetBuffer, which embeds two other flag buffers.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using BitMisc = FTManager_Bll.Util.BitMisc;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        #region Sets mapeados
        
        /// <summary>
        /// Builds the 64-position engine flag word from Ajuste.Config.EngineFlags and returns it as
        /// a one-element ByteArray. Positions 0–63 are each assigned exactly once, so the result
        /// has the same length whatever the configuration. Callers get a fresh buffer on every
        /// call.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            var buf = new ByteArray();
            // Every position starts at false, so a position is 1 only when a branch below sets it.
            var engFlags = new BitArray(64, false);
            // Binary options use one pattern: only the named enum member writes 0 (here Pistao),
            // and any other value, including ones added to the enum later, writes 1.
            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                engFlags.Set(0, false);
            else
                engFlags.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                engFlags.Set(1, false);
            else
                engFlags.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                engFlags.Set(2, false);
            else
                engFlags.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                engFlags.Set(3, false);
            else
                engFlags.Set(3, true);
            // Convert.ToInt16 gives the enum's underlying number, and the int-array BitArray puts
            // its least significant bit at index 0. The code then writes bit 1 before bit 0, so
            // the higher bit lands at the lower position. Example: WheelSensor = 2 (binary 10)
            // sets position 4 to 1 and position 5 to 0.
            var bitAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            engFlags.Set(4, bitAux[1]);
            engFlags.Set(5, bitAux[0]);
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                engFlags.Set(6, false);
            else
                engFlags.Set(6, true);
            // Three-bit fields keep only bits 2..0, and higher bits of the value are dropped
            // without error. For example, a value of 9 (binary 1001) is written as 001.
            // Convert.ToInt16 throws OverflowException if the underlying value is outside
            // −32768..32767.
            bitAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            engFlags.Set(7, bitAux[2]);
            engFlags.Set(8, bitAux[1]);
            engFlags.Set(9, bitAux[0]);
            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                engFlags.Set(10, false);
            else
                engFlags.Set(10, true);
            // Boolean settings are copied straight into their position with no inversion. Enum
            // comparisons elsewhere can produce the opposite sense, so check each position's
            // polarity before reordering.
            engFlags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                engFlags.Set(12, false);
            else
                engFlags.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                engFlags.Set(13, false);
            else
                engFlags.Set(13, true);
            engFlags.Set(14, Ajuste.Config.EngineFlags.Distributor);
            bitAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            engFlags.Set(15, bitAux[2]);
            engFlags.Set(16, bitAux[1]);
            engFlags.Set(17, bitAux[0]);
            engFlags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is written as 1 regardless of the configuration.
            engFlags.Set(19, true);
            engFlags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            bitAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            engFlags.Set(21, bitAux[2]);
            engFlags.Set(22, bitAux[1]);
            engFlags.Set(23, bitAux[0]);
            engFlags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            bitAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            engFlags.Set(25, bitAux[2]);
            engFlags.Set(26, bitAux[1]);
            engFlags.Set(27, bitAux[0]);
            // Here the conversion goes through Convert.ToByte and an 8-bit BitArray, so an
            // underlying value below 0 or above 255 throws OverflowException instead of being
            // truncated. Only bits 1 and 0 reach positions 28 and 29.
            bitAux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            engFlags.Set(28, bitAux[1]);
            engFlags.Set(29, bitAux[0]);
            engFlags.Set(30, false); // Reservado
            engFlags.Set(31, false); // Reservado
            engFlags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            engFlags.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            engFlags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            engFlags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
            bitAux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            engFlags.Set(36, bitAux[1]);
            engFlags.Set(37, bitAux[0]);
            engFlags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            bitAux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            engFlags.Set(39, bitAux[2]);
            engFlags.Set(40, bitAux[1]);
            engFlags.Set(41, bitAux[0]);
            engFlags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            bitAux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            engFlags.Set(43, bitAux[1]);
            engFlags.Set(44, bitAux[0]);
            engFlags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            engFlags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            engFlags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            engFlags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            bitAux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            engFlags.Set(49, bitAux[1]);
            engFlags.Set(50, bitAux[0]);
            engFlags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            engFlags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            engFlags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
            bitAux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            engFlags.Set(54, bitAux[1]);
            engFlags.Set(55, bitAux[0]);
            engFlags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            engFlags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            engFlags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            engFlags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
            bitAux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            engFlags.Set(60, bitAux[1]);
            engFlags.Set(61, bitAux[0]);
            engFlags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Unlike the if/else options above, this position is 1 only for Multiplos and 0 for
            // every other decoder mode.
            engFlags.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);
            // The indices used above are the positions given to BitMisc.FromReverseBitArray, and
            // that helper decides how they map onto the stored bytes. Editing an index here moves
            // the field within whatever layout the helper produces.
            var tempBuff = BitMisc.FromReverseBitArray(engFlags);
            buf.Add(tempBuff);
            return buf;
        }

        /// <summary>
        /// Writes the injection angle table as three UInt16 values per entry (Saida, Bancada,
        /// scaled Angulo). Entries come in the order Table.Keys enumerates them, followed by
        /// padding up to INJANGLETABLECAPACITY entries.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();
            InjectionAngleItem item = null;
            // Padding copies the last item written; with an empty table item stays null and the
            // padding loop writes zeros.
            foreach (var ind in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                // Each key is looked up again in Table to get its item, so every key must still be
                // present while the loop runs.
                item = Ajuste.Config.InjAngleTable.Table[ind];
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is stored in tenths. For example, 12.5 becomes 125.
                // Convert.ToUInt16(double) rounds to the nearest integer with ties to even, and
                // throws OverflowException for a negative angle or one above 6553.5.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10d));
            }
            // The padding count is capacity minus the number of real entries. With capacity 10 and
            // 3 entries, 7 copies are added, giving exactly 10 records. If Count is at or above
            // capacity the loop body never runs, and the buffer holds Count records.
            for (var i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Bancada));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10d));
            }
            return buffer;
        }

        /// <summary>
        /// Writes the ignition angle table as two UInt16 values per entry, output (Saida) and angle
        /// in tenths. The order is again set by Table.Keys, and the table is padded to
        /// IGNANGLETABLECAPACITY entries.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();
            IgnitionAngleItem item = null;
            // As in the injection table, padding reuses the last item, or writes zeros when there
            // is none.
            foreach (var ind in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[ind];
                buffer.Add(Convert.ToUInt16(item.Saida));
                // Uses the same tenths scaling and rounding as the injection table. For example,
                // 7.25 gives 72.5, which rounds to 72 because ties go to even. Negative angles
                // throw OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10d));
            }
            for (var i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10d));
            }
            return buffer;
        }

        /// <summary>
        /// Writes the wheel gap setup table as three UInt16 values per entry: GapTeeth,
        /// TeethNextGap and Threshold in thousandths. It is padded to WHEELGAPSETUPTABLECAPACITY
        /// entries.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            var buffer = new ByteArray();
            // item holds the last entry read, and the padding loop repeats it. When the table is
            // empty, item stays null and each padding record is written as three zeros.
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem item = null;
            foreach (var ind in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[ind];
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is scaled by 1000 and rounded. For example, 0.35 becomes 350. A
                // negative threshold, or one above 65.535, throws OverflowException.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000d));
            }
            // The padding count follows the same rule as the angle tables. If Count already
            // reaches the capacity, nothing is appended.
            for (var i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.GapTeeth));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Threshold * 1000d));
            }
            return buffer;
        }
        
        /// <summary>
        /// Packs sixteen edit-mode choices from Ajuste.Config.EditionModeFlags into a 16-position
        /// word, one position each. All positions 0–15 are assigned, so none is left at its
        /// default.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            var buf = new ByteArray();

            var flags = new BitArray(16, false);

            // For every EditionModeEnum option, Simples writes 0 and any other value writes 1.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(0, false);
            else
                flags.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(1, false);
            else
                flags.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(2, false);
            else
                flags.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(3, false);
            else
                flags.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(4, false);
            else
                flags.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(5, false);
            else
                flags.Set(5, true);			

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(6, false);
            else
                flags.Set(6, true);

            // The two pin-mode options use PinModeEnum: Auto writes 0 and anything else writes 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(7, false);
            else
                flags.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(8, false);
            else
                flags.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(9, false);
            else
                flags.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(10, false);
            else
                flags.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(11, false);
            else
                flags.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(12, false);
            else
                flags.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(13, false);
            else
                flags.Set(13, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(14, false);
            else
                flags.Set(14, true);

            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(15, false);
            else
                flags.Set(15, true);

            // Goes through the same BitMisc.FromReverseBitArray packing as the engine flags. The
            // result is one 16-position word in a fresh ByteArray.
            var tempBuff = BitMisc.FromReverseBitArray(flags);
            buf.Add(tempBuff);

            return buf;
        }

        /// <summary>
        /// Packs the launch control settings into 16 positions. Positions 0–5, 11 and 15 come from
        /// booleans, positions 6–10 and 12 from enum equality tests, and positions 13–14 from the
        /// two-bit TwoStepInputMode.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            var buf = new ByteArray();

            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            flags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Each equality test sets 1 only for the one named member (Avancado, AcimaCal,
            // Roda_Traseira, Automatico). Every other enum value, including a default, writes 0.
            flags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            flags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            flags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            flags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            flags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // Only bits 1 and 0 of TwoStepInputMode are kept, with bit 1 at position 13. For
            // example, a value of 3 sets both positions, and a value of 4 writes 00.
            var bits = new BitArray(new int[] { Convert.ToInt16((object)Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            flags.Set(13, bits[1]);
            flags.Set(14, bits[0]);
            flags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            var tempBuff = BitMisc.FromReverseBitArray(flags);
            buf.Add(tempBuff);

            return buf;
        }

        /// <summary>
        /// Packs the electronic throttle settings into a 32-position word. Positions 23–31 are
        /// never assigned, so they are always 0 in the output.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            var buf = new ByteArray();

            var flags = new BitArray(32, false);

            // TpsType and PedalType use two bits each, while ThrottleSpeed, the two throttle types
            // and PedalMode use three. In every case the higher bit goes to the lower position.
            var bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flags.Set(0, bits[1]);
            flags.Set(1, bits[0]);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flags.Set(2, bits[2]);
            flags.Set(3, bits[1]);
            flags.Set(4, bits[0]);
            // Positions 5 and 6 are written as false explicitly, which matches their initial
            // state. Any setting added here has to replace these writes.
            flags.Set(5, false);
            flags.Set(6, false);
            flags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flags.Set(8, bits[1]);
            flags.Set(9, bits[0]);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flags.Set(10, bits[2]);
            flags.Set(11, bits[1]);
            flags.Set(12, bits[0]);
            flags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flags.Set(17, bits[2]);
            flags.Set(18, bits[1]);
            flags.Set(19, bits[0]);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flags.Set(20, bits[2]);
            flags.Set(21, bits[1]);
            flags.Set(22, bits[0]);

            var tempBuff = BitMisc.FromReverseBitArray(flags);
            buf.Add(tempBuff);

            return buf;
        }

        /// <summary>
        /// Packs the idle control settings into 16 positions. Position 15 is never assigned and
        /// stays 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            var buf = new ByteArray();

            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            // ActuatorType and StepMotorType each keep only their three low bits, most significant
            // first. For example, ActuatorType = 5 (binary 101) writes 1, 0, 1 to positions 1, 2
            // and 3.
            var bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            flags.Set(1, bits[2]);
            flags.Set(2, bits[1]);
            flags.Set(3, bits[0]);
            flags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            flags.Set(5, bits[2]);
            flags.Set(6, bits[1]);
            flags.Set(7, bits[0]);
            flags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            flags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            flags.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            flags.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            flags.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            var tempBuff = BitMisc.FromReverseBitArray(flags);
            buf.Add(tempBuff);

            return buf;
        }

        /// <summary>
        /// Packs the auxiliary output, gear, shift alert and lambda settings into a 64-position
        /// word. Every index 0–63 is assigned. Two-bit modes use bits 1..0 and three-bit modes use
        /// bits 2..0, written high bit first.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            var buf = new ByteArray();

            var flags = new BitArray(64, false);

            var bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            flags.Set(0, bits[1]);
            flags.Set(1, bits[0]);
            flags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flags.Set(4, bits[1]);
            flags.Set(5, bits[0]);
            flags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flags.Set(8, bits[1]);
            flags.Set(9, bits[0]);
            flags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation)});
            flags.Set(11, bits[1]);
            flags.Set(12, bits[0]);
            flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, bits[2]);
            flags.Set(19, bits[1]);
            flags.Set(20, bits[0]);
            flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output signal positions (here and at position 29) are 1 only for
            // BOOST_NITRO_SinalSaidaEnum.Invertida.
            flags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            flags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, bits[2]);
            flags.Set(26, bits[1]);
            flags.Set(27, bits[0]);
            flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            flags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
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
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flags.Set(40, bits[2]);
            flags.Set(41, bits[1]);
            flags.Set(42, bits[0]);
            flags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flags.Set(46, bits[1]);
            flags.Set(47, bits[0]);
            bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            flags.Set(48, bits[1]);
            flags.Set(49, bits[0]);
            flags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            flags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is tested against ShiftAlertModeEnum.PorMarcha, the same member
            // used for ShiftAlertMode at position 59. Both positions are 1 only for that member.
            flags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            flags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            flags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            flags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            flags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            flags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            flags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            var tempBuff = BitMisc.FromReverseBitArray(flags);
            buf.Add(tempBuff);

            return buf;
        }

        /// <summary>
        /// Builds the alert block. The buffers from AlertEnabledFlags_GetBuffer and
        /// AlertActionsFlags_GetBuffer come first, followed by twelve Int16 thresholds in a fixed
        /// order. Moving a line changes the order of the fields.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            var buf = new ByteArray();

            // The two flag buffers are added before any threshold, so the thresholds start right
            // after whatever those two methods return.
            buf.Add(AlertEnabledFlags_GetBuffer());
            buf.Add(AlertActionsFlags_GetBuffer());
            // ExcessRPM and MinOilPressRPM_RPM are sent unscaled. Convert.ToInt16 throws
            // OverflowException above 32767.
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths, and the conversion rounds to the nearest integer. For
            // example, 85.5 gives 855, and HighEngineTemp at 105.5 gives 1055.
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths. For example, 3.5 gives 3500, and rounding
            // absorbs the tiny floating-point error in the division. Any of these pressure values
            // above 32.767 or below −32.768 overflows Int16 and throws.
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // TurboOverspeed is multiplied by 0.001, not divided, so the value sent is a
            // thousandth of the setting. For example, 150000 becomes 150. Settings up to 32767499
            // fit without overflow.
            buf.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return buf;
        }

        #endregion

    }
}
