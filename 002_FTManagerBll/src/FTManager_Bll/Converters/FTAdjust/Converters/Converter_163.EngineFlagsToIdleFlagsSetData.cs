/*
 * Decodes raw ECU configuration buffers into the sections of Ajuste.Config, with one private
 * method per section and no state shared between them apart from that config object. The five flag
 * methods turn the buffer into a BitArray through BitMisc.ToReverseBitArray and reject it if it
 * has too few bits. They then map single bits to booleans or two-value enums and pack groups of
 * two or three bits into a small integer for TryParseEnum. The three table methods clear a table
 * and refill a fixed number of entries from consecutive 16-bit reads, scaling some raw values into
 * decimals.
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
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Fills every EngineFlags property from a 64-bit layout. It assigns straight from bit
        /// positions, so changing the layout means changing the indices here and nothing else.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any assignment, so a buffer shorter than 8 bytes throws
            // and leaves EngineFlags exactly as it was.
            if (data.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // A set bit becomes enum value 1 and a clear bit becomes 0. This relies on these enums
            // numbering their two members 0 and 1.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(data[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(data[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(data[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(data[3] ? 1 : 0);

            var bytes = new byte[1];
            // BitArray.CopyTo puts index 0 in the lowest bit of the byte, so listing data[5]
            // before data[4] makes data[4] the high bit. For example, data[4]=true and
            // data[5]=false gives 2.
            BitArray flags = new BitArray(new bool[] { data[5], data[4] });
            flags.CopyTo(bytes, 0);
            // The packed value goes to TryParseEnum together with the property's current value,
            // and the result replaces the property.
            Ajuste.Config.EngineFlags.WheelSensor = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(data[6] ? 1 : 0);

            bytes = new byte[1];
            // Three-bit group, with data[7] as the most significant bit. For example, data[7]=1,
            // data[8]=0 and data[9]=1 gives 4+1 = 5.
            flags = new BitArray(new bool[] { data[9], data[8], data[7] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.CamSensor = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(data[10] ? 1 : 0);

            Ajuste.Config.EngineFlags.Ignition_Enabled = data[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(data[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(data[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = data[14];

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[17], data[16], data[15] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = data[18];

            // Bit 19 is not read, so BankA_Enabled comes from bit 20 and the bank fields are not
            // contiguous with RpmLoad_Enabled.
            Ajuste.Config.EngineFlags.BankA_Enabled = data[20];

            bytes = new byte[1];
            // BankA_Mode packs bits 21 to 23, high to low, in the same way the BankB_Mode group
            // packs bits 25 to 27.
            flags = new BitArray(new bool[] { data[23], data[22], data[21] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = data[24];

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[27], data[26], data[25] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.BankB_Mode);

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[29], data[28] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.AngleMode = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.AngleMode);

            // Bits 30 and 31 are skipped, and the start-up and first-pulse flags begin at bit 32.
            Ajuste.Config.EngineFlags.StartUpA = data[32];
            Ajuste.Config.EngineFlags.StartUpB = data[33];
            Ajuste.Config.EngineFlags.FirstPulseA = data[34];
            Ajuste.Config.EngineFlags.FirstPulseB = data[35];

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[37], data[36] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = data[38];

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[41], data[40], data[39] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.WheelType = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = data[42];

            bytes = new byte[1];
            // Two-bit group: data[43] is the high bit and data[44] the low bit, so the values run
            // from 0 to 3.
            flags = new BitArray(new bool[] { data[44], data[43] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = data[45];
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = data[46];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = data[47];
            Ajuste.Config.EngineFlags.MSDCut_Enabled = data[48];

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[50], data[49] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = data[51];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = data[52];
            Ajuste.Config.EngineFlags.OutputPins_EN = data[53];

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[55], data[54] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.DwellMode = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = data[56];
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = data[57];

            // Bits 58 and 59 are plain booleans, assigned as they stand.
            Ajuste.Config.EngineFlags.VeldeNixBus = data[58];
            Ajuste.Config.EngineFlags.VeldeNix_EN = data[59];

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[61], data[60] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = data[62];
            // Unlike the other single-bit enums, this one maps a clear bit to 1 and a set bit to
            // 2. A 0 value never comes out of this decoder.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)(data[63] ? 2 : 1);
        }
        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY records of three 16-bit
        /// values each: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // lidx is the running read position, passed by ref to every ToUShort call, so the
            // reads within and across records share one cursor from the start of the buffer.
            int lidx = 0;
            // Clearing first drops entries from an earlier load, so the loop can add the keys
            // again starting from 0.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem item = new InjectionAngleItem();
                // The raw 16-bit value is cast straight to the enum, with no range check.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref lidx);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref lidx);
                // The angle is stored in tenths. For example, a raw 1234 becomes 123.4.
                item.Angulo = (double)buffer.ToUShort(ref lidx) / 10;
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Same pattern as the injection table, but each ignition record has only two values,
        /// output and angle, so the cursor advances by two reads per entry.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int lidx = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref lidx);
                // Tenths as well: a raw 3600 becomes 360.0.
                item.Angulo = (double)buffer.ToUShort(ref lidx) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Reads WHEELGAPSETUPTABLECAPACITY records of gap tooth, teeth to the next gap and
        /// threshold, each taken from consecutive ToUShort reads through the shared lidx cursor.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int lidx = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref lidx);
                item.TeethNextGap = buffer.ToUShort(ref lidx);
                // The threshold is stored in thousandths. For example, a raw 1500 becomes 1.5.
                item.Threshold = (double)buffer.ToUShort(ref lidx) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Decodes 16 bits of edition-mode switches, each a single bit cast to a two-value enum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check needs 16 bits, but only bits 0 to 14 are assigned below.
            if (data.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(data[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(data[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(data[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(data[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(data[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(data[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(data[6] ? 1 : 0);
            // The two pin-mode flags use PinModeEnum instead of EditionModeEnum, but the 0/1
            // mapping is the same.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(data[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(data[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(data[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(data[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(data[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(data[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(data[13] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)(data[14] ? 1 : 0);
        }
        /// <summary>
        /// Decodes the 16-bit launch control word: booleans and 0/1 enums from single bits, plus
        /// one two-bit input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (data.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = data[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = data[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = data[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = data[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = data[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = data[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(data[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(data[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(data[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(data[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(data[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = data[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(data[12] ? 1 : 0);
            var bytes = new byte[1];
            // Bit 13 is the high bit and bit 14 the low bit, so data[13]=true and data[14]=true
            // gives 3.
            BitArray flags = new BitArray(new bool[] { data[14], data[13] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            // The last bit of the 16-bit word, which is why the 16-bit check is enough for every
            // index read here.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = data[15];
        }
        /// <summary>
        /// Decodes electronic throttle flags, mostly as multi-bit type and mode fields.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check requires 32 bits, while the fields read here occupy bits 0 to 19.
            if (data.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            var bytes = new byte[1];
            // TpsType packs bits 0 and 1 with bit 0 as the high bit, so data[0]=true and
            // data[1]=false gives 2.
            BitArray flags = new BitArray(new bool[] { data[1], data[0] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            bytes = new byte[1];
            // ThrottleSpeed is a three-bit field from bits 2 to 4, giving values from 0 to 7
            // before TryParseEnum.
            flags = new BitArray(new bool[] { data[4], data[3], data[2] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[6], data[5] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = data[7];

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[9], data[8] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            bytes = new byte[1];
            // Throttle_1_Type packs bits 10 to 12, while Throttle_2_Type packs bits 17 to 19,
            // after the calibration and motor wiring flags.
            flags = new BitArray(new bool[] { data[12], data[11], data[10] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = data[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = data[14];

            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = data[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = data[16];

            bytes = new byte[1];
            flags = new BitArray(new bool[] { data[19], data[18], data[17] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }
        /// <summary>
        /// Decodes the 16-bit idle control word: an enable bit, two three-bit fields and a run of
        /// single-bit options.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (data.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.IdleFlags.IdleEnabled = data[0];
            var bytes = new byte[1];
            // ActuatorType packs bits 1 to 3 with bit 1 as the most significant bit. For example,
            // data[1]=0, data[2]=1 and data[3]=1 gives 3.
            BitArray flags = new BitArray(new bool[] { data[3], data[2], data[1] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = data[4];

            bytes = new byte[1];
            // StepMotorType uses bits 5 to 7 in the same high-to-low order, after the single
            // ActuatorAutomatic bit at 4.
            flags = new BitArray(new bool[] { data[7], data[6], data[5] });
            flags.CopyTo(bytes, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Util.Extensions.TryParseEnum(bytes[0], Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = data[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = data[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = data[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = data[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = data[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = data[13];
            // The last field read is bit 14, so bit 15 of the idle word is not used by this
            // decoder.
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = data[14];
        }
    }
}
