/*
 * Turns sections of Ajuste.Config into ByteArray buffers for this converter. Flag groups are
 * packed one option per position into a BitArray, which BitMisc.FromReverseBitArray turns into a
 * single entry. The injection-angle, ignition-angle and wheel-gap tables are written row by row as
 * scaled UInt16 values and padded to fixed row counts. Multi-bit enum options are split with a
 * BitArray over the enum's integer value, then copied into neighbouring positions with their
 * highest used bit at the lowest position. The alert buffer joins two other flag buffers with
 * fixed-point scaled Int16 thresholds.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        /// <summary>
        /// Builds one 64-position engine word. Boolean options are copied straight into their
        /// position. Two-valued enum options set the position false for the value tested and true
        /// for any other value. Positions 60 to 63 are never assigned, so they keep the false they
        /// got from the constructor.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            var b = new BitArray(64, false);

            // EngineFlags
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao) b.Set(0, false); else b.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) b.Set(1, false); else b.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled) b.Set(2, false); else b.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS) b.Set(3, false); else b.Set(3, true);

            // Bit 4 - 6 
            bool[] bits456 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) }).Cast<bool>().ToArray();
            // A BitArray built from the int holds 32 bits with index 0 as the least significant
            // bit, so bits456[1] goes to position 4 and bits456[0] to position 5. Example:
            // WheelSensor 2 (binary 10) gives position 4 true and position 5 false. Bits above the
            // second are dropped, so a value of 5 (binary 101) is sent as 01.
            b.Set(4, bits456[1]);
            b.Set(5, bits456[0]);
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida) b.Set(6, false); else b.Set(6, true);

            // Bit 7 - 10
            bool[] bits7810 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) }).Cast<bool>().ToArray();
            // Three-bit field with the same ordering. Example: CamSensor 3 (binary 011) gives
            // position 7 false, position 8 true and position 9 true.
            b.Set(7, bits7810[2]);
            b.Set(8, bits7810[1]);
            b.Set(9, bits7810[0]);
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida) b.Set(10, false); else b.Set(10, true);

            // Edge options here and in the fields above are false for Subida and true for any
            // other value.
            b.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal) b.Set(12, false); else b.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single) b.Set(13, false); else b.Set(13, true);

            b.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // Bit 15 ~ 17
            bool[] bits151617 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) }).Cast<bool>().ToArray();
            // IgnOutputEdge is packed as three bits, most significant first, into positions 15 to
            // 17.
            b.Set(15, bits151617[2]);
            b.Set(16, bits151617[1]);
            b.Set(17, bits151617[0]);

            b.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is written true whatever the configuration holds.
            b.Set(19, true);
            b.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            bool[] bits212223 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) }).Cast<bool>().ToArray();
            // BankA_Mode fills positions 21 to 23, and BankB_Mode below fills 25 to 27, each most
            // significant bit first. Each follows its own enable flag.
            b.Set(21, bits212223[2]);
            b.Set(22, bits212223[1]);
            b.Set(23, bits212223[0]);
            b.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            bool[] bits252627 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) }).Cast<bool>().ToArray();
            b.Set(25, bits252627[2]);
            b.Set(26, bits252627[1]);
            b.Set(27, bits252627[0]);

            // Angulos
            bool[] bits282920 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) }).Cast<bool>().ToArray();
            // AngleMode goes through Convert.ToByte, which throws OverflowException for values
            // outside 0 to 255. A byte BitArray has 8 bits, and only the two lowest reach
            // positions 28 and 29.
            b.Set(28, bits282920[1]);
            b.Set(29, bits282920[0]);
            // The array already starts all false, so these two calls leave positions 30 and 31
            // unchanged.
            b.Set(30, false);
            b.Set(31, false);

            b.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            b.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            b.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            b.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            bool[] bits363730 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) }).Cast<bool>().ToArray();
            // WheelCamSensorCondMode uses two bits, index 1 to position 36 and index 0 to position
            // 37.
            b.Set(36, bits363730[1]);
            b.Set(37, bits363730[0]);
            b.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            bool[] bits394140 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) }).Cast<bool>().ToArray();
            // WheelType is three bits in positions 39 to 41. Example: value 4 (binary 100) sets
            // only position 39.
            b.Set(39, bits394140[2]);
            b.Set(40, bits394140[1]);
            b.Set(41, bits394140[0]);
            b.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            bool[] bits434443 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) }).Cast<bool>().ToArray();
            // HardCutMode is two bits. A value of 2 (binary 10) gives position 43 true and
            // position 44 false.
            b.Set(43, bits434443[1]);
            b.Set(44, bits434443[0]);
            b.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            b.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            b.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            b.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            bool[] bits494850 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) }).Cast<bool>().ToArray();
            // MSDCutType takes positions 49 and 50 and follows its enable flag at position 48.
            b.Set(49, bits494850[1]);
            b.Set(50, bits494850[0]);
            b.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            b.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            b.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
            bool[] bits545554 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) }).Cast<bool>().ToArray();
            // DwellMode is two bits in positions 54 and 55, most significant first.
            b.Set(54, bits545554[1]);
            b.Set(55, bits545554[0]);

            b.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            b.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            // FT-Spark
            b.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            b.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // The whole 64-position array becomes the buffer's only entry.
            bytes.Add(BitMisc.FromReverseBitArray(b));

            return bytes;
        }

        /// <summary>
        /// Writes each injection-angle row as three UInt16 values: output, bank and angle times
        /// ten. Rows follow the enumeration order of Table.Keys. The variable item is left holding
        /// the last row written, and the padding loop reuses it.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            InjectionAngleItem item = null;
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];
                bytes.Add(Convert.ToUInt16(item.Saida));
                bytes.Add(Convert.ToUInt16(item.Bancada));
                // Convert rounds a fractional product to the nearest integer, so an angle of 12.34
                // becomes 123.4 and is sent as 123. A negative or oversized result makes Convert
                // throw OverflowException.
                bytes.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // The padding rows repeat the last entry read in the loop above, so the device always
            // gets INJANGLETABLECAPACITY rows. If the table is empty, the padding rows are zeros;
            // if the table holds more than the capacity, the count
            // goes negative and nothing is padded or trimmed.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                if (item == null) { bytes.Add(Convert.ToUInt16(0)); bytes.Add(Convert.ToUInt16(0)); bytes.Add(Convert.ToUInt16(0)); continue; }
                bytes.Add(Convert.ToUInt16(item.Saida));
                bytes.Add(Convert.ToUInt16(item.Bancada));
                bytes.Add(Convert.ToUInt16(item.Angulo * 10));
            }
            return bytes;
        }

        /// <summary>
        /// Same scheme as the injection table, but each row has only two UInt16 values, output and
        /// angle times ten. Padding rows keep that two-value width.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            IgnitionAngleItem item = null;
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];
                bytes.Add(Convert.ToUInt16(item.Saida));
                // Angles are scaled to tenths, as in the injection table. A negative angle cannot
                // be held in UInt16, so Convert throws.
                bytes.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Padding repeats the last ignition row until IGNANGLETABLECAPACITY rows are written.
            // An empty table is padded with zeros.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                if (item == null) { bytes.Add(Convert.ToUInt16(0)); bytes.Add(Convert.ToUInt16(0)); continue; }
                bytes.Add(Convert.ToUInt16(item.Saida));
                bytes.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            return bytes;
        }

        /// <summary>
        /// Writes gap setup rows as three UInt16 values: gap teeth, teeth to the next gap, and
        /// threshold times 1000. Rows follow the order of Table.Keys, and item keeps the last row
        /// for padding.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            WheelGapSetupItem item = null;
            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];
                bytes.Add(Convert.ToUInt16(item.GapTeeth));
                bytes.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is sent in thousandths, so 0.45 becomes 450. A scaled value
                // outside 0 to 65535, such as a threshold above 65.535, makes Convert throw.
                bytes.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // Padding copies the last gap row up to WHEELGAPSETUPTABLECAPACITY entries. An empty
            // table is padded with zeros.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                if (item == null) { bytes.Add(Convert.ToUInt16(0)); bytes.Add(Convert.ToUInt16(0)); bytes.Add(Convert.ToUInt16(0)); continue; }
                bytes.Add(Convert.ToUInt16(item.GapTeeth));
                bytes.Add(Convert.ToUInt16(item.TeethNextGap));
                bytes.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            return bytes;
        }

        /// <summary>
        /// Packs the editor mode choices into 16 positions. Positions 0 to 12 are false for Simples
        /// or Auto and true for any other value, and positions 13 to 15 stay false.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            var b = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(0, false); else b.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(1, false); else b.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(2, false); else b.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(3, false); else b.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(4, false); else b.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(5, false); else b.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(6, false); else b.Set(6, true);
            // The two pin options are compared against PinModeEnum.Auto instead of
            // EditionModeEnum.Simples. Any value other than Auto sets the bit.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) b.Set(7, false); else b.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) b.Set(8, false); else b.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(9, false); else b.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(10, false); else b.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(11, false); else b.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) b.Set(12, false); else b.Set(12, true);

            // The 16-position array is stored as one entry, like the other flag words.
            bytes.Add(BitMisc.FromReverseBitArray(b));

            return bytes;
        }

        /// <summary>
        /// Packs launch-control options so that every one of the 16 positions is assigned.
        /// Positions 0 to 5 are plain booleans, 6 to 12 and 15 are single choices, and 13 and 14
        /// hold a two-bit mode.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            var b = new BitArray(16, false);

            b.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            b.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            b.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            b.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            b.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            b.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // These comparisons set the bit true only for the named value (Avancado, AcimaCal,
            // Roda_Traseira, Automatico) and false for every other value. That is the reverse of
            // the if/else pattern used in the engine and edition flags.
            b.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            b.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            b.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            b.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            b.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            b.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            b.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // TwoStepInputMode is two bits. Value 1 (binary 01) gives position 13 false and
            // position 14 true.
            bool[] bits1413 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) }).Cast<bool>().ToArray();
            b.Set(13, bits1413[1]);
            b.Set(14, bits1413[0]);

            b.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            bytes.Add(BitMisc.FromReverseBitArray(b));

            return bytes;
        }

        /// <summary>
        /// Builds a 32-position throttle word. Positions 0 to 19 are assigned and 20 to 31 stay
        /// false.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            var b = new BitArray(32, false);

            // TpsType fills positions 0 and 1, with the higher bit first.
            bool[] bits10 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) }).Cast<bool>().ToArray();
            b.Set(0, bits10[1]);
            b.Set(1, bits10[0]);

            // ThrottleSpeed uses three bits in positions 2 to 4. Example: 6 (binary 110) gives
            // true, true, false.
            bool[] bits432 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) }).Cast<bool>().ToArray();
            b.Set(2, bits432[2]);
            b.Set(3, bits432[1]);
            b.Set(4, bits432[0]);

            // PedalMode takes positions 5 and 6, and PedalType below takes 8 and 9, each with two
            // bits.
            bool[] bits765 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) }).Cast<bool>().ToArray();
            b.Set(5, bits765[1]);
            b.Set(6, bits765[0]);

            b.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            bool[] bit98 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) }).Cast<bool>().ToArray();
            b.Set(8, bit98[1]);
            b.Set(9, bit98[0]);

            // Throttle_1_Type is three bits at positions 10 to 12. Throttle_2_Type uses the same
            // layout at 17 to 19, after the calibration and wire flags.
            bool[] bit121110 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) }).Cast<bool>().ToArray();
            b.Set(10, bit121110[2]);
            b.Set(11, bit121110[1]);
            b.Set(12, bit121110[0]);

            b.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            b.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            b.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            b.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            bool[] bit191817 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) }).Cast<bool>().ToArray();
            b.Set(17, bit191817[2]);
            b.Set(18, bit191817[1]);
            b.Set(19, bit191817[0]);

            bytes.Add(BitMisc.FromReverseBitArray(b));

            return bytes;
        }

        /// <summary>
        /// Packs idle options into 16 positions, of which 0 to 11 are assigned. Position 0 is the
        /// idle enable flag.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            var b = new BitArray(16, false);
            b.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType takes three bits at positions 1 to 3, and StepMotorType takes three
            // bits at 5 to 7. Both are most significant bit first.
            bool[] bits1_3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) }).Cast<bool>().ToArray();
            b.Set(1, bits1_3[2]);
            b.Set(2, bits1_3[1]);
            b.Set(3, bits1_3[0]);

            b.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            bool[] bits5_7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) }).Cast<bool>().ToArray();
            b.Set(5, bits5_7[2]);
            b.Set(6, bits5_7[1]);
            b.Set(7, bits5_7[0]);

            // Positions 8 to 11 are independent correction enables. Positions 12 to 15 are left
            // false.
            b.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            b.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            b.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            b.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);


            bytes.Add(BitMisc.FromReverseBitArray(b));
            return bytes;
        }

        /// <summary>
        /// Packs auxiliary-output options so that every one of the 64 positions is assigned.
        /// Two-bit and three-bit modes are mixed with single enables.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            var b = new BitArray(64, false);

            // EletroMode_1 is two bits at positions 0 and 1. EletroMode_2 uses 4 and 5 and
            // FuelPumpMode uses 8 and 9, in the same layout.
            bool[] bits10 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) }).Cast<bool>().ToArray();
            b.Set(0, bits10[1]);
            b.Set(1, bits10[0]);
            b.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            b.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            bool[] bits76 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) }).Cast<bool>().ToArray();
            b.Set(4, bits76[1]);
            b.Set(5, bits76[0]);
            b.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            b.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            bool[] bits109 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) }).Cast<bool>().ToArray();
            b.Set(8, bits109[1]);
            b.Set(9, bits109[0]);
            b.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            // AC_Actuation is two bits at positions 11 and 12. It is followed by the AC shutdown
            // conditions in positions 13 to 15.
            bool[] bits1211 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) }).Cast<bool>().ToArray();
            b.Set(11, bits1211[1]);
            b.Set(12, bits1211[0]);
            b.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);

            b.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            b.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            b.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            b.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            // BOOST_Mode takes three positions, 18 to 20, with its bit 2 placed first.
            bool[] bits1918 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) }).Cast<bool>().ToArray();
            b.Set(18, bits1918[2]);
            b.Set(19, bits1918[1]);
            b.Set(20, bits1918[0]);
            b.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output-signal choice is true only for Invertida. NITRO_SinalSaida at position 29
            // uses the same rule.
            b.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            b.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            b.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            // NITRO_Mode takes three positions, 25 to 27, with its bit 2 first.
            bool[] bits2625 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) }).Cast<bool>().ToArray();
            b.Set(25, bits2625[2]);
            b.Set(26, bits2625[1]);
            b.Set(27, bits2625[0]);
            b.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            b.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            b.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            b.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            b.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            b.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            b.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            b.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            b.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);

            b.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            b.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            b.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            // GearDetectionMode takes three positions, 40 to 42, with its bit 2 first.
            bool[] bits4140 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) }).Cast<bool>().ToArray();
            b.Set(40, bits4140[2]);
            b.Set(41, bits4140[1]);
            b.Set(42, bits4140[0]);
            b.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            b.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            b.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            // Both drive-shaft modes are two bits each, in positions 46 and 47 and then 48 and 49.
            bool[] bits4746 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) }).Cast<bool>().ToArray();
            b.Set(46, bits4746[1]);
            b.Set(47, bits4746[0]);
            bool[] bits4948 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) }).Cast<bool>().ToArray();
            b.Set(48, bits4948[1]);
            b.Set(49, bits4948[0]);
            b.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            b.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Shift-output and shift-alert modes set their bit only for PorMarcha.
            b.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            b.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            b.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            b.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            b.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            b.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            b.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            b.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            b.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            b.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            b.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Position 63 is true for the Subida pulse mode. In EngineFlags_GetBuffer the Subida
            // edge options give false.
            b.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            bytes.Add(BitMisc.FromReverseBitArray(b));

            return bytes;
        }

        /// <summary>
        /// Adds the enabled-flags buffer and the actions buffer first, then eleven Int16 thresholds
        /// in a fixed order, then a final zero. Dividing by 0.1 or 0.001 scales a value to tenths
        /// or thousandths. Convert.ToInt16 rounds the double quotient, so a result a hair below an
        /// integer after floating division is sent as that integer.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            bytes.Add(this.AlertEnabledFlags_GetBuffer());
            bytes.Add(this.AlertActionsFlags_GetBuffer());
            // ExcessRPM is sent unscaled, and Convert.ToInt16 throws if it is above 32767.
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // In thousandths, 1.5 becomes 1500. Any value above 32.767 overflows Int16 after
            // scaling, and Convert throws OverflowException.
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));

            // The RPM half of the minimum oil-pressure pair is sent unscaled, unlike the pressure
            // value before it.
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));

            // Engine temperature is sent in tenths, so 105.5 becomes 1055. Negative values stay
            // signed because the target is Int16.
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A constant zero ends the block after the differential fuel-pressure pair.
            bytes.Add(Convert.ToInt16(0));

            return bytes;
        }
    }
}
