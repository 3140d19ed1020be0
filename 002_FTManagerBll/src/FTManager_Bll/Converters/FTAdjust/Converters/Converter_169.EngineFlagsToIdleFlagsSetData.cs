/*
 * Decodes raw configuration buffers into sections of Ajuste.Config, one private method per
 * section, with each method writing only its own section. The flag methods turn the buffer into a
 * bit array and reject it if it has too few bits. They store single bits as booleans or as 0/1
 * enum values, and rebuild multi-bit fields into a small integer that goes through
 * Extensions.TryParseEnum. The table methods empty their target table and then read a fixed number
 * of entries. Each entry is made of consecutive ushort values read through one shared offset, with
 * angles scaled down by ten and thresholds by a thousand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_169 : IConverter
    {
        #region Propriedades

        #endregion Propriedades

        #region Métodos

        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from a 64-bit flag word. Single-bit enum fields map
        /// false to 0 and true to 1. Multi-bit fields are packed into one byte, and that byte goes
        /// to Extensions.TryParseEnum together with the property's current value; whatever that
        /// call returns becomes the new value.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index below assumes the bit layout that BitMisc.ToReverseBitArray returns, so
            // a change to that helper moves every field decoded here.
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A buffer with fewer than 64 bits, meaning fewer than eight bytes, is rejected before
            // any property is assigned, so EngineFlags keeps its old values. A longer buffer
            // passes, and bits past index 63 are not read.
            if (array.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EngineFlags.EngineType = (Configuration.Engine.EngineFlagsType.EngineTypeEnum)(array[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (Configuration.Engine.EngineFlagsType.MainMapEnum)(array[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (Configuration.Engine.EngineFlagsType.TpsIdleMapEnum)(array[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (Configuration.Engine.EngineFlagsType.FastMapEnum)(array[3] ? 1 : 0);
            byte[] wheelSensorValue = new byte[1];
            // This two-bit field uses indices 4 and 5. Index 5 is listed first, and
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte, so the value is 2 ×
            // bit4 + bit5. For example, bit4 true and bit5 false gives 2. Every multi-bit field
            // below lists its bits highest index first in the same way, so the lowest index is
            // always the most significant bit.
            BitArray wheelSensorBits = new BitArray(new[] { array.Get(5), array.Get(4) });
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum((int)wheelSensorValue[0], Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum)(array[6] ? 1 : 0);
            byte[] camSensorValue = new byte[1];
            // This three-bit field gives bit 7 weight 4, bit 8 weight 2 and bit 9 weight 1. For
            // example, bits 7, 8 and 9 set to true, false, true give 5.
            BitArray camSensorBits = new BitArray(new[] { array.Get(9), array.Get(8), array.Get(7) });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum((int)camSensorValue[0], Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum)(array[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = array[11];
            Ajuste.Config.EngineFlags.WastedSpark = (Configuration.Engine.EngineFlagsType.WastedSparkEnum)(array[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (Configuration.Engine.EngineFlagsType.CoilEnum)(array[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = array[14];
            byte[] ignOutputEdgeValue = new byte[1];
            // Indices 15 to 17 use the same three-bit pattern, with bit 15 as the high bit. Bits
            // 15 and 17 set and bit 16 clear give 5.
            BitArray ignOutputEdgeBits = new BitArray(new[] { array.Get(17), array.Get(16), array.Get(15) });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum((int)ignOutputEdgeValue[0], Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = array[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = array[20];
            byte[] bankAModeValue = new byte[1];
            // Bank A's mode uses bits 21 to 23, with bit 21 worth 4. It is decoded separately from
            // the enable flag read from bit 20 just above.
            BitArray bankAModeBits = new BitArray(new[] { array.Get(23), array.Get(22), array.Get(21) });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum((int)bankAModeValue[0], Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = array[24];
            byte[] bankBModeValue = new byte[1];
            // Bank B's mode repeats that layout four bits later, in bits 25 to 27, with bit 25 as
            // the high bit.
            BitArray bankBModeBits = new BitArray(new[] { array.Get(27), array.Get(26), array.Get(25) });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum((int)bankBModeValue[0], Ajuste.Config.EngineFlags.BankB_Mode);
            byte[] angleModeValue = new byte[1];
            // The two-bit angle mode uses bits 28 and 29, with bit 28 worth 2. Both bits set give
            // 3.
            BitArray angleModeBits = new BitArray(new[] { array.Get(29), array.Get(28) });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum((int)angleModeValue[0], Ajuste.Config.EngineFlags.AngleMode);
            // From here the code calls Get, which reads the same bit as the indexer used above.
            Ajuste.Config.EngineFlags.StartUpA = array.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = array.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = array.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = array.Get(35);
            byte[] wheelCamSensorCondModeValue = new byte[1];
            // This two-bit field uses bits 36 and 37, with bit 36 high. Bit 36 clear and bit 37
            // set give 1.
            BitArray wheelCamSensorCondModeBits = new BitArray(new[] { array.Get(37), array.Get(36) });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum((int)wheelCamSensorCondModeValue[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = array.Get(38);
            byte[] wheelTypeValue = new byte[1];
            // Wheel type uses bits 39 to 41, with bit 39 worth 4, so the packed value can range
            // from 0 to 7.
            BitArray wheelTypeBits = new BitArray(new[] { array.Get(41), array.Get(40), array.Get(39) });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum((int)wheelTypeValue[0], Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = array.Get(42);
            byte[] hardCutModeValue = new byte[1];
            // Both HardCutMode here (bits 43 and 44) and HardCut_ValueMode further down (bits 60
            // and 61) are two-bit fields built the same way.
            BitArray hardCutModeBits = new BitArray(new[] { array.Get(44), array.Get(43) });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum((int)hardCutModeValue[0], Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = array.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = array.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = array.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = array.Get(48);
            byte[] msdCutTypeValue = new byte[1];
            BitArray msdCutTypeBits = new BitArray(new[] { array.Get(50), array.Get(49) });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum((int)msdCutTypeValue[0], Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = array.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = array.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = array.Get(53);
            byte[] dwellModeValue = new byte[1];
            BitArray dwellModeBits = new BitArray(new[] { array.Get(55), array.Get(54) });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum((int)dwellModeValue[0], Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = array.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = array.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = array.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = array.Get(59);
            byte[] hardCutValueModeValue = new byte[1];
            BitArray hardCutValueModeBits = new BitArray(new[] { array.Get(61), array.Get(60) });
            hardCutValueModeBits.CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum((int)hardCutValueModeValue[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = array.Get(62);
            // Unlike the other single-bit enums, this one maps a clear bit to 1 and a set bit to
            // 2, so this line never assigns 0.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum)(array.Get(63) ? 2 : 1);
        }

        /// <summary>
        /// Rebuilds InjAngleTable with exactly INJANGLETABLECAPACITY entries, read from the start
        /// of the buffer. Each entry is three consecutive ushorts (output, bank, angle), so the
        /// buffer is read as six bytes per entry.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // offSet is passed by reference to every ToUShort call. The three reads per entry rely
            // on each call moving it past the value it just read, so that the fields come from
            // successive positions.
            int offSet = 0;
            // The table is cleared first so that it ends up holding only the entries decoded from
            // this buffer, keyed from 0 up to one below the capacity.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int index = 0; index < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; ++index)
            {
                Configuration.Injection.InjectionAngleItem item = new Configuration.Injection.InjectionAngleItem();
                item.Saida = (Configuration.Injection.InjectionAngleItem.InjSaida)buffer.ToUShort(ref offSet);
                item.Bancada = (Configuration.Injection.InjectionAngleItem.InjBancada)buffer.ToUShort(ref offSet);
                // The angle is stored in tenths, so a raw 125 becomes 12.5 and a raw 3600 becomes
                // 360.0.
                item.Angulo = Convert.ToDouble((int)buffer.ToUShort(ref offSet)) / 10.0;
                Ajuste.Config.InjAngleTable.Table.Add(index, item);
            }
        }

        /// <summary>
        /// Same scheme as the injection table, but each entry is only two ushorts (output, then
        /// angle) with no bank field, so each entry takes four bytes.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offSet = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int index = 0; index < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; ++index)
            {
                Configuration.Ignition.IgnitionAngleItem item = new Configuration.Ignition.IgnitionAngleItem();
                item.Saida = (Configuration.Ignition.IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offSet);
                // This angle is also in tenths, so a raw 455 becomes 45.5.
                item.Angulo = Convert.ToDouble((int)buffer.ToUShort(ref offSet)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(index, item);
            }
        }

        /// <summary>
        /// Rebuilds WheelGapTable with WHEELGAPSETUPTABLECAPACITY entries of three ushorts each,
        /// read in this order: gap teeth, teeth to the next gap, threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offSet = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int index = 0; index < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; ++index)
            {
                Configuration.WheelGapSetupItem item = new Configuration.WheelGapSetupItem();
                // The two tooth counts are stored as the raw ushort values with no scaling.
                item.GapTeeth = buffer.ToUShort(ref offSet);
                item.TeethNextGap = buffer.ToUShort(ref offSet);
                // The threshold is stored in thousandths, so a raw 750 becomes 0.75 and a raw 1500
                // becomes 1.5.
                item.Threshold = Convert.ToDouble((int)buffer.ToUShort(ref offSet)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(index, item);
            }
        }

        /// <summary>
        /// Fills EditionModeFlags from a 16-bit word. Each bit becomes a 0/1 enum value in its own
        /// property, and no field here spans more than one bit.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A buffer with fewer than 16 bits, meaning under two bytes, throws before any
            // edition-mode property changes.
            if (array.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EditionModeFlags.InjTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[6] ? 1 : 0);
            // Bits 7 and 8 are cast to PinModeEnum, while the other bits here use EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjPinMode = (Configuration.FlagsType.EditionModeFlagsType.PinModeEnum)(array[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (Configuration.FlagsType.EditionModeFlagsType.PinModeEnum)(array[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[13] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[14] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(array[15] ? 1 : 0);
        }

        /// <summary>
        /// Fills LaunchControlFlags from a 16-bit word made of booleans, 0/1 enums and one two-bit
        /// field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 16 bits throws before any launch-control property is assigned.
            if (array.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bits 0 to 5 are stored directly as booleans with no enum conversion.
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = array[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = array[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = array[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = array[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = array[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = array[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(array[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum)(array[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(array[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(array[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum)(array[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = array[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(array[12] ? 1 : 0);
            byte[] twoStepInputModeValue = new byte[1];
            // TwoStepInputMode is built from bits 13 and 14, with bit 13 worth 2. Both bits set
            // give 3, and only bit 14 set gives 1.
            BitArray twoStepInputModeBits = new BitArray(new[] { array.Get(14), array.Get(13) });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum((int)twoStepInputModeValue[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = array[15];
        }

        /// <summary>
        /// Fills ThrottleEtcFlags from a 32-bit word in which most fields span two or three bits,
        /// each packed highest index first.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This section needs at least 32 bits, meaning four bytes, before anything is
            // assigned.
            if (array.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] tpsTypeValue = new byte[1];
            // TpsType uses bits 0 and 1, with bit 0 worth 2. Bit 0 clear and bit 1 set give 1.
            BitArray tpsTypeBits = new BitArray(new[] { array.Get(1), array.Get(0) });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum((int)tpsTypeValue[0], Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] throttleSpeedValue = new byte[1];
            // ThrottleSpeed uses bits 2 to 4, with bit 2 worth 4. Bits 2 and 3 set and bit 4 clear
            // give 6.
            BitArray throttleSpeedBits = new BitArray(new[] { array.Get(4), array.Get(3), array.Get(2) });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum((int)throttleSpeedValue[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            // PedalCalibrated is read from bit 7.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = array[7];
            byte[] pedalTypeValue = new byte[1];
            BitArray pedalTypeBits = new BitArray(new[] { array.Get(9), array.Get(8) });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum((int)pedalTypeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] throttle1TypeValue = new byte[1];
            // The two throttle type fields, bits 10 to 12 here and 17 to 19 below, each treat
            // their lowest index as worth 4.
            BitArray throttle1TypeBits = new BitArray(new[] { array.Get(12), array.Get(11), array.Get(10) });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum((int)throttle1TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = array[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = array[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = array[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = array[16];
            byte[] throttle2TypeValue = new byte[1];
            BitArray throttle2TypeBits = new BitArray(new[] { array.Get(19), array.Get(18), array.Get(17) });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum((int)throttle2TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            byte[] pedalModeValue = new byte[1];
            // PedalMode uses bits 20 to 22 in the same three-bit pattern. Only bit 22 set gives 1.
            BitArray pedalModeBits = new BitArray(new[] { array.Get(22), array.Get(21), array.Get(20) });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum((int)pedalModeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);
        }

        /// <summary>
        /// Fills IdleFlags from a 16-bit word that mixes booleans with two three-bit fields.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 16 bits throws before IdleFlags is touched.
            if (array.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.IdleFlags.IdleEnabled = array[0];
            byte[] actuatorTypeValue = new byte[1];
            // ActuatorType uses bits 1 to 3, with bit 1 worth 4. Only bit 1 set gives 4, and only
            // bit 3 set gives 1.
            BitArray actuatorTypeBits = new BitArray(new[] { array.Get(3), array.Get(2), array.Get(1) });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum((int)actuatorTypeValue[0], Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = array[4];
            byte[] stepMotorTypeValue = new byte[1];
            // StepMotorType uses bits 5 to 7 in the same pattern, with bit 5 as the high bit.
            BitArray stepMotorTypeBits = new BitArray(new[] { array.Get(7), array.Get(6), array.Get(5) });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum((int)stepMotorTypeValue[0], Ajuste.Config.IdleFlags.StepMotorType);
            // Bits 8 through 14 are copied as plain booleans, one property per bit.
            Ajuste.Config.IdleFlags.OpenTps_EN = array[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = array[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = array[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = array[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = array[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = array[13];
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = array[14];
        }

        #endregion Métodos
    }
}
