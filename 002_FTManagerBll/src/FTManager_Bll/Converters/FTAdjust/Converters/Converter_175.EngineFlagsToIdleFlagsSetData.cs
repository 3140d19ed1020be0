/*
 * Decodes raw configuration blocks, received as ByteArray buffers, into the matching sections of
 * this.Ajuste.Config. The blocks are packed bit-flag words for engine, edition-mode,
 * launch-control, throttle and idle settings, and fixed-capacity tables of injection angles,
 * ignition angles and wheel gap setups. Each flag method turns its buffer into a bit array with
 * BitMisc.ToReverseBitArray and rejects buffers that yield too few bits. It then maps single bits
 * to bools or two-valued enums, and groups of two or three bits to small numbers handed to
 * Util.Extensions.TryParseEnum. Each table method clears its target table and refills every slot
 * from consecutive unsigned 16-bit reads, scaling angles and thresholds to doubles. Each method
 * writes only its own Config member, so none depends on another's result.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {

        #region DATA

        /// <summary>
        /// Decodes the 64-bit engine flag word. Every position below is an index into the array
        /// returned by ToReverseBitArray, not a raw byte bit number, so any change to that helper's
        /// ordering moves every field here. Positions 0 to 63 are read, and bits past 63 in a
        /// longer buffer are ignored.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            var x = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Checking the length before any assignment keeps a short buffer from partly updating
            // EngineFlags before an out-of-range read stops the method. Buffers longer than 64
            // bits pass the check.
            if (x.Count < 8*8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Single-bit enum fields cast a set bit to 1 and a clear bit to 0, so these enums rely
            // on 0 and 1 as their two values.
            this.Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum) ((x[0] == true) ? 1 : 0);
            this.Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum) ((x[1] == true) ? 1 : 0);
            this.Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum) ((x[2] == true) ? 1 : 0);
            this.Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum) ((x[3] == true) ? 1 : 0);

            // Two-bit field: BitArray.CopyTo puts element 0 of the bool array into the least
            // significant bit of the byte, so listing bit 5 before bit 4 makes x[4] the high bit.
            // Example: x[4]=true and x[5]=false give 0b10 = 2; both set give 3.
            var parceiro1 = new byte[1];
            var parceiroArray1 = new BitArray(new[] { x.Get(5), x.Get(4) });
            parceiroArray1.CopyTo(parceiro1, 0);

            // The decoded number and the property's current value both go to TryParseEnum, which
            // decides what is stored. The same pattern repeats for every multi-bit field in this
            // file.
            this.Ajuste.Config.EngineFlags.WheelSensor = Util.Extensions.TryParseEnum(parceiro1[0], this.Ajuste.Config.EngineFlags.WheelSensor);
            this.Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum) ((x[6] == true) ? 1 : 0);

            var parceiro2 = new byte[1];
            // Three-bit field with the same ordering rule: x[9] is worth 1, x[8] is worth 2 and
            // x[7] is worth 4. For example, x[7]=true, x[8]=false, x[9]=true give 5; the range is
            // 0 to 7.
            var parceiroArray2 = new BitArray(new[] { x.Get(9), x.Get(8), x.Get(7) });
            parceiroArray2.CopyTo(parceiro2, 0);

            this.Ajuste.Config.EngineFlags.CamSensor = Util.Extensions.TryParseEnum(parceiro2[0], this.Ajuste.Config.EngineFlags.CamSensor);
            this.Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum) ((x[10] == true) ? 1 : 0);
            // Some single bits are stored directly as bools instead of being cast to an enum.
            this.Ajuste.Config.EngineFlags.Ignition_Enabled = x[11];
            this.Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum) ((x[12] == true) ? 1 : 0);
            this.Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum) ((x[13] == true) ? 1 : 0);
            this.Ajuste.Config.EngineFlags.Distributor = x[14];

            var parceiro3 = new byte[1];
            var parceiroArray3 = new BitArray(new[] { x.Get(17), x.Get(16), x.Get(15) });
            parceiroArray3.CopyTo(parceiro3, 0);

            this.Ajuste.Config.EngineFlags.IgnOutputEdge = Util.Extensions.TryParseEnum(parceiro3[0], this.Ajuste.Config.EngineFlags.IgnOutputEdge);
            this.Ajuste.Config.EngineFlags.RpmLoad_Enabled = x[18];
            this.Ajuste.Config.EngineFlags.BankA_Enabled = x[20];

            var parceiro4 = new byte[1];
            var parceiroArray4 = new BitArray(new[] { x.Get(23), x.Get(22), x.Get(21) });
            parceiroArray4.CopyTo(parceiro4, 0);

            this.Ajuste.Config.EngineFlags.BankA_Mode = Util.Extensions.TryParseEnum(parceiro4[0], this.Ajuste.Config.EngineFlags.BankA_Mode);
            this.Ajuste.Config.EngineFlags.BankB_Enabled = x[24];

            var parceiro5 = new byte[1];
            var parceiroArray5 = new BitArray(new[] { x.Get(27), x.Get(26), x.Get(25) });
            parceiroArray5.CopyTo(parceiro5, 0);

            this.Ajuste.Config.EngineFlags.BankB_Mode = Util.Extensions.TryParseEnum(parceiro5[0], this.Ajuste.Config.EngineFlags.BankB_Mode);

            var parceiro6 = new byte[1];
            var parceiroArray6 = new BitArray(new[] { x.Get(29), x.Get(28) });
            parceiroArray6.CopyTo(parceiro6, 0);

            this.Ajuste.Config.EngineFlags.AngleMode = Util.Extensions.TryParseEnum(parceiro6[0], this.Ajuste.Config.EngineFlags.AngleMode);

            // From here the code reads bits with Get instead of the indexer; on a BitArray both
            // return the same bit.
            this.Ajuste.Config.EngineFlags.StartUpA = x.Get(32);
            this.Ajuste.Config.EngineFlags.StartUpB = x.Get(33);

            this.Ajuste.Config.EngineFlags.FirstPulseA = x.Get(34);
            this.Ajuste.Config.EngineFlags.FirstPulseB = x.Get(35);

            var parceiro7 = new byte[1];
            var parceiroArray7 = new BitArray(new[] { x.Get(37), x.Get(36) });
            parceiroArray7.CopyTo(parceiro7, 0);

            this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Util.Extensions.TryParseEnum(parceiro7[0], this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = x.Get(38);

            var parceiro8 = new byte[1];
            var parceiroArray8 = new BitArray(new[] { x.Get(41), x.Get(40), x.Get(39) });
            parceiroArray8.CopyTo(parceiro8, 0);

            this.Ajuste.Config.EngineFlags.WheelType = Util.Extensions.TryParseEnum(parceiro8[0], this.Ajuste.Config.EngineFlags.WheelType);

            this.Ajuste.Config.EngineFlags.HardCut_Enabled = x.Get(42);

            var parceiro9 = new byte[1];
            var parceiroArray9 = new BitArray(new[] { x.Get(44), x.Get(43) });
            parceiroArray9.CopyTo(parceiro9, 0);

            this.Ajuste.Config.EngineFlags.HardCutMode = Util.Extensions.TryParseEnum(parceiro9[0], this.Ajuste.Config.EngineFlags.HardCutMode);

            this.Ajuste.Config.EngineFlags.CutOff_Enabled = x.Get(45);
            this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = x.Get(46);
            this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = x.Get(47);
            this.Ajuste.Config.EngineFlags.MSDCut_Enabled = x.Get(48);

            var parceiro10 = new byte[1];
            var parceiroArray10 = new BitArray(new[] { x.Get(50), x.Get(49) });
            parceiroArray10.CopyTo(parceiro10, 0);

            this.Ajuste.Config.EngineFlags.MSDCutType = Util.Extensions.TryParseEnum(parceiro10[0], this.Ajuste.Config.EngineFlags.MSDCutType);

            this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN = x.Get(51);
            this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = x.Get(52);
            this.Ajuste.Config.EngineFlags.OutputPins_EN = x.Get(53);

            var parceiro11 = new byte[1];
            var parceiroArray11 = new BitArray(new[] { x.Get(55), x.Get(54) });
            parceiroArray11.CopyTo(parceiro11, 0);

            this.Ajuste.Config.EngineFlags.DwellMode = Util.Extensions.TryParseEnum(parceiro11[0], this.Ajuste.Config.EngineFlags.DwellMode);

            this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = x.Get(56);
            this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = x.Get(57);
            this.Ajuste.Config.EngineFlags.VeldeNixBus = x.Get(58);
            this.Ajuste.Config.EngineFlags.VeldeNix_EN = x.Get(59);

            var parceiro12 = new byte[1];
            var parceiroArray12 = new BitArray(new[] { x.Get(61), x.Get(60) });
            parceiroArray12.CopyTo(parceiro12, 0);

            this.Ajuste.Config.EngineFlags.HardCut_ValueMode = Util.Extensions.TryParseEnum(parceiro12[0], this.Ajuste.Config.EngineFlags.HardCut_ValueMode);

            this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly = x.Get(62);
            // Unlike the other single-bit enums, this one maps a set bit to 2 and a clear bit to
            // 1, never to 0.
            this.Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum) ((x.Get(63) == true) ? 2 : 1);
        }

        /// <summary>
        /// Decodes the second engine flag word. It needs at least 16 bits and reads positions 0 to
        /// 6, with two 2-bit fields decoded by the same BitArray and TryParseEnum pattern.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            var x = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (x.Count < 2*8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.EngineFlags2.BankAFastInj_EN = x.Get(0);
            this.Ajuste.Config.EngineFlags2.BankBFastInj_EN = x.Get(1);
            this.Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = x.Get(2);

            var parceiro1 = new byte[1];
            // x[3] is the high bit and x[4] the low bit, so both set give 3 and only x[3] set
            // gives 2.
            var parceiroArray1 = new BitArray(new[] { x.Get(4), x.Get(3) });
            parceiroArray1.CopyTo(parceiro1, 0);

            this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = Util.Extensions.TryParseEnum(parceiro1[0], this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);

            var parceiro2 = new byte[1];
            var parceiroArray2 = new BitArray(new[] { x.Get(6), x.Get(5) });
            parceiroArray2.CopyTo(parceiro2, 0);

            this.Ajuste.Config.EngineFlags2.HardCut_RPMOption = Util.Extensions.TryParseEnum(parceiro2[0], this.Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }

        /// <summary>
        /// Rebuilds the injection angle table with exactly INJANGLETABLECAPACITY entries. Each
        /// entry takes three consecutive 16-bit reads from one cursor: output, bank, then angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // index is the read cursor, and ToUShort takes it by ref so successive calls read
            // successive values. The order of the reads below therefore fixes the layout the
            // buffer must have.
            var index = 0;
            // Clearing first lets Add use the keys 0 to capacity-1 without meeting keys from an
            // earlier load. The table is emptied before any read, so it holds only what this call
            // adds.
            this.Ajuste.Config.InjAngleTable.Table.Clear();

            for (int itemIndex = 0; itemIndex < InjectionAngleTable.INJANGLETABLECAPACITY; itemIndex++)
            {
                var item = new InjectionAngleItem();

                // The raw ushort is cast straight into the enum; C# keeps a number with no named
                // member as it is, without any check.
                item.Saida = (InjectionAngleItem.InjSaida) buffer.ToUShort(ref index);
                item.Bancada = (InjectionAngleItem.InjBancada) buffer.ToUShort(ref index);
                // The angle is stored in tenths, so raw 1234 becomes 123.4.
                item.Angulo = (Convert.ToDouble(buffer.ToUShort(ref index)) / 10.00);

                this.Ajuste.Config.InjAngleTable.Table.Add(itemIndex, item);
            }
        }

        /// <summary>
        /// Same scheme as the injection table but with two reads per item (output, then angle), so
        /// each item spans two 16-bit values instead of three.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            var index = 0;
            this.Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int itemIndex = 0; itemIndex < IgnitionAngleTable.IGNANGLETABLECAPACITY; itemIndex++)
            {
                var item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida) buffer.ToUShort(ref index);
                // This angle is also in tenths: raw 3600 gives 360.0.
                item.Angulo = (Convert.ToDouble(buffer.ToUShort(ref index)) / 10.00);

                this.Ajuste.Config.IgnAngleTable.Table.Add(itemIndex, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap setup table to its full capacity. Each item takes three reads:
        /// two plain counts and a threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            var index = 0;
            this.Ajuste.Config.WheelGapTable.Table.Clear();

            for (int itemIndex = 0; itemIndex < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; itemIndex++)
            {
                var item = new WheelGapSetupItem();

                // The two counts are stored unscaled, in read order: GapTeeth first, then
                // TeethNextGap.
                item.GapTeeth = buffer.ToUShort(ref index);
                item.TeethNextGap = buffer.ToUShort(ref index);
                // The threshold is stored in thousandths, so raw 1500 becomes 1.5 and raw 750
                // becomes 0.75.
                item.Threshold = (Convert.ToDouble(buffer.ToUShort(ref index)) / 1000.00);

                this.Ajuste.Config.WheelGapTable.Table.Add(itemIndex, item);
            }
        }

        /// <summary>
        /// Decodes sixteen single-bit edition-mode flags at positions 0 to 15, so the 16-bit
        /// minimum covers exactly what is read.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var x = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (x.Count < 2*8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each flag maps a set bit to enum value 1 and a clear bit to 0.
            this.Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum) ((x[0] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum) ((x[1] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum) ((x[2] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum) ((x[3] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum) ((x[4] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum) ((x[5] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum) ((x[6] == true) ? 1 : 0);
            // Bits 7 and 8 use PinModeEnum instead of EditionModeEnum, still with 1 for set and 0
            // for clear.
            this.Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum) ((x[7] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum) ((x[8] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum) ((x[9] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum) ((x[10] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum) ((x[11] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum) ((x[12] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum) ((x[13] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum) ((x[14] == true) ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.EGate_ControlMode = (EditionModeFlagsType.EditionModeEnum) ((x[15] == true) ? 1 : 0);
        }

        /// <summary>
        /// Decodes the launch-control word from bits 0 to 15. Most bits become direct bools or
        /// two-valued enums, and one 2-bit field goes through TryParseEnum.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var x = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (x.Count < 2*8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled = x[0];
            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = x[1];
            this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = x[2];
            this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled = x[3];
            this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = x[4];
            this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = x[5];
            // Three fields share LaunchAdvancedModeEnum but come from separate bits: 6 for
            // two-step, 9 for three-step and 12 for burnout.
            this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum) ((x[6] == true) ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum) ((x[7] == true) ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum) ((x[8] == true) ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum) ((x[9] == true) ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum) ((x[10] == true) ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = x[11];
            this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum) ((x[12] == true) ? 1 : 0);

            var parceiro13 = new byte[1];
            // x[13] is the high bit and x[14] the low bit, so x[13]=false and x[14]=true give 1.
            var parceiroArray13 = new BitArray(new[] { x.Get(14), x.Get(13) });
            parceiroArray13.CopyTo(parceiro13, 0);

            this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Util.Extensions.TryParseEnum(parceiro13[0], this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // The last read is bit 15, the top of the 16-bit minimum.
            this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = x[15];
        }

        /// <summary>
        /// Decodes the throttle word. It requires 32 bits, reads positions 0 to 24, and mixes 2-bit
        /// and 3-bit fields with single-bit bools.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var x = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (x.Count < 4*8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var parceiro1 = new byte[1];
            // Each group lists its highest position first, so the lowest position becomes the most
            // significant bit. For example, x[0]=true and x[1]=false pass 2 for TpsType.
            var parceiroArray1 = new BitArray(new[] { x.Get(1), x.Get(0) });
            parceiroArray1.CopyTo(parceiro1, 0);

            this.Ajuste.Config.ThrottleEtcFlags.TpsType = Util.Extensions.TryParseEnum(parceiro1[0], this.Ajuste.Config.ThrottleEtcFlags.TpsType);

            var parceiro2 = new byte[1];
            // Three bits, 2 to 4: x[2] is worth 4, x[3] is worth 2 and x[4] is worth 1, giving a
            // range of 0 to 7.
            var parceiroArray2 = new BitArray(new[] { x.Get(4), x.Get(3), x.Get(2) });
            parceiroArray2.CopyTo(parceiro2, 0);

            this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Util.Extensions.TryParseEnum(parceiro2[0], this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = x[7];

            var parceiro3 = new byte[1];
            var parceiroArray3 = new BitArray(new[] { x.Get(9), x.Get(8) });
            parceiroArray3.CopyTo(parceiro3, 0);

            this.Ajuste.Config.ThrottleEtcFlags.PedalType = Util.Extensions.TryParseEnum(parceiro3[0], this.Ajuste.Config.ThrottleEtcFlags.PedalType);

            var parceiro4 = new byte[1];
            var parceiroArray4 = new BitArray(new[] { x.Get(12), x.Get(11), x.Get(10) });
            parceiroArray4.CopyTo(parceiro4, 0);

            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Util.Extensions.TryParseEnum(parceiro4[0], this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            // Bits 13 to 16 are plain bools for calibration state and motor wiring direction.
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = x[13];
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = x[14];
            this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = x[15];
            this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = x[16];

            var parceiro5 = new byte[1];
            var parceiroArray5 = new BitArray(new[] { x.Get(19), x.Get(18), x.Get(17) });
            parceiroArray5.CopyTo(parceiro5, 0);

            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Util.Extensions.TryParseEnum(parceiro5[0], this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            var parceiro6 = new byte[1];
            var parceiroArray6 = new BitArray(new[] { x.Get(22), x.Get(21), x.Get(20) });
            parceiroArray6.CopyTo(parceiro6, 0);

            this.Ajuste.Config.ThrottleEtcFlags.PedalMode = Util.Extensions.TryParseEnum(parceiro6[0], this.Ajuste.Config.ThrottleEtcFlags.PedalMode);

            var parceiro7 = new byte[1];
            // This 2-bit field straddles bits 23 and 24, with x[23] as the high bit.
            var parceiroArray7 = new BitArray(new[] { x.Get(24), x.Get(23) });
            parceiroArray7.CopyTo(parceiro7, 0);

            this.Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = Util.Extensions.TryParseEnum(parceiro7[0], this.Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);
        }

        /// <summary>
        /// Decodes the idle word. It needs 16 bits, reads positions 0 to 14, and combines two 3-bit
        /// enum fields with plain bools.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var x = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (x.Count < 2*8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.IdleFlags.IdleEnabled = x[0];

            var parceiro1 = new byte[1];
            // ActuatorType comes from bits 1 to 3 with x[1] as the high bit, so x[1]=true,
            // x[2]=true and x[3]=false give 6.
            var parceiroArray1 = new BitArray(new[] { x.Get(3), x.Get(2), x.Get(1) });
            parceiroArray1.CopyTo(parceiro1, 0);

            this.Ajuste.Config.IdleFlags.ActuatorType = Util.Extensions.TryParseEnum(parceiro1[0], this.Ajuste.Config.IdleFlags.ActuatorType);
            this.Ajuste.Config.IdleFlags.ActuatorAutomatic = x[4];

            var parceiro2 = new byte[1];
            // StepMotorType comes from bits 5 to 7 with the same weighting: only x[7] set gives 1,
            // and only x[5] set gives 4.
            var parceiroArray2 = new BitArray(new[] { x.Get(7), x.Get(6), x.Get(5) });
            parceiroArray2.CopyTo(parceiro2, 0);

            this.Ajuste.Config.IdleFlags.StepMotorType = Util.Extensions.TryParseEnum(parceiro2[0], this.Ajuste.Config.IdleFlags.StepMotorType);
            // Bits 8 to 14 map one-to-one onto bool enable and option properties.
            this.Ajuste.Config.IdleFlags.OpenTps_EN = x[8];
            this.Ajuste.Config.IdleFlags.Eletro1Correction_EN = x[9];
            this.Ajuste.Config.IdleFlags.Eletro2Correction_EN = x[10];
            this.Ajuste.Config.IdleFlags.ACCorrection_EN = x[11];
            this.Ajuste.Config.IdleFlags.IgnitionExitRamp = x[12];
            this.Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = x[13];
            this.Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = x[14];
        }

        #endregion
    }
}
