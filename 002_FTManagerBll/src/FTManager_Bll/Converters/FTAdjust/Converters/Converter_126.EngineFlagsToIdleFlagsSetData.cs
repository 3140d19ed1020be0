/*
 * Decodes byte buffers into sections of the shared Ajuste.Config settings object. Flag words are
 * turned into a BitArray and each bit, or group of neighbouring bits, is assigned to one flag
 * property. Multi-bit groups are rebuilt into a small integer and converted to an enum through
 * Extensions.TryParseEnum. The three table readers pull a fixed number of 16-bit records into
 * freshly cleared tables and scale the angle and threshold values. Each method writes only its own
 * section and reads nothing another one sets, so they can be called in any order.
 */
using System.Collections;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {
        /// <summary>
        /// Unpacks the engine flag word into Ajuste.Config.EngineFlags, one property per bit or bit
        /// group, at the fixed bit positions used below.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // All later indexing is done on this BitArray; the bit order it produces comes from
            // BitMisc.ToReverseBitArray, and the positions below depend on that order.
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read here is 53, so any buffer that yields at least 64 bits can be
            // indexed without going out of range; shorter ones are rejected before any property
            // changes.
            if (bitarray.Count < 64) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Single-bit enum fields are set by casting 0 or 1 straight to the enum type.
            Ajuste.Config.EngineFlags.EngineType = (Configuration.Engine.EngineFlagsType.EngineTypeEnum)(bitarray[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (Configuration.Engine.EngineFlagsType.MainMapEnum)(bitarray[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (Configuration.Engine.EngineFlagsType.TpsIdleMapEnum)(bitarray[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (Configuration.Engine.EngineFlagsType.FastMapEnum)(bitarray[3] ? 1 : 0);

            byte[] bytes = new byte[1];
            // The bits go in reversed order because BitArray.CopyTo places element 0 in the lowest
            // bit of the byte, so bit 4 becomes the high bit. For example, bit 4 set and bit 5
            // clear gives 2.
            BitArray ba = new BitArray(new bool[] { bitarray[5], bitarray[4] });
            ba.CopyTo(bytes, 0);
            // The raw number is not cast directly but passed to TryParseEnum together with the
            // property's current value.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.WheelSensorHallEnum>(bytes[0], Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum)(bitarray[6] ? 1 : 0);

            bytes = new byte[1];
            // Three-bit group with the same reversal: bit 7 is worth 4, bit 8 is worth 2 and bit 9
            // is worth 1. For example, bits 7 and 9 set with bit 8 clear gives 5.
            ba = new BitArray(new bool[] { bitarray[9], bitarray[8], bitarray[7] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.CamSensorEnum>(bytes[0], Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum)(bitarray[10] ? 1 : 0);

            // Plain boolean properties take the bit as it is, with no enum conversion.
            Ajuste.Config.EngineFlags.Ignition_Enabled = bitarray[11];
            Ajuste.Config.EngineFlags.WastedSpark = (Configuration.Engine.EngineFlagsType.WastedSparkEnum)(bitarray[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (Configuration.Engine.EngineFlagsType.CoilEnum)(bitarray[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bitarray[14];

            bytes = new byte[1];
            // The same three-bit pattern as CamSensor, here over bits 15 to 17, with bit 15 as the
            // highest.
            ba = new BitArray(new bool[] { bitarray[17], bitarray[16], bitarray[15] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.IgnOutputEdgeEnum>(bytes[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bitarray[18];
            // The enable bit for bank A is at 20, directly before its three-bit mode field at 21
            // to 23; bank B repeats the layout at 24 and 25 to 27.
            Ajuste.Config.EngineFlags.BankA_Enabled = bitarray[20];

            bytes = new byte[1];
            ba = new BitArray(new bool[] { bitarray[23], bitarray[22], bitarray[21] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(bytes[0], Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bitarray[24];

            bytes = new byte[1];
            ba = new BitArray(new bool[] { bitarray[27], bitarray[26], bitarray[25] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(bytes[0], Ajuste.Config.EngineFlags.BankB_Mode);

            bytes = new byte[1];
            ba = new BitArray(new bool[] { bitarray[29], bitarray[28] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.AngleModeEnum>(bytes[0], Ajuste.Config.EngineFlags.AngleMode);

            // The startup and first-pulse flags sit at bits 32 to 35, in the second 32-bit half of
            // the word.
            Ajuste.Config.EngineFlags.StartUpA = bitarray[32];
            Ajuste.Config.EngineFlags.StartUpB = bitarray[33];
            Ajuste.Config.EngineFlags.FirstPulseA = bitarray[34];
            Ajuste.Config.EngineFlags.FirstPulseB = bitarray[35];

            bytes = new byte[1];
            ba = new BitArray(new bool[] { bitarray[37], bitarray[36] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.WheelCamSensorCondModeEnum>(bytes[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bitarray[38];

            bytes = new byte[1];
            ba = new BitArray(new bool[] { bitarray[41], bitarray[40], bitarray[39] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.WheelTypeEnum>(bytes[0], Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bitarray[42];

            bytes = new byte[1];
            // Two-bit group: bit 43 is worth 2 and bit 44 is worth 1.
            ba = new BitArray(new bool[] { bitarray[44], bitarray[43] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.HardCutModeEnum>(bytes[0], Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = bitarray[45];
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bitarray[46];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bitarray[47];
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bitarray[48];

            bytes = new byte[1];
            ba = new BitArray(new bool[] { bitarray[50], bitarray[49] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.MSDCutTypeEnum>(bytes[0], Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bitarray[51];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bitarray[52];
            // Bit 53 is the last bit this method reads.
            Ajuste.Config.EngineFlags.OutputPins_EN = bitarray[53];
        }

        /// <summary>
        /// Rebuilds the injection angle table from a run of records, each holding three 16-bit
        /// values: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // Byte cursor into the buffer, passed by ref so each ToUShort call continues where the
            // previous one stopped.
            int column = 0;

            // Clearing first means the table holds only the entries decoded from this buffer.
            Ajuste.Config.InjAngleTable.Table.Clear();
            // The record count comes from the capacity constant, not from the buffer length, so
            // the buffer must hold at least that many records.
            for (int i = 0; i < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                Configuration.Injection.InjectionAngleItem item = new Configuration.Injection.InjectionAngleItem();
                {
                    item.Saida = (Configuration.Injection.InjectionAngleItem.InjSaida)buffer.ToUShort(ref column);
                    item.Bancada = (Configuration.Injection.InjectionAngleItem.InjBancada)buffer.ToUShort(ref column);
                    // The angle is stored in tenths; a raw value of 1234 becomes 123.4.
                    item.Angulo = System.Convert.ToDouble(buffer.ToUShort(ref column)) / 10;
                }
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Same pattern as the injection table but with two 16-bit values per record, output and
        /// angle, so the cursor moves two values per entry.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int column = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                Configuration.Ignition.IgnitionAngleItem item = new Configuration.Ignition.IgnitionAngleItem();
                {
                    item.Saida = (Configuration.Ignition.IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref column);
                    // Tenths again: a raw value of 905 becomes 90.5.
                    item.Angulo = System.Convert.ToDouble(buffer.ToUShort(ref column)) / 10;
                }
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }
        
        /// <summary>
        /// Reads the wheel gap setup table as triples of 16-bit values, keyed by their position in
        /// the run.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int column = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                Configuration.WheelGapSetupItem item = new Configuration.WheelGapSetupItem();
                {
                    // The gap and teeth counts are stored as read, without scaling.
                    item.GapTeeth = buffer.ToUShort(ref column);
                    item.TeethNextGap = buffer.ToUShort(ref column);
                    // The threshold is stored in thousandths; a raw value of 1500 becomes 1.5.
                    item.Threshold = System.Convert.ToDouble(buffer.ToUShort(ref column)) / 1000;
                }
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Maps the edition-mode flag word onto Ajuste.Config.EditionModeFlags, one bit per
        /// setting.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only bits 0 to 10 are read, so a 16-bit minimum covers every index used here.
            if (bitarray.Count < 16) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Most settings here share EditionModeEnum; bit 0 becomes enum value 0 or 1.
            Ajuste.Config.EditionModeFlags.InjTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bitarray[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bitarray[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bitarray[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bitarray[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bitarray[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bitarray[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bitarray[6] ? 1 : 0);
            // Bits 7 and 8 use PinModeEnum instead of EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjPinMode = (FlagsType.EditionModeFlagsType.PinModeEnum)(bitarray[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (FlagsType.EditionModeFlagsType.PinModeEnum)(bitarray[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bitarray[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bitarray[10] ? 1 : 0);
        }

        /// <summary>
        /// Unpacks the launch-control flag word, which holds boolean enables, single-bit mode enums
        /// and one two-bit input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read is 14, so any buffer that yields at least 16 bits can be
            // fully indexed.
            if (bitarray.Count < 16) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bitarray[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bitarray[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bitarray[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bitarray[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bitarray[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bitarray[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(bitarray[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (FlagsType.LaunchControlFlagsType.TwoSensorRefEnum)(bitarray[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bitarray[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(bitarray[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (FlagsType.LaunchControlFlagsType.ThreeInputModeEnum)(bitarray[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bitarray[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(bitarray[12] ? 1 : 0);

            byte[] bytes = new byte[1];
            // Two-bit input mode: bit 13 is worth 2 and bit 14 is worth 1, so bit 13 alone gives
            // 2.
            BitArray ba = new BitArray(new bool[] { bitarray[14], bitarray[13] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum<FlagsType.LaunchControlFlagsType.TwoInputModeEnum>(bytes[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
        }

        /// <summary>
        /// Decodes the throttle flag word, made mostly of multi-bit type and mode groups with a few
        /// calibration and wiring booleans between them.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read is 19, so at least 32 bits are required.
            if (bitarray.Count < 32) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bytes = new byte[1];
            // Bits 0 and 1 form the TPS type, with bit 0 as the high bit; for example, bit 0 clear
            // and bit 1 set gives 1.
            BitArray ba = new BitArray(new bool[] { bitarray[1], bitarray[0] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum<FlagsType.ThrottleEtcFlagsType.TpsTypeEnum>(bytes[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            bytes = new byte[1];
            // Three-bit speed field over bits 2 to 4: bit 2 is worth 4, bit 3 is worth 2 and bit 4
            // is worth 1.
            ba = new BitArray(new bool[] { bitarray[4], bitarray[3], bitarray[2] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum<FlagsType.ThrottleEtcFlagsType.ThrottleSpeedEnum>(bytes[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            bytes = new byte[1];
            ba = new BitArray(new bool[] { bitarray[6], bitarray[5] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum<FlagsType.ThrottleEtcFlagsType.PedalModeEnum>(bytes[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bitarray[7];

            bytes = new byte[1];
            ba = new BitArray(new bool[] { bitarray[9], bitarray[8] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum<FlagsType.ThrottleEtcFlagsType.PedalTypeEnum>(bytes[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            bytes = new byte[1];
            // Throttle 1 type uses bits 10 to 12; throttle 2 type below uses bits 17 to 19 with
            // the same enum and the same reversal.
            ba = new BitArray(new bool[] { bitarray[12], bitarray[11], bitarray[10] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum<FlagsType.ThrottleEtcFlagsType.ThrottleTypeEnum>(bytes[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bitarray[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bitarray[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bitarray[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bitarray[16];

            bytes = new byte[1];
            ba = new BitArray(new bool[] { bitarray[19], bitarray[18], bitarray[17] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum<FlagsType.ThrottleEtcFlagsType.ThrottleTypeEnum>(bytes[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Decodes the idle-control flag word: an enable bit, two three-bit type fields and a set
        /// of correction enables.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read is 11, so at least 16 bits are required.
            if (bitarray.Count < 16) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bitarray[0];

            byte[] bytes = new byte[1];
            // Actuator type: bit 1 is worth 4, bit 2 is worth 2 and bit 3 is worth 1. For example,
            // bits 1 and 2 set with bit 3 clear gives 6.
            BitArray ba = new BitArray(new bool[] { bitarray[3], bitarray[2], bitarray[1] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum<FlagsType.IdleFlagsType.ActuatorTypeEnum>(bytes[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = bitarray[4];

            bytes = new byte[1];
            // The stepper motor type is read from bits 5 to 7 in the same way, with bit 5 as the
            // high bit.
            ba = new BitArray(new bool[] { bitarray[7], bitarray[6], bitarray[5] });
            ba.CopyTo(bytes, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum<FlagsType.IdleFlagsType.StepMotorTypeEnum>(bytes[0], Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 11 are independent enables, each copied straight to its boolean property.
            Ajuste.Config.IdleFlags.OpenTps_EN = bitarray[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bitarray[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bitarray[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bitarray[11];
        }
    }
}
