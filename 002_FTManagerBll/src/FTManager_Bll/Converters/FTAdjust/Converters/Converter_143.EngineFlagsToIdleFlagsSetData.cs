/*
 * Decodes raw byte buffers into sections of the shared Ajuste.Config object: several methods
 * unpack packed flag words bit by bit, and three others read fixed-length tables of 16-bit values.
 * Each flag method turns its buffer into a BitArray with BitMisc.ToReverseBitArray, checks the bit
 * count, then writes single bits as booleans or two-state enums and small groups of bits as enum
 * values through TryParseEnum. Each method overwrites only its own section of Ajuste.Config. None
 * of the shown methods depends on another having run first.
 */
using FTManager_Bll.FTAdjust;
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
    public partial class Converter_143 : IConverter
    {

        /// <summary>
        /// Unpacks the 64-bit engine flag word: bits 0 to 62 fill EngineFlags, and bits 19, 30, 31
        /// and 63 are not read. Every index below refers to the BitArray returned by
        /// ToReverseBitArray, not directly to the bytes of the buffer.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // The length check below looks only at the bit count, so the bit order is decided
            // entirely by ToReverseBitArray.
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 64 bits are needed because index 63 is the highest position in the layout.
            // A shorter buffer throws before any field is assigned, so EngineFlags is left
            // unchanged; bits past 63 are ignored.
            if (bitarray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A single-bit enum maps false to the member with value 0 and true to the member with
            // value 1.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bitarray[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bitarray[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bitarray[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bitarray[3] ? 1 : 0);

            byte[] bytearray = new byte[1];
            // A multi-bit field is rebuilt by listing its bits from the highest index to the
            // lowest, so the higher index lands at position 0. CopyTo packs position 0 into the
            // least significant bit of the byte. For example, bit 4 = 1 and bit 5 = 0 gives a byte
            // of 2, and bit 5 = 1 with bit 4 = 0 gives 1.
            BitArray subbitarray = new BitArray(new[] { bitarray.Get(5), bitarray.Get(4) });
            subbitarray.CopyTo(bytearray, 0);
            // The decoded number is passed to TryParseEnum as an int, and the property's current
            // value is passed alongside it.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bitarray[6] ? 1 : 0);

            bytearray = new byte[1];
            // Three-bit field, value range 0 to 7, with bit 9 as the lowest weight and bit 7 as
            // the highest. For example, bit 7 = 1, bit 8 = 0 and bit 9 = 1 gives 4 + 1 = 5.
            subbitarray = new BitArray(new[] { bitarray.Get(9), bitarray.Get(8), bitarray.Get(7) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bitarray[10] ? 1 : 0);

            // Plain flags are copied as booleans, with no enum mapping.
            Ajuste.Config.EngineFlags.Ignition_Enabled = bitarray[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bitarray[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bitarray[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bitarray[14];

            bytearray = new byte[1];
            // Same three-bit pattern: bit 17 carries weight 1, bit 16 weight 2 and bit 15 weight
            // 4.
            subbitarray = new BitArray(new[] { bitarray.Get(17), bitarray.Get(16), bitarray.Get(15) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bitarray[18];
            // reserved bit, 19
            Ajuste.Config.EngineFlags.BankA_Enabled = bitarray[20];

            bytearray = new byte[1];
            subbitarray = new BitArray(new[] { bitarray.Get(23), bitarray.Get(22), bitarray.Get(21) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bitarray[24];

            bytearray = new byte[1];
            subbitarray = new BitArray(new[] { bitarray.Get(27), bitarray.Get(26), bitarray.Get(25) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            bytearray = new byte[1];
            // Two-bit field, range 0 to 3, with bit 29 as the low bit and bit 28 as the high bit.
            subbitarray = new BitArray(new[] { bitarray.Get(29), bitarray.Get(28) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // reserved bit, 30
            // reserved bit, 31
            Ajuste.Config.EngineFlags.StartUpA = bitarray.Get(32);
            // Bits 32 to 35 are four independent booleans, so their order relative to each other
            // has no effect on the result.
            Ajuste.Config.EngineFlags.StartUpB = bitarray.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bitarray.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bitarray.Get(35);

            bytearray = new byte[1];
            subbitarray = new BitArray(new[] { bitarray.Get(37), bitarray.Get(36) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bitarray.Get(38);

            bytearray = new byte[1];
            // Three-bit field, range 0 to 7: bit 41 carries weight 1, bit 40 weight 2 and bit 39
            // weight 4.
            subbitarray = new BitArray(new[] { bitarray.Get(41), bitarray.Get(40), bitarray.Get(39) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bitarray.Get(42);

            bytearray = new byte[1];
            subbitarray = new BitArray(new[] { bitarray.Get(44), bitarray.Get(43) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = bitarray.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bitarray.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bitarray.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bitarray.Get(48);

            bytearray = new byte[1];
            subbitarray = new BitArray(new[] { bitarray.Get(50), bitarray.Get(49) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bitarray.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bitarray.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bitarray.Get(53);

            bytearray = new byte[1];
            subbitarray = new BitArray(new[] { bitarray.Get(55), bitarray.Get(54) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bitarray.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bitarray.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = bitarray.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bitarray.Get(59);

            bytearray = new byte[1];
            // Two-bit field: bit 61 is the low bit and bit 60 is the high bit. For example, bit 60
            // = 1 with bit 61 = 1 gives 3.
            subbitarray = new BitArray(new[] { bitarray.Get(61), bitarray.Get(60) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bitarray.Get(62);

            // reserved bit, 63
        }

        /// <summary>
        /// Rebuilds the injection angle table from consecutive records of three ToUShort reads
        /// each: output, bank, then angle. The buffer is read for exactly INJANGLETABLECAPACITY
        /// records.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // A single offset is passed by reference to every read, so the read position carries
            // over from one field and one record to the next.
            int offset = 0;

            // Clearing first means the table holds only the entries decoded here, keyed from 0 to
            // capacity minus 1.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int item = 0; item < InjectionAngleTable.INJANGLETABLECAPACITY; item++)
            {
                InjectionAngleItem injectionAngleItem = new InjectionAngleItem();
                // The raw number is cast straight to the enum, so the value is stored even if no
                // named member matches it.
                injectionAngleItem.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offset);
                injectionAngleItem.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offset);
                // The angle is stored in tenths. For example, a raw 905 becomes 90.5 and a raw 0
                // becomes 0.0.
                injectionAngleItem.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10.0;
                Ajuste.Config.InjAngleTable.Table.Add(item, injectionAngleItem);
            }
        }

        /// <summary>
        /// Same approach as the injection table, but each record has two values: output, then angle
        /// in tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offset = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int item = 0; item < IgnitionAngleTable.IGNANGLETABLECAPACITY; item++)
            {
                IgnitionAngleItem ignitionAngleItem = new IgnitionAngleItem();
                // The output number is cast directly to IgnSaida with no range check.
                ignitionAngleItem.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offset);
                // For example, a raw 125 becomes an angle of 12.5.
                ignitionAngleItem.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(item, ignitionAngleItem);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table from WHEELGAPSETUPTABLECAPACITY records of three reads
        /// each: gap teeth, teeth to the next gap, and a threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offset = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int item = 0; item < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; item++)
            {
                WheelGapSetupItem setupItem = new WheelGapSetupItem();
                // GapTeeth and TeethNextGap are kept as raw counts, with no scaling.
                setupItem.GapTeeth = buffer.ToUShort(ref offset);
                setupItem.TeethNextGap = buffer.ToUShort(ref offset);
                // The threshold is stored in thousandths. For example, a raw 1500 becomes 1.5 and
                // a raw 250 becomes 0.25.
                setupItem.Threshold = Convert.ToDouble(buffer.ToUShort(ref offset)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(item, setupItem);
            }
        }

        /// <summary>
        /// Unpacks the 16-bit edition mode word: bits 0 to 12 are mapped and bits 13 to 15 are
        /// ignored.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Fewer than 16 bits throws before any EditionModeFlags field is written.
            if (bitarray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Every bit is a two-state enum: false maps to the member with value 0 and true to the
            // member with value 1.
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bitarray[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[6] ? 1 : 0);
            // Bits 7 and 8 use PinModeEnum instead of EditionModeEnum, with the same 0 and 1
            // mapping.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bitarray[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bitarray[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(bitarray[12] ? 1 : 0);

            // reserved bit, 13
            // reserved bit, 14
            // reserved bit, 15
        }

        /// <summary>
        /// Unpacks the 16-bit launch control word, and all 16 bits are used. Bits 0 to 12 are
        /// single flags or two-state enums, bits 13 and 14 form one two-bit field, and bit 15 is a
        /// flag.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A shorter buffer throws and leaves LaunchControlFlags unchanged.
            if (bitarray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bitarray[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bitarray[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bitarray[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bitarray[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bitarray[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bitarray[5];
            // Bits 6, 9 and 12 all decode to LaunchAdvancedModeEnum, each for its own stage.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bitarray[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(bitarray[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bitarray[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bitarray[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(bitarray[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bitarray[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bitarray[12] ? 1 : 0);

            byte[] bytearray = new byte[1];
            // Two-bit field: bit 14 is the low bit and bit 13 is the high bit. For example, bit 13
            // = 1 with bit 14 = 0 gives 2.
            BitArray subbitarray = new BitArray(new[] { bitarray.Get(14), bitarray.Get(13) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bitarray[15];
        }

        /// <summary>
        /// Unpacks the 32-bit throttle word. Bits 0 to 19 feed ThrottleEtcFlags as a mix of
        /// multi-bit type fields and single calibration or wiring flags, and bits 20 to 31 are not
        /// read.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // All 32 bits are required even though only the first 20 are read; a shorter buffer
            // throws.
            if (bitarray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bytearray = new byte[1];
            // Two-bit field: bit 1 is the low bit and bit 0 the high bit, so bit 0 = 1 with bit 1
            // = 0 gives 2.
            BitArray subbitarray = new BitArray(new[] { bitarray.Get(1), bitarray.Get(0) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            bytearray = new byte[1];
            // Three-bit field, range 0 to 7: bit 4 carries weight 1, bit 3 weight 2 and bit 2
            // weight 4.
            subbitarray = new BitArray(new[] { bitarray.Get(4), bitarray.Get(3), bitarray.Get(2) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            bytearray = new byte[1];
            subbitarray = new BitArray(new[] { bitarray.Get(6), bitarray.Get(5) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bitarray[7];

            bytearray = new byte[1];
            subbitarray = new BitArray(new[] { bitarray.Get(9), bitarray.Get(8) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            bytearray = new byte[1];
            // Three-bit field for the first throttle: bit 12 carries weight 1, bit 11 weight 2 and
            // bit 10 weight 4.
            subbitarray = new BitArray(new[] { bitarray.Get(12), bitarray.Get(11), bitarray.Get(10) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // Bits 13 to 16 are independent booleans covering calibration and wiring for the two
            // throttles.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bitarray[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bitarray[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bitarray[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bitarray[16];

            bytearray = new byte[1];
            // The second throttle type uses the same three-bit layout in bits 17 to 19. For
            // example, bit 17 = 1, bit 18 = 1 and bit 19 = 0 gives 4 + 2 = 6.
            subbitarray = new BitArray(new[] { bitarray.Get(19), bitarray.Get(18), bitarray.Get(17) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            // reserved bits, 20 to 31
        }

        /// <summary>
        /// Unpacks the 16-bit idle word: bits 0 to 11 are read and bits 12 to 15 are ignored.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Fewer than 16 bits throws before IdleFlags is modified.
            if (bitarray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bitarray[0];

            byte[] bytearray = new byte[1];
            // Three-bit actuator type: bit 3 carries weight 1, bit 2 weight 2 and bit 1 weight 4.
            // For example, only bit 2 set gives 2.
            BitArray subbitarray = new BitArray(new[] { bitarray.Get(3), bitarray.Get(2), bitarray.Get(1) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = bitarray[4];

            bytearray = new byte[1];
            // Three-bit step motor type, using the same pattern over bits 5 to 7 with bit 7 as the
            // low bit.
            subbitarray = new BitArray(new[] { bitarray.Get(7), bitarray.Get(6), bitarray.Get(5) });
            subbitarray.CopyTo(bytearray, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)bytearray[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 11 are independent enable flags for the idle corrections.
            Ajuste.Config.IdleFlags.OpenTps_EN = bitarray[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bitarray[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bitarray[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bitarray[11];

            // reserved bits, 12 to 15
        }
    }
}
