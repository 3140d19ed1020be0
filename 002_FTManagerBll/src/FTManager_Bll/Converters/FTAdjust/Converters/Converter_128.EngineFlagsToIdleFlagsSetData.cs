/*
 * Decodes raw byte buffers into sections of Ajuste.Config, the state that all these methods share.
 * Each method overwrites one section. The flag methods turn the buffer into a BitArray with
 * BitMisc.ToReverseBitArray and read fields at fixed bit positions. Single bits become bools or
 * two-value enums, and runs of two or three bits are packed into a small integer and mapped to an
 * enum through TryParseEnum. The table methods clear their table and refill it entry by entry from
 * 16-bit values, scaling angles and thresholds to doubles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using FTManager_Bll.Properties;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_128 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from a 64-bit flag word, writing each property in place,
        /// so properties not listed here keep their previous values.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // The bit order used for every index below depends on BitMisc.ToReverseBitArray, so
            // the positions only match the layout if the buffer goes through this conversion
            // first.
            System.Collections.BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest field read is bit 53, but the check demands the full 64-bit word;
            // anything beyond 64 bits is ignored.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Convert.ToInt32 on a bool gives 0 or 1, so each of these enums is chosen by a single
            // bit: false maps to the enum's 0 member and true to its 1 member.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)Convert.ToInt32(bits[0]);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)Convert.ToInt32(bits[1]);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)Convert.ToInt32(bits[2]);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)Convert.ToInt32(bits[3]);

            byte[] result = new byte[1];
            // The bool array is reversed, so the lower source index becomes the high bit. The new
            // BitArray puts element 0 in the least significant bit of result[0]. Example:
            // bits[4]=true and bits[5]=false give {false,true}, which is byte 2.
            System.Collections.BitArray bits2 = new System.Collections.BitArray(new bool[2] { bits.Get(5), bits.Get(4) });
            bits2.CopyTo(result, 0);

            // TryParseEnum is called with the property's current value as its second argument. Raw
            // values 0 to 3 from the two bits are the only possible inputs.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)Convert.ToInt32(bits[6]);

            result = new byte[1];
            // Same packing with three bits, so bit 7 is the high bit. Example: bits 7, 8 and 9 =
            // true, false, true give {true,false,true}, which is byte 5; the range is 0 to 7.
            bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(9), bits.Get(8), bits.Get(7) });
            bits2.CopyTo(result, 0);
            // The result byte is recreated before each field, but CopyTo of a BitArray shorter
            // than 8 bits fills the whole byte anyway, so earlier fields cannot leak into this
            // value.
            Ajuste.Config.EngineFlags.CamSensor = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)Convert.ToInt32(bits[10]);
            // Plain booleans such as this one take the bit directly, with no enum mapping.
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)Convert.ToInt32(bits[12]);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)Convert.ToInt32(bits[13]);
            Ajuste.Config.EngineFlags.Distributor = bits[14];

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(17), bits.Get(16), bits.Get(15) });
            bits2.CopyTo(result, 0);

            // IgnOutputEdge is a three-bit field (bits 15 to 17), even though it sits next to
            // one-bit edge flags.
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];

            // **Não usar esse bit, é RESERVADO
            //bit19

            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(23), bits.Get(22), bits.Get(21) });
            bits2.CopyTo(result, 0);

            // BankA_Mode (bits 21 to 23) and BankB_Mode (bits 25 to 27) each follow their own
            // enable bit, so the enable and the mode are stored independently.
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(27), bits.Get(26), bits.Get(25) });
            bits2.CopyTo(result, 0);

            Ajuste.Config.EngineFlags.BankB_Mode = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[2] { bits.Get(29), bits.Get(28) });
            bits2.CopyTo(result, 0);

            // AngleMode uses bits 28 and 29, with bit 28 as the high bit, giving values 0 to 3.
            Ajuste.Config.EngineFlags.AngleMode = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            //**Não usar esses bits são RESERVADOS
            //bits30_31

            Ajuste.Config.EngineFlags.StartUpA = bits[32];
            // Bits 32 onward come from the second 32-bit half of the word, which is why the 64-bit
            // length check is needed.
            Ajuste.Config.EngineFlags.StartUpB = bits[33];

            Ajuste.Config.EngineFlags.FirstPulseA = bits[34];
            Ajuste.Config.EngineFlags.FirstPulseB = bits[35];

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[2] { bits.Get(37), bits.Get(36) });
            bits2.CopyTo(result, 0);

            // Bit 36 is the high bit and bit 37 the low bit. Example: only bit 37 set gives 1.
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits[38];

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(41), bits.Get(40), bits.Get(39) });
            bits2.CopyTo(result, 0);

            // WheelType is read from bits 39 to 41. Example: only bit 39 set gives 4.
            Ajuste.Config.EngineFlags.WheelType = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bits[42];

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[2] { bits.Get(44), bits.Get(43) });
            bits2.CopyTo(result, 0);

            // HardCutMode packs bits 43 and 44, with bit 43 as the high bit; HardCut_Enabled on
            // bit 42 is read separately.
            Ajuste.Config.EngineFlags.HardCutMode = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = bits[45];

            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits[46];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits[47];

            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits[48];

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[2] { bits.Get(50), bits.Get(49) });
            bits2.CopyTo(result, 0);

            // MSDCutType is built from bits 49 and 50, with bit 49 as the high bit, giving values
            // 0 to 3.
            Ajuste.Config.EngineFlags.MSDCutType = ((int)result[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits[51];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits[52];

            Ajuste.Config.EngineFlags.OutputPins_EN = bits[53];

            //**Não usar esses bits são RESERVADOS
            //bits54_63
        }

        /// <summary>
        /// Rebuilds the injection angle table as INJANGLETABLECAPACITY records of three 16-bit
        /// values each: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // A single index is passed by ref to every ToUShort call, so successive reads walk
            // through the buffer and the field order here defines the record layout.
            int index = 0;

            // The table is cleared before Add is called with keys 0 to capacity-1, so those keys
            // start from an empty table on each load.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem api = new InjectionAngleItem();

                api.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                api.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);

                // Angles are stored in tenths. Example: a raw value of 1234 becomes 123.4.
                api.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;

                Ajuste.Config.InjAngleTable.Table.Add(i, api);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table as IGNANGLETABLECAPACITY records of two 16-bit values
        /// each: output and angle.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem aia = new IgnitionAngleItem();

                aia.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);

                // Same tenths scaling as the injection table, so a raw value of 3600 becomes
                // 360.0.
                aia.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(i, aia);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table from records of three 16-bit values: gap teeth, teeth to
        /// the next gap, and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem wgsi = new WheelGapSetupItem();

                wgsi.GapTeeth = buffer.ToUShort(ref index);
                wgsi.TeethNextGap = buffer.ToUShort(ref index);
                // The threshold is stored in thousandths. Example: a raw value of 1500 becomes
                // 1.5.
                wgsi.Threshold = Convert.ToDouble(buffer.ToUShort(ref index)) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(i, wgsi);
            }
        }

        /// <summary>
        /// Reads eleven single-bit modes (bits 0 to 10) into EditionModeFlags, each a 0/1 enum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check requires 16 bits, although only bits 0 to 10 are read; bits 11 to 15 are
            // ignored.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[0]);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[1]);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[2]);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[3]);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[4]);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[5]);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[6]);

            // Bits 7 and 8 map to PinModeEnum, not EditionModeEnum, so they use a different 0/1
            // meaning from the surrounding bits.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)Convert.ToInt32(bits[7]);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)Convert.ToInt32(bits[8]);

            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[9]);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[10]);
        }

        /// <summary>
        /// Decodes a 16-bit launch control word, and every one of the 16 bits is used.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];

            // These one-bit fields select between the two members of their enums.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)Convert.ToInt32(bits[6]);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)Convert.ToInt32(bits[7]);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)Convert.ToInt32(bits[8]);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)Convert.ToInt32(bits[9]);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)Convert.ToInt32(bits[10]);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)Convert.ToInt32(bits[12]);

            byte[] result = new byte[1];
            // TwoStepInputMode packs bits 13 and 14, with bit 13 as the high bit. Example: only
            // bit 14 set gives 1.
            System.Collections.BitArray twoStepInputModeBits = new System.Collections.BitArray(new bool[2] { bits.Get(14), bits.Get(13) });
            twoStepInputModeBits.CopyTo(result, 0);

            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)result[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Bit 15 is the last bit of the 16-bit word, which is why fewer than 16 bits is
            // rejected.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Decodes the throttle word, made mostly of multi-bit type and mode fields, with
        /// calibration and wire-inversion booleans between them.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check requires 32 bits, although fields occupy only bits 0 to 19.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] result = new byte[1];
            // TpsType occupies bits 0 and 1, with bit 0 as the high bit. Example: bit 0 set and
            // bit 1 clear give 2.
            System.Collections.BitArray bits2 = new System.Collections.BitArray(new bool[2] { bits.Get(1), bits.Get(0) });
            bits2.CopyTo(result, 0);

            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)result[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            result = new byte[1];
            // ThrottleSpeed takes three bits (2 to 4), with bit 2 as the high bit, giving values 0
            // to 7.
            bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(4), bits.Get(3), bits.Get(2) });
            bits2.CopyTo(result, 0);

            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)result[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[2] { bits.Get(6), bits.Get(5) });
            bits2.CopyTo(result, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)result[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            // PedalCalibrated on bit 7 sits between PedalMode (bits 5 and 6) and PedalType (bits 8
            // and 9).
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[2] { bits.Get(9), bits.Get(8) });
            bits2.CopyTo(result, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)result[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(12), bits.Get(11), bits.Get(10) });
            bits2.CopyTo(result, 0);

            // Throttle_1_Type uses bits 10 to 12 and Throttle_2_Type uses bits 17 to 19, so the
            // two throttles' type fields are not adjacent.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)result[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];

            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];

            result = new byte[1];
            bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(19), bits.Get(18), bits.Get(17) });
            bits2.CopyTo(result, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)result[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            //**RESERVADOS
            //** bits20_31
        }

        /// <summary>
        /// Decodes the idle control word into IdleFlags using bits 0 to 11 of a required 16 bits.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];

            byte[] result = new byte[1];
            // ActuatorType packs bits 1 to 3, with bit 1 as the high bit. Example: bits 1 and 3
            // set give {true,false,true}, which is 5.
            System.Collections.BitArray bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(3), bits.Get(2), bits.Get(1) });
            bits2.CopyTo(result, 0);

            Ajuste.Config.IdleFlags.ActuatorType = ((int)result[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];

            result = new byte[1];
            // StepMotorType comes from bits 5 to 7, read after the ActuatorAutomatic bit 4.
            bits2 = new System.Collections.BitArray(new bool[3] { bits.Get(7), bits.Get(6), bits.Get(5) });
            bits2.CopyTo(result, 0);

            Ajuste.Config.IdleFlags.StepMotorType = ((int)result[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // These four correction enables are plain booleans on bits 8 to 11; bits 12 to 15 are
            // not read.
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
        }
    }
}
