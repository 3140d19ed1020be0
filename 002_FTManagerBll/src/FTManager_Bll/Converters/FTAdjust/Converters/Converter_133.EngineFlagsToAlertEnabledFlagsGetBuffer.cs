/*
 * Encodes the tuning configuration held in Ajuste.Config into ByteArray buffers, with one private
 * method per configuration block. Each method builds a fresh buffer and only reads the
 * configuration. Flag blocks become fixed-width BitArray masks packed with
 * BitMisc.FromReverseBitArray. In those masks a boolean fills one bit, a two-state enum choice
 * becomes one bit, and a multi-valued enum spreads over two or three adjacent bits with its most
 * significant bit at the lowest index. Table blocks write one fixed-size record per entry and pad
 * up to the table capacity by repeating the last record. The alert block joins the enabled-flags
 * mask, the action-flags buffer and a series of scaled Int16 thresholds in a fixed order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using Convert = System.Convert;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_133 : IConverter
    {

        /// <summary>
        /// Builds the 64-bit engine configuration mask. Bits 0 to 55 carry settings, and bit 19 and
        /// bits 30 and 31 are forced to zero. Bits 56 to 63 are never set, so they keep the false
        /// value the BitArray was created with. Bit positions are the packed format, so moving any
        /// Set call changes what the resulting bytes mean.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray maskBit = new BitArray(64, false);

            //Configuração Motor
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                maskBit.Set(0, false);
            else
                maskBit.Set(0, true);

            // Like the engine type above, this compares against one member only: TPS gives 0 and
            // every other MainMap value gives 1.
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                maskBit.Set(1, false);
            else
                maskBit.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                maskBit.Set(2, false);
            else
                maskBit.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                maskBit.Set(3, false);
            else
                maskBit.Set(3, true);

            // A BitArray built from an int array holds 32 bits, with index 0 as the least
            // significant bit of the value. The field is written high bit first: a WheelSensor
            // value of 2 (binary 10) sets bit 4 to 1 and bit 5 to 0. Only the low two bits are
            // copied, so 5 (binary 101) is written as 01. Convert.ToInt16 throws OverflowException
            // for an underlying value outside the Int16 range.
            BitArray bitArray4_5_6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            maskBit.Set(4, bitArray4_5_6[1]);
            maskBit.Set(5, bitArray4_5_6[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                maskBit.Set(6, false);
            else
                maskBit.Set(6, true);

            // This is a three-bit field, most significant bit first. A CamSensor value of 6
            // (binary 110) sets bit 7 to 1, bit 8 to 1 and bit 9 to 0. For values of 8 or more
            // only the low three bits are kept.
            BitArray bitArray7_8_9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            maskBit.Set(7, bitArray7_8_9[2]);
            maskBit.Set(8, bitArray7_8_9[1]);
            maskBit.Set(9, bitArray7_8_9[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                maskBit.Set(10, false);
            else
                maskBit.Set(10, true);

            // Boolean settings like this one go straight into their bit with no conversion.
            maskBit.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                maskBit.Set(12, false);
            else
                maskBit.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                maskBit.Set(13, false);
            else
                maskBit.Set(13, true);

            maskBit.Set(14, Ajuste.Config.EngineFlags.Distributor);


            // IgnOutputEdge uses the same three-bit, high-bit-first layout at bits 15 to 17, so a
            // value of 1 yields 0, 0, 1.
            BitArray bitArray15_16_17 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            maskBit.Set(15, bitArray15_16_17[2]);
            maskBit.Set(16, bitArray15_16_17[1]);
            maskBit.Set(17, bitArray15_16_17[0]);

            maskBit.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 takes no configuration value and is always zero.
            maskBit.Set(19, false);
            maskBit.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // Bank A and bank B each have an enable bit followed by a three-bit mode field (20
            // then 21 to 23, and 24 then 25 to 27). Both mode fields use the same high-bit-first
            // order.
            BitArray bitArray21_22_23 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            maskBit.Set(21, bitArray21_22_23[2]);
            maskBit.Set(22, bitArray21_22_23[1]);
            maskBit.Set(23, bitArray21_22_23[0]);

            maskBit.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bitArray25_26_27 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            maskBit.Set(25, bitArray25_26_27[2]);
            maskBit.Set(26, bitArray25_26_27[1]);
            maskBit.Set(27, bitArray25_26_27[0]);

            // From here several fields use Convert.ToByte instead of Convert.ToInt16. The bit
            // extraction is the same, but an underlying value below 0 or above 255 throws
            // OverflowException. An AngleMode of 3 writes 1 to both bit 28 and bit 29.
            BitArray bitArray28_29 = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            maskBit.Set(28, bitArray28_29[1]);
            maskBit.Set(29, bitArray28_29[0]);

            maskBit.Set(30, false);//EN Bank C
            maskBit.Set(31, false);//Mode Bank C

            // Bits 32 to 35 start the upper half of the mask and are plain booleans copied as they
            // are.
            maskBit.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            maskBit.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            maskBit.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            maskBit.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // WheelCamSensorCondMode fills bits 36 and 37, high bit first, between the first-pulse
            // flags and the cylinder trim bit.
            BitArray bitArray36_37 = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            maskBit.Set(36, bitArray36_37[1]);
            maskBit.Set(37, bitArray36_37[0]);

            maskBit.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType fills bits 39 to 41, high bit first, so a value of 4 (binary 100) sets
            // only bit 39.
            BitArray bitArray39_40_41 = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            maskBit.Set(39, bitArray39_40_41[2]);
            maskBit.Set(40, bitArray39_40_41[1]);
            maskBit.Set(41, bitArray39_40_41[0]);

            maskBit.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode and MSDCutType are two-bit fields, each placed right after its own
            // enable bit (42 and 48).
            BitArray bitArray43_44 = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            maskBit.Set(43, bitArray43_44[1]);
            maskBit.Set(44, bitArray43_44[0]);

            maskBit.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            maskBit.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            maskBit.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            maskBit.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray bitArray49_50 = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            maskBit.Set(49, bitArray49_50[1]);
            maskBit.Set(50, bitArray49_50[0]);

            maskBit.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            maskBit.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            //Pinos saida auto (25 Ign, 39 Inj)
            maskBit.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            //Dwell
            BitArray bitArray54_55 = new BitArray(new int[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            maskBit.Set(54, bitArray54_55[1]);
            maskBit.Set(55, bitArray54_55[0]);

            // The 56 assigned bits and the 8 trailing zero bits are turned into bytes by
            // BitMisc.FromReverseBitArray. That byte sequence is the whole content of the returned
            // buffer.
            var bytesMask = BitMisc.FromReverseBitArray(maskBit);

            buffer.Add(bytesMask);

            return buffer;
        }
        /// <summary>
        /// Writes the injection angle table as INJANGLETABLECAPACITY records of three UInt16 values
        /// each: output, bank, and angle in tenths. Entries follow the enumeration order of the
        /// table's Keys.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Declared outside the loop so that, once the loop ends, it still holds the last entry
            // enumerated, which the padding loop reuses.
            InjectionAngleItem injectionAngleItem = null;

            foreach (int index in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                injectionAngleItem = Ajuste.Config.InjAngleTable.Table[index];

                buffer.Add(Convert.ToUInt16(injectionAngleItem.Saida));
                buffer.Add(Convert.ToUInt16(injectionAngleItem.Bancada));
                // The angle is stored in tenths, so 12.5 becomes 125. Convert rounds any remaining
                // fraction to the nearest integer instead of truncating it. A negative result or
                // one above 65535 throws OverflowException.
                buffer.Add(Convert.ToUInt16(injectionAngleItem.Angulo * 10));
            }

            // Pads the output to full capacity. With a capacity of 4 and 2 entries, two more
            // records are written, both copies of the last entry. When Count is at or above the
            // capacity the loop does not run, and the buffer holds exactly Count records.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // An empty table leaves the item null, so each padding record becomes three zero
                // values.
                if (injectionAngleItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(injectionAngleItem.Saida));
                buffer.Add(Convert.ToUInt16(injectionAngleItem.Bancada));
                buffer.Add(Convert.ToUInt16(injectionAngleItem.Angulo * 10));
            }

            return buffer;
        }
        /// <summary>
        /// Uses the same scheme as the injection angle table, but each record has two UInt16 values
        /// (output and angle in tenths), and there are IGNANGLETABLECAPACITY records.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            IgnitionAngleItem ignitionAngleItem = null;

            foreach (int index in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                ignitionAngleItem = Ajuste.Config.IgnAngleTable.Table[index];

                buffer.Add(Convert.ToUInt16(ignitionAngleItem.Saida));
                // An angle of 10.5 is written as 105. A negative result or one above 65535 throws
                // OverflowException.
                buffer.Add(Convert.ToUInt16(ignitionAngleItem.Angulo * 10));
            }

            // Padding repeats the last enumerated record up to capacity, and an empty table pads
            // with pairs of zeros.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                if (ignitionAngleItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(ignitionAngleItem.Saida));
                buffer.Add(Convert.ToUInt16(ignitionAngleItem.Angulo * 10));
            }

            return buffer;
        }
        /// <summary>
        /// Writes the wheel gap setup table as WHEELGAPSETUPTABLECAPACITY records of three UInt16
        /// values each, padded the same way as the angle tables.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            WheelGapSetupItem wheelGapSetupItem = null;

            foreach (int index in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                wheelGapSetupItem = Ajuste.Config.WheelGapTable.Table[index];

                buffer.Add(Convert.ToUInt16(wheelGapSetupItem.GapTeeth));
                buffer.Add(Convert.ToUInt16(wheelGapSetupItem.TeethNextGap));
                // Threshold is stored in thousandths, so 0.45 becomes 450 after Convert rounds to
                // the nearest integer. A threshold whose product exceeds 65535 (about 65.535)
                // throws OverflowException.
                buffer.Add(Convert.ToUInt16(wheelGapSetupItem.Threshold * 1000));
            }

            // With an empty table every padding record is zeros; otherwise each one copies the
            // last enumerated entry.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                if (wheelGapSetupItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(wheelGapSetupItem.GapTeeth));
                buffer.Add(Convert.ToUInt16(wheelGapSetupItem.TeethNextGap));
                buffer.Add(Convert.ToUInt16(wheelGapSetupItem.Threshold * 1000));
            }

            return buffer;
        }
        /// <summary>
        /// Packs the editor mode choices into a 16-bit mask. Bits 0 to 12 are assigned and bits 13
        /// to 15 stay zero.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray maskBit = new BitArray(16, false);

            // Each edition-mode bit is 0 only for Simples and 1 for any other EditionModeEnum
            // value, so the mask cannot tell two non-Simples values apart.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(0, false);
            else
                maskBit.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(1, false);
            else
                maskBit.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(2, false);
            else
                maskBit.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(3, false);
            else
                maskBit.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(4, false);
            else
                maskBit.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(5, false);
            else
                maskBit.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(6, false);
            else
                maskBit.Set(6, true);
            // Bits 7 and 8 use PinModeEnum instead: Auto gives 0 and any other value gives 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                maskBit.Set(7, false);
            else
                maskBit.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                maskBit.Set(8, false);
            else
                maskBit.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(9, false);
            else
                maskBit.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(10, false);
            else
                maskBit.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(11, false);
            else
                maskBit.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                maskBit.Set(12, false);
            else
                maskBit.Set(12, true);

            // BitMisc.FromReverseBitArray packs the 16-bit mask, and the result is the whole
            // buffer.
            var bytesMask = BitMisc.FromReverseBitArray(maskBit);

            buffer.Add(bytesMask);

            return buffer;
        }
        /// <summary>
        /// Builds the 16-bit launch control mask. Unlike the other 16-bit masks here, it assigns
        /// all 16 bits.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray maskBit = new BitArray(16, false);

            maskBit.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            maskBit.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            maskBit.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            maskBit.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            maskBit.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            maskBit.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Bits 6 to 10 and bit 12 compare against one named member (Avancado, AcimaCal,
            // Roda_Traseira or Automatico) and are 1 only for that member. Any other value of
            // those enums writes 0.
            maskBit.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            maskBit.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            maskBit.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            maskBit.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            maskBit.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            maskBit.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            maskBit.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // TwoStepInputMode fills bits 13 and 14, high bit first. A value of 1 gives 0 then 1,
            // and a value of 2 gives 1 then 0. Values of 4 and up keep only their low two bits.
            BitArray bitArray13_14 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            maskBit.Set(13, bitArray13_14[1]);
            maskBit.Set(14, bitArray13_14[0]);

            maskBit.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            var bytesMask = BitMisc.FromReverseBitArray(maskBit);

            buffer.Add(bytesMask);

            return buffer;
        }
        /// <summary>
        /// Builds the 32-bit throttle mask. Bits 0 to 19 are assigned and bits 20 to 31 stay zero.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray maskBit = new BitArray(32, false);

            // TpsType takes bits 0 and 1, and ThrottleSpeed takes bits 2 to 4, both most
            // significant bit first. A ThrottleSpeed of 5 (binary 101) yields 1, 0, 1.
            BitArray bitArray0_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            maskBit.Set(0, bitArray0_1[1]);
            maskBit.Set(1, bitArray0_1[0]);

            BitArray bitArray2_3_4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            maskBit.Set(2, bitArray2_3_4[2]);
            maskBit.Set(3, bitArray2_3_4[1]);
            maskBit.Set(4, bitArray2_3_4[0]);


            BitArray bitArray5_6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            maskBit.Set(5, bitArray5_6[1]);
            maskBit.Set(6, bitArray5_6[0]);

            maskBit.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray bitArray8_9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            maskBit.Set(8, bitArray8_9[1]);
            maskBit.Set(9, bitArray8_9[0]);

            // The type fields for throttle 1 (bits 10 to 12) and throttle 2 (bits 17 to 19) share
            // the three-bit layout but are not adjacent. The calibration and wire-inversion bits
            // for both throttles sit between them.
            BitArray bitArray10_11_12 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            maskBit.Set(10, bitArray10_11_12[2]);
            maskBit.Set(11, bitArray10_11_12[1]);
            maskBit.Set(12, bitArray10_11_12[0]);

            maskBit.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            maskBit.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            maskBit.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            maskBit.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            BitArray bitArray17_18_19 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            maskBit.Set(17, bitArray17_18_19[2]);
            maskBit.Set(18, bitArray17_18_19[1]);
            maskBit.Set(19, bitArray17_18_19[0]);

            var bytesMask = BitMisc.FromReverseBitArray(maskBit);

            buffer.Add(bytesMask);

            return buffer;
        }
        /// <summary>
        /// Builds the 16-bit idle mask, assigning bits 0 to 11 and leaving bits 12 to 15 zero.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray maskBit = new BitArray(16, false);

            maskBit.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType and StepMotorType each take three bits, high bit first, with the
            // ActuatorAutomatic bit at position 4 between them. An ActuatorType of 3 (binary 011)
            // writes 0, 1, 1 to bits 1 to 3.
            BitArray bitArray1_2_3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            maskBit.Set(1, bitArray1_2_3[2]);
            maskBit.Set(2, bitArray1_2_3[1]);
            maskBit.Set(3, bitArray1_2_3[0]);

            maskBit.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            BitArray bitArray5_6_7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            maskBit.Set(5, bitArray5_6_7[2]);
            maskBit.Set(6, bitArray5_6_7[1]);
            maskBit.Set(7, bitArray5_6_7[0]);

            maskBit.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            maskBit.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            maskBit.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            maskBit.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            var bytesMask = BitMisc.FromReverseBitArray(maskBit);

            buffer.Add(bytesMask);

            return buffer;
        }
        /// <summary>
        /// Builds the 64-bit auxiliary output mask. All 64 positions are assigned, so this mask has
        /// no unused bit left.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray maskBit = new BitArray(64, false);

            // EletroMode_1 and EletroMode_2 each take two bits, high bit first, followed by their
            // two enable bits, which repeats the same pattern at bits 0 to 3 and 4 to 7.
            BitArray bitArray0_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            maskBit.Set(0, bitArray0_1[1]);
            maskBit.Set(1, bitArray0_1[0]);

            maskBit.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            maskBit.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray bitArray4_5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            maskBit.Set(4, bitArray4_5[1]);
            maskBit.Set(5, bitArray4_5[0]);

            maskBit.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            maskBit.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray bitArray8_9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            maskBit.Set(8, bitArray8_9[1]);
            maskBit.Set(9, bitArray8_9[0]);

            maskBit.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            BitArray bitArray11_12 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            maskBit.Set(11, bitArray11_12[1]);
            maskBit.Set(12, bitArray11_12[0]);

            maskBit.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            maskBit.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            maskBit.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            maskBit.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            maskBit.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            BitArray bitArray18_19_20 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            maskBit.Set(18, bitArray18_19_20[2]);
            maskBit.Set(19, bitArray18_19_20[1]);
            maskBit.Set(20, bitArray18_19_20[0]);

            maskBit.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // Signal polarity is one bit that is 1 only for Invertida. The NITRO fields at bits 25
            // to 29 repeat the BOOST layout of bits 18 to 22.
            maskBit.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            maskBit.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            maskBit.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            BitArray bitArray25_26_27 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            maskBit.Set(25, bitArray25_26_27[2]);
            maskBit.Set(26, bitArray25_26_27[1]);
            maskBit.Set(27, bitArray25_26_27[0]);

            maskBit.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            maskBit.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            maskBit.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            maskBit.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            maskBit.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            maskBit.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            maskBit.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            maskBit.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            maskBit.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            maskBit.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            maskBit.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            maskBit.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode spans bits 40 to 42, high bit first, while its enable flag sits at
            // bit 51.
            BitArray bitArray40_41_42 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            maskBit.Set(40, bitArray40_41_42[2]);
            maskBit.Set(41, bitArray40_41_42[1]);
            maskBit.Set(42, bitArray40_41_42[0]);

            maskBit.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            maskBit.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            maskBit.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The drive shaft retard mode and rev limiter mode take two bits each (46 and 47, then
            // 48 and 49), after the three enable bits at 43 to 45.
            BitArray bitArray46_47 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            maskBit.Set(46, bitArray46_47[1]);
            maskBit.Set(47, bitArray46_47[0]);

            BitArray bitArray48_49 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            maskBit.Set(48, bitArray48_49[1]);
            maskBit.Set(49, bitArray48_49[0]);

            maskBit.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            maskBit.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Bits 52 and 59 both compare against ShiftAlertModeEnum.PorMarcha and are 1 only for
            // that member.
            maskBit.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            maskBit.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            maskBit.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            maskBit.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            maskBit.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            maskBit.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            maskBit.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            maskBit.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            maskBit.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            maskBit.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            maskBit.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Bit 63 is 1 only when the pulse mode is Subida. This is the opposite of the engine
            // mask, where a Subida edge is encoded as 0.
            maskBit.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // BitMisc.FromReverseBitArray packs all 64 bits into the returned buffer.
            var bytesMask = BitMisc.FromReverseBitArray(maskBit);

            buffer.Add(bytesMask);

            return buffer;
        }
        /// <summary>
        /// Produces the alert block: the enabled-flags mask, then the action-flags buffer, then
        /// twelve Int16 values in a fixed order. Reordering these Add calls changes which value
        /// lands at each offset.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Both flag buffers are appended before any threshold, so the first Int16 starts after
            // both of them.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths, so 85.5 becomes 855. Convert.ToInt16 rounds to the
            // nearest integer and throws OverflowException outside -32768 to 32767, which caps the
            // value at 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));

            // Pressures are divided by 0.001 and stored in thousandths, so 3.5 becomes 3500. The
            // Int16 range limits them to about 32.767 before Convert throws. The RPM value paired
            // with this pressure is written unscaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));

            // Engine temperature is stored in tenths, so 105.5 becomes 1055.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));

            buffer.Add(Convert.ToInt16(0));//Injectors Fail - Reservado

            return buffer;
        }
        /// <summary>
        /// Builds the alert enable mask with the width set by AlertEnabledFlagsType.SIZE_BITS,
        /// which must be at least 10 or BitArray.Set throws ArgumentOutOfRangeException. Bits 0 to
        /// 9 follow the same order as the thresholds written by AlertasFlags_GetBuffer, ending with
        /// InjectorsFail, which matches the reserved zero value written there.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray maskBit = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            maskBit.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            maskBit.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            maskBit.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            maskBit.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            maskBit.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            maskBit.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            maskBit.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            maskBit.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            maskBit.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            maskBit.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);

            // Bits from 10 up to SIZE_BITS - 1 stay zero when the mask is packed.
            var bytesMask = BitMisc.FromReverseBitArray(maskBit);

            buffer.Add(bytesMask);

            return buffer;
        }
    }
}
