/*
 * Packs the tuning settings held in Ajuste.Config into byte buffers, one private builder for each
 * settings group. Flag groups are written into a fixed-size BitArray, and
 * BitMisc.FromReverseBitArray turns the result into bytes. In that array a boolean or an enum
 * comparison takes one position, and a multi-bit enum takes adjacent positions from its highest
 * bit down. Table groups write UInt16 values row by row and pad short tables up to a fixed
 * capacity. The alert builder puts two nested flag buffers ahead of a run of scaled Int16 limits.
 * Each builder creates and returns its own ByteArray and keeps nothing between calls, and the
 * order of its Add or Set calls fixes the layout of what it returns.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        /// <summary>
        /// Builds the 64-bit engine flag block, assigning every position from 0 to 63, so moving,
        /// inserting or reordering a Set call changes the meaning of the packed bytes.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            // Every bit starts false, so any position that no Set call below reaches stays 0 in
            // the output.
            BitArray arrayFlags = new BitArray(64, false);

            // Two-way choices here are encoded as false for one named value and true for anything
            // else: any EngineType other than Pistao sets bit 0, so an enum with more than two
            // members still maps all its other members to 1.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                arrayFlags.Set(0, false);
            else
                arrayFlags.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                arrayFlags.Set(1, false);
            else
                arrayFlags.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                arrayFlags.Set(2, false);
            else
                arrayFlags.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                arrayFlags.Set(3, false);
            else
                arrayFlags.Set(3, true);

            // Multi-bit enums pass through an int-backed BitArray, where index 0 is the least
            // significant bit; Convert.ToInt16 throws OverflowException if the enum's underlying
            // value is outside the Int16 range.
            BitArray wheelSensorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // Only the two lowest bits are copied, most significant first: WheelSensor = 2 (binary
            // 10) sets position 4 true and position 5 false, while a value of 5 (binary 101) would
            // be written as 01, dropping its upper bit.
            arrayFlags.Set(4, wheelSensorBits[1]);
            arrayFlags.Set(5, wheelSensorBits[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                arrayFlags.Set(6, false);
            else
                arrayFlags.Set(6, true);

            // Three-bit field in the same high-to-low order: CamSensor = 6 (binary 110) gives
            // positions 7, 8 and 9 the values true, true, false.
            BitArray camSensorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            arrayFlags.Set(7, camSensorBits[2]);
            arrayFlags.Set(8, camSensorBits[1]);
            arrayFlags.Set(9, camSensorBits[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                arrayFlags.Set(10, false);
            else
                arrayFlags.Set(10, true);

            // Plain boolean settings are copied as they are, with no comparison.
            arrayFlags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                arrayFlags.Set(12, false);
            else
                arrayFlags.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                arrayFlags.Set(13, false);
            else
                arrayFlags.Set(13, true);

            arrayFlags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge follows the same three-bit layout at positions 15 to 17; a value of 1
            // sets only position 17.
            BitArray ignOutputEdgeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            arrayFlags.Set(15, ignOutputEdgeBits[2]);
            arrayFlags.Set(16, ignOutputEdgeBits[1]);
            arrayFlags.Set(17, ignOutputEdgeBits[0]);

            arrayFlags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is set true whatever the configuration holds.
            arrayFlags.Set(19, true);
            arrayFlags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // BankA_Mode fills positions 21 to 23 and BankB_Mode fills 25 to 27, each right after
            // its bank's enable bit.
            BitArray bankAModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            arrayFlags.Set(21, bankAModeBits[2]);
            arrayFlags.Set(22, bankAModeBits[1]);
            arrayFlags.Set(23, bankAModeBits[0]);

            arrayFlags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bankBModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            arrayFlags.Set(25, bankBModeBits[2]);
            arrayFlags.Set(26, bankBModeBits[1]);
            arrayFlags.Set(27, bankBModeBits[0]);

            // From here on, some fields use a byte-backed BitArray through Convert.ToByte, which
            // throws OverflowException for values below 0 or above 255; inside the byte, index 0
            // is still the least significant bit, so the ordering matches the int-backed fields.
            BitArray angleModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            arrayFlags.Set(28, angleModeBits[1]);
            arrayFlags.Set(29, angleModeBits[0]);

            // Positions 30 and 31 are written false explicitly and never depend on the
            // configuration.
            arrayFlags.Set(30, false);
            arrayFlags.Set(31, false);

            // The second half of the block starts at position 32 with the start-up and first-pulse
            // flags for banks A and B.
            arrayFlags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            arrayFlags.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            arrayFlags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            arrayFlags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            BitArray wheelCamSensorCondModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            arrayFlags.Set(36, wheelCamSensorCondModeBits[1]);
            arrayFlags.Set(37, wheelCamSensorCondModeBits[0]);

            arrayFlags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three bits at positions 39 to 41: a value of 4 (binary 100) sets 39
            // and clears 40 and 41.
            BitArray wheelTypeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            arrayFlags.Set(39, wheelTypeBits[2]);
            arrayFlags.Set(40, wheelTypeBits[1]);
            arrayFlags.Set(41, wheelTypeBits[0]);

            arrayFlags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode takes two bits at positions 43 and 44, just after the HardCut_Enabled
            // bit.
            BitArray hardCutModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            arrayFlags.Set(43, hardCutModeBits[1]);
            arrayFlags.Set(44, hardCutModeBits[0]);

            arrayFlags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            arrayFlags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            arrayFlags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            arrayFlags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray msdCutTypeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            arrayFlags.Set(49, msdCutTypeBits[1]);
            arrayFlags.Set(50, msdCutTypeBits[0]);

            arrayFlags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            arrayFlags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            arrayFlags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // DwellMode takes two bits at positions 54 and 55, high bit first.
            BitArray dwellModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            arrayFlags.Set(54, dwellModeBits[1]);
            arrayFlags.Set(55, dwellModeBits[0]);

            arrayFlags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            arrayFlags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            arrayFlags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            arrayFlags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            BitArray hardCutValueModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            arrayFlags.Set(60, hardCutValueModeBits[1]);
            arrayFlags.Set(61, hardCutValueModeBits[0]);

            arrayFlags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // This last bit works the other way from the two-way choices above: it is true only
            // when the decoder mode is Multiplos.
            arrayFlags.Set(63, (Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos));


            // The finished 64-bit array is converted by BitMisc.FromReverseBitArray and appended
            // as a single block; that helper decides how array positions map onto bits within the
            // bytes.
            byte[] localChk = BitMisc.FromReverseBitArray(arrayFlags);
            array.Add(localChk);

            return array;
        }

        /// <summary>
        /// Writes the injection angle table as three UInt16 values per row, in the order Saida,
        /// Bancada, then Angulo times ten, taking rows in the enumeration order of the table's
        /// keys.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray array = new ByteArray();

            // value is declared outside the loop so that, afterwards, it still holds the last row
            // visited, which the padding loop repeats.
            InjectionAngleItem value = null;

            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                value = Ajuste.Config.InjAngleTable.Table[key];

                // Convert.ToUInt16 throws OverflowException for a negative output or bank number,
                // or for one above 65535.
                array.Add(Convert.ToUInt16(value.Saida));
                array.Add(Convert.ToUInt16(value.Bancada));
                // The angle is stored in tenths, so 12.5 becomes 125; a fractional product is
                // rounded to the nearest whole number rather than truncated, and a negative angle
                // that does not round to zero throws OverflowException.
                array.Add(Convert.ToUInt16(value.Angulo * 10));
            }

            // The table is padded to INJANGLETABLECAPACITY entries by repeating the last row, so
            // the buffer length does not depend on how many rows are configured. With an empty
            // table, value is still null here, and padding writes zero words instead.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // If the table holds more rows than INJANGLETABLECAPACITY, the loop bound is
                // negative, nothing is added, and the buffer is longer than the fixed size.
                array.Add(Convert.ToUInt16(value != null ? value.Saida : 0));
                array.Add(Convert.ToUInt16(value != null ? value.Bancada : 0));
                array.Add(Convert.ToUInt16(value != null ? value.Angulo * 10 : 0));
            }

            return array;
        }

        /// <summary>
        /// Writes the ignition angle table as two UInt16 values per row, Saida and then Angulo
        /// times ten, taking rows in key enumeration order.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray array = new ByteArray();

            // Holds the last row after the loop, so the padding below can repeat it.
            IgnitionAngleItem value = null;

            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                value = Ajuste.Config.IgnAngleTable.Table[key];

                array.Add(Convert.ToUInt16(value.Saida));
                // The angle is stored in tenths, so 10.0 becomes 100; the same rounding and
                // negative-value overflow rules apply as in the injection table.
                array.Add(Convert.ToUInt16(value.Angulo * 10));
            }

            // Same padding rule as the injection table. The last real row is repeated until
            // IGNANGLETABLECAPACITY rows are written, and an empty table leaves value null, so
            // zero words are written instead.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // With more rows than IGNANGLETABLECAPACITY the loop does not run, and every
                // configured row is still written.
                array.Add(Convert.ToUInt16(value != null ? value.Saida : 0));
                array.Add(Convert.ToUInt16(value != null ? value.Angulo * 10 : 0));
            }

            return array;
        }

        /// <summary>
        /// Writes the wheel gap setup table as three UInt16 values per row: GapTeeth, TeethNextGap,
        /// and Threshold in thousandths.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray array = new ByteArray();

            // Keeps the last row visited so the padding loop can repeat it.
            WheelGapSetupItem value = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                value = Ajuste.Config.WheelGapTable.Table[key];

                array.Add(Convert.ToUInt16(value.GapTeeth));
                array.Add(Convert.ToUInt16(value.TeethNextGap));
                // The threshold is stored in thousandths, so 0.25 becomes 250; a threshold above
                // 65.535, or one that rounds below zero, falls outside UInt16 and throws
                // OverflowException.
                array.Add(Convert.ToUInt16(value.Threshold * 1000));
            }

            // Short tables are padded to WHEELGAPSETUPTABLECAPACITY rows with copies of the last
            // row, or with zero words when the table is empty, so value stays null and each
            // ternary picks 0.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                array.Add(Convert.ToUInt16(value != null ? value.GapTeeth : 0));
                array.Add(Convert.ToUInt16(value != null ? value.TeethNextGap : 0));
                array.Add(Convert.ToUInt16(value != null ? value.Threshold * 1000 : 0));
            }

            return array;
        }

        /// <summary>
        /// Builds a 16-bit edition-mode block; positions 0 to 13 are assigned, and 14 and 15 keep
        /// the false value they were created with.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            BitArray arrayFlags = new BitArray(16, false);

            // Bits 0 to 6 and 9 to 13 are 0 only for Simples, and any other EditionModeEnum value
            // sets them.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(0, false);
            else
                arrayFlags.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(1, false);
            else
                arrayFlags.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(2, false);
            else
                arrayFlags.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(3, false);
            else
                arrayFlags.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(4, false);
            else
                arrayFlags.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(5, false);
            else
                arrayFlags.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(6, false);
            else
                arrayFlags.Set(6, true);

            // Bits 7 and 8 use PinModeEnum instead: 0 for Auto, 1 for any other value.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                arrayFlags.Set(7, false);
            else
                arrayFlags.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                arrayFlags.Set(8, false);
            else
                arrayFlags.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(9, false);
            else
                arrayFlags.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(10, false);
            else
                arrayFlags.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(11, false);
            else
                arrayFlags.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(12, false);
            else
                arrayFlags.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrayFlags.Set(13, false);
            else
                arrayFlags.Set(13, true);

            // All 16 bits, including the two unused high positions, go through
            // BitMisc.FromReverseBitArray and are appended as one block.
            byte[] localChk = BitMisc.FromReverseBitArray(arrayFlags);
            array.Add(localChk);

            return array;
        }

        /// <summary>
        /// Builds the 16-bit launch control block, assigning each position from 0 to 15.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            BitArray arrayFlags = new BitArray(16, false);

            arrayFlags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            arrayFlags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            arrayFlags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            arrayFlags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            arrayFlags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            arrayFlags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Unlike the engine flags, the enum comparisons here set the bit only for the named
            // value (Avancado, AcimaCal, Roda_Traseira, Automatico) and clear it for every other
            // value.
            arrayFlags.Set(6, (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            arrayFlags.Set(7, (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal));
            arrayFlags.Set(8, (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira));
            arrayFlags.Set(9, (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            arrayFlags.Set(10, (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico));
            arrayFlags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            arrayFlags.Set(12, (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));

            // TwoStepInputMode takes its two lowest bits, high bit first: a value of 1 clears
            // position 13 and sets position 14.
            BitArray twoStepInputModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            arrayFlags.Set(13, twoStepInputModeBits[1]);
            arrayFlags.Set(14, twoStepInputModeBits[0]);

            // The lock-time flag takes the last position, so the block has no spare bits.
            arrayFlags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] localChk = BitMisc.FromReverseBitArray(arrayFlags);
            array.Add(localChk);

            return array;
        }

        /// <summary>
        /// Builds a 32-bit throttle block; positions 0 to 19 are assigned, and 20 to 31 stay false.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            BitArray arrayFlags = new BitArray(32, false);

            // TpsType takes the two lowest bits of its value at positions 0 and 1.
            BitArray tpsTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            arrayFlags.Set(0, tpsTypeBits[1]);
            arrayFlags.Set(1, tpsTypeBits[0]);

            // ThrottleSpeed takes three bits at positions 2 to 4: a value of 5 (binary 101) gives
            // true, false, true.
            BitArray throttleSpeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            arrayFlags.Set(2, throttleSpeedBits[2]);
            arrayFlags.Set(3, throttleSpeedBits[1]);
            arrayFlags.Set(4, throttleSpeedBits[0]);

            BitArray pedalModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            arrayFlags.Set(5, pedalModeBits[1]);
            arrayFlags.Set(6, pedalModeBits[0]);

            arrayFlags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray pedalTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            arrayFlags.Set(8, pedalTypeBits[1]);
            arrayFlags.Set(9, pedalTypeBits[0]);

            // Throttle_1_Type takes three bits at positions 10 to 12, directly before the
            // calibration flags.
            BitArray throttle1TypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            arrayFlags.Set(10, throttle1TypeBits[2]);
            arrayFlags.Set(11, throttle1TypeBits[1]);
            arrayFlags.Set(12, throttle1TypeBits[0]);

            arrayFlags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            arrayFlags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            arrayFlags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            arrayFlags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle_2_Type is placed at positions 17 to 19, after the calibration and wiring
            // flags rather than beside Throttle_1_Type.
            BitArray throttle2TypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            arrayFlags.Set(17, throttle2TypeBits[2]);
            arrayFlags.Set(18, throttle2TypeBits[1]);
            arrayFlags.Set(19, throttle2TypeBits[0]);

            byte[] localChk = BitMisc.FromReverseBitArray(arrayFlags);
            array.Add(localChk);

            return array;
        }

        /// <summary>
        /// Builds a 16-bit idle block; positions 0 to 13 are assigned, and 14 and 15 stay false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            BitArray arrayFlags = new BitArray(16, false);

            arrayFlags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType takes three bits at positions 1 to 3, high bit first, between the
            // enable flag and the automatic flag.
            BitArray actuatorTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            arrayFlags.Set(1, actuatorTypeBits[2]);
            arrayFlags.Set(2, actuatorTypeBits[1]);
            arrayFlags.Set(3, actuatorTypeBits[0]);

            arrayFlags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType takes three bits at positions 5 to 7: a value of 3 (binary 011) gives
            // false, true, true.
            BitArray stepMotorTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            arrayFlags.Set(5, stepMotorTypeBits[2]);
            arrayFlags.Set(6, stepMotorTypeBits[1]);
            arrayFlags.Set(7, stepMotorTypeBits[0]);

            arrayFlags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            arrayFlags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            arrayFlags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            arrayFlags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            arrayFlags.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            arrayFlags.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);

            byte[] localChk = BitMisc.FromReverseBitArray(arrayFlags);
            array.Add(localChk);

            return array;
        }

        /// <summary>
        /// Builds the 64-bit auxiliary output block, assigning each position from 0 to 63, so its
        /// layout has no spare bits.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            BitArray arrayFlags = new BitArray(64, false);

            // Two-bit mode fields sit at positions 0–1, 4–5, 8–9 and 11–12, each written high bit
            // first; for example, EletroMode_1 = 2 sets position 0 and clears position 1.
            BitArray eletroMode1Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            arrayFlags.Set(0, eletroMode1Bits[1]);
            arrayFlags.Set(1, eletroMode1Bits[0]);

            arrayFlags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            arrayFlags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray eletroMode2Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            arrayFlags.Set(4, eletroMode2Bits[1]);
            arrayFlags.Set(5, eletroMode2Bits[0]);

            arrayFlags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            arrayFlags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray fuelPumpModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            arrayFlags.Set(8, fuelPumpModeBits[1]);
            arrayFlags.Set(9, fuelPumpModeBits[0]);

            arrayFlags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            BitArray acActuationBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            arrayFlags.Set(11, acActuationBits[1]);
            arrayFlags.Set(12, acActuationBits[0]);

            arrayFlags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            arrayFlags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            arrayFlags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            arrayFlags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            arrayFlags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode takes three bits at positions 18 to 20, and NITRO_Mode uses the same
            // layout at 25 to 27.
            BitArray boostModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            arrayFlags.Set(18, boostModeBits[2]);
            arrayFlags.Set(19, boostModeBits[1]);
            arrayFlags.Set(20, boostModeBits[0]);

            arrayFlags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The BOOST and NITRO output-signal bits share one enum type and are true only for
            // Invertida.
            arrayFlags.Set(22, (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida));
            arrayFlags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            arrayFlags.Set(24, (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed));

            BitArray nitroModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            arrayFlags.Set(25, nitroModeBits[2]);
            arrayFlags.Set(26, nitroModeBits[1]);
            arrayFlags.Set(27, nitroModeBits[0]);

            arrayFlags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            arrayFlags.Set(29, (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida));

            arrayFlags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            arrayFlags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            arrayFlags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            arrayFlags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            arrayFlags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            arrayFlags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            arrayFlags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            arrayFlags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            arrayFlags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            arrayFlags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            BitArray gearDetectionModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            arrayFlags.Set(40, gearDetectionModeBits[2]);
            arrayFlags.Set(41, gearDetectionModeBits[1]);
            arrayFlags.Set(42, gearDetectionModeBits[0]);

            arrayFlags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            arrayFlags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            arrayFlags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The two drive shaft mode fields each take two bits, at positions 46–47 and 48–49.
            BitArray driveShaftTimeBasedRetardModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            arrayFlags.Set(46, driveShaftTimeBasedRetardModeBits[1]);
            arrayFlags.Set(47, driveShaftTimeBasedRetardModeBits[0]);

            BitArray driveShaftTimeBasedRevLimiterModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            arrayFlags.Set(48, driveShaftTimeBasedRevLimiterModeBits[1]);
            arrayFlags.Set(49, driveShaftTimeBasedRevLimiterModeBits[0]);

            arrayFlags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            arrayFlags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Both GearChangeOutMode here and ShiftAlertMode at position 59 are compared against
            // ShiftAlertModeEnum.PorMarcha, and the bit is true only for that value.
            arrayFlags.Set(52, (Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha));
            arrayFlags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            arrayFlags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            arrayFlags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            arrayFlags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            arrayFlags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            arrayFlags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            arrayFlags.Set(59, (Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha));
            arrayFlags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            arrayFlags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            arrayFlags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Here Subida makes the bit true, while the engine flag edge bits encode Subida as
            // false.
            arrayFlags.Set(63, (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida));

            byte[] localChk = BitMisc.FromReverseBitArray(arrayFlags);
            array.Add(localChk);

            return array;
        }

        /// <summary>
        /// Builds the alert block: the two nested alert flag buffers first, then twelve Int16
        /// values made of limits and a trailing zero, with each fractional limit converted to a
        /// fixed-point integer by dividing by its step.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            // The enabled-flags and actions-flags buffers are appended whole, in that order,
            // before any limit value.
            array.Add(AlertEnabledFlags_GetBuffer());
            array.Add(AlertActionsFlags_GetBuffer());
            // The RPM limit is written without scaling, so a value above 32767 throws
            // OverflowException.
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths, so 85.5 becomes 855; the quotient is a double, and
            // Convert.ToInt16 rounds it to the nearest whole number instead of truncating, so a
            // quotient that lands just below a whole number keeps its last unit.
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are divided by 0.001 to store thousandths, so 3.5 becomes 3500; any
            // pressure above 32.767 exceeds the Int16 range and throws OverflowException.
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // The RPM paired with the minimum oil pressure is written unscaled, right after its
            // pressure.
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is stored in tenths, so 105.0 becomes 1050.
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            // The differential fuel pressure value and its error margin are both stored in
            // thousandths, so an error of 0.15 becomes 150.
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A final zero word is appended after the limits and is part of the block's length.
            array.Add(Convert.ToInt16(0));

            return array;
        }
    }
}
