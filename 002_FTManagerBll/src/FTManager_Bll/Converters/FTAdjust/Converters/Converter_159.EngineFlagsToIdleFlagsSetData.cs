/*
 * Decodes ByteArray buffers into the settings held under Ajuste.Config, one method per settings
 * block. The flag methods turn the buffer into a BitArray and throw if it has too few bits. They
 * then copy single bits into bools or two-valued enums, and rebuild multi-bit fields by packing
 * two or three bits into a byte that TryParseEnum converts. The table methods clear a table and
 * refill it from consecutive unsigned 16-bit values read through a shared offset, scaling angles
 * and thresholds to doubles. Each method writes only its own section of Ajuste.Config, so no call
 * order among them is required.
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
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        /// <summary>
        /// Maps the engine flag bits onto Ajuste.Config.EngineFlags. Every index below refers to
        /// the BitArray built from the buffer, so the bit layout is fixed by these indices and by
        /// ToReverseBitArray's ordering.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // ToReverseBitArray decides which buffer bit becomes index 0; all index positions in
            // this method depend on that ordering.
            BitArray EngineFlags = buffer.ToArray().ToReverseBitArray();

            // The highest index read is 63, so fewer than 64 bits throws before any property is
            // assigned, leaving EngineFlags unchanged.
            if (EngineFlags.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // A single-bit enum field is read as clear → 0 and set → 1, so the enum's values 0 and
            // 1 must match the two bit states.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(EngineFlags[0] ? 1 : 0);

            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(EngineFlags[1] ? 1 : 0);

            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(EngineFlags[2] ? 1 : 0);

            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(EngineFlags[3] ? 1 : 0);

            byte[] _wheelSensor = new byte[1];
            // The bool array is listed highest index first, and BitArray.CopyTo packs element 0
            // into the byte's lowest bit. Bit 5 is therefore the low bit and bit 4 the high bit:
            // with bit 4 set and bit 5 clear, the byte is 2, and the range is 0 to 3.
            BitArray bw = new BitArray(new bool[] { EngineFlags.Get(5), EngineFlags.Get(4) });
            bw.CopyTo(_wheelSensor, 0);

            // The current property value is passed in and the result is assigned back to the same
            // property, so the helper returns the property's own enum type.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)_wheelSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(EngineFlags[6] ? 1 : 0);

            byte[] _camSensor = new byte[1];
            // Three bits give 0 to 7, with bit 9 lowest and bit 7 highest. For example, bits 7 and
            // 9 set with bit 8 clear gives 4 + 0 + 1 = 5.
            BitArray bc = new BitArray(new bool[] { EngineFlags.Get(9), EngineFlags.Get(8), EngineFlags.Get(7) });
            bc.CopyTo(_camSensor, 0);

            Ajuste.Config.EngineFlags.CamSensor = ((int)_camSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(EngineFlags[10] ? 1 : 0);

            // Bits 11 and 14 are stored as plain bools rather than enums.
            Ajuste.Config.EngineFlags.Ignition_Enabled = EngineFlags[11];

            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(EngineFlags[12] ? 1 : 0);

            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(EngineFlags[13] ? 1 : 0);

            Ajuste.Config.EngineFlags.Distributor = EngineFlags[14];

            byte[] _ignOutputEdge = new byte[1];
            // Bit 17 is the low bit and bit 15 the high bit of the three-bit value.
            BitArray bioe = new BitArray(new bool[] { EngineFlags.Get(17), EngineFlags.Get(16), EngineFlags.Get(15) });
            bioe.CopyTo(_ignOutputEdge, 0);

            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)_ignOutputEdge[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = EngineFlags[18];

            // Bit 19 is not read; bank A's enable flag starts at bit 20.
            Ajuste.Config.EngineFlags.BankA_Enabled = EngineFlags[20];

            byte[] _bankA_Mode = new byte[1];
            // Bank A mode and bank B mode use the same three-bit layout, each with its highest
            // index as the low bit.
            BitArray bam = new BitArray(new bool[] { EngineFlags.Get(23), EngineFlags.Get(22), EngineFlags.Get(21) });
            bam.CopyTo(_bankA_Mode, 0);

            Ajuste.Config.EngineFlags.BankA_Mode = ((int)_bankA_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = EngineFlags[24];

            byte[] _bankB_Mode = new byte[1];
            BitArray bbm = new BitArray(new bool[] { EngineFlags.Get(27), EngineFlags.Get(26), EngineFlags.Get(25) });
            bbm.CopyTo(_bankB_Mode, 0);

            Ajuste.Config.EngineFlags.BankB_Mode = ((int)_bankB_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] _engAngleMode = new byte[1];
            // Bits 28 and 29 form the last field in the first 32 bits; bits 30 and 31 are not
            // read.
            BitArray beam = new BitArray(new bool[] { EngineFlags.Get(29), EngineFlags.Get(28) });
            beam.CopyTo(_engAngleMode, 0);

            Ajuste.Config.EngineFlags.AngleMode = ((int)_engAngleMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // The second 32 bits start here with four single-bit bools.
            Ajuste.Config.EngineFlags.StartUpA = EngineFlags.Get(32);

            Ajuste.Config.EngineFlags.StartUpB = EngineFlags.Get(33);

            Ajuste.Config.EngineFlags.FirstPulseA = EngineFlags.Get(34);

            Ajuste.Config.EngineFlags.FirstPulseB = EngineFlags.Get(35);

            byte[] _wheelCamSensorCondMode = new byte[1];
            BitArray bwcscm = new BitArray(new bool[] { EngineFlags.Get(37), EngineFlags.Get(36) });
            bwcscm.CopyTo(_wheelCamSensorCondMode, 0);

            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)_wheelCamSensorCondMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = EngineFlags.Get(38);

            byte[] _wheelType = new byte[1];
            // Wheel type takes bits 39 to 41, with bit 41 as the low bit, giving 0 to 7.
            BitArray bwt = new BitArray(new bool[] { EngineFlags.Get(41), EngineFlags.Get(40), EngineFlags.Get(39) });
            bwt.CopyTo(_wheelType, 0);

            Ajuste.Config.EngineFlags.WheelType = ((int)_wheelType[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = EngineFlags.Get(42);
            
            byte[] _hardCutMode = new byte[1];
            // Hard-cut mode is bits 43 and 44, separate from the hard-cut enable bit 42 just
            // before it.
            BitArray bhcm = new BitArray(new bool[] { EngineFlags.Get(44), EngineFlags.Get(43) });
            bhcm.CopyTo(_hardCutMode, 0);

            Ajuste.Config.EngineFlags.HardCutMode = ((int)_hardCutMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = EngineFlags.Get(45);

            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = EngineFlags.Get(46);

            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = EngineFlags.Get(47);

            Ajuste.Config.EngineFlags.MSDCut_Enabled = EngineFlags.Get(48);

            byte[] _msdCutType = new byte[1];
            BitArray bmct = new BitArray(new bool[] { EngineFlags.Get(50), EngineFlags.Get(49) });
            bmct.CopyTo(_msdCutType, 0);

            Ajuste.Config.EngineFlags.MSDCutType = ((int)_msdCutType[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = EngineFlags.Get(51);

            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = EngineFlags.Get(52);

            Ajuste.Config.EngineFlags.OutputPins_EN = EngineFlags.Get(53);

            byte[] _dwellMode = new byte[1];
            BitArray bdm = new BitArray(new bool[] { EngineFlags.Get(55), EngineFlags.Get(54) });
            bdm.CopyTo(_dwellMode, 0);

            Ajuste.Config.EngineFlags.DwellMode = ((int)_dwellMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = EngineFlags.Get(56);

            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = EngineFlags.Get(57);

            Ajuste.Config.EngineFlags.VeldeNixBus = EngineFlags.Get(58);

            Ajuste.Config.EngineFlags.VeldeNix_EN = EngineFlags.Get(59);

            byte[] _hardCut_ValueMode = new byte[1];
            // The hard-cut value mode uses bits 60 and 61, with bit 61 low. For example, both set
            // gives 3.
            BitArray bcmmode = new BitArray(new bool[] { EngineFlags.Get(61), EngineFlags.Get(60) });
            bcmmode.CopyTo(_hardCut_ValueMode, 0);

            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)_hardCut_ValueMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = EngineFlags.Get(62);

            // Unlike the other single-bit enums, this one maps set → 2 and clear → 1, so 0 never
            // results.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)(EngineFlags.Get(63) ? 2 : 1);
        }

        /// <summary>
        /// Rebuilds the injection angle table from the buffer with a fixed number of entries,
        /// INJANGLETABLECAPACITY. Each entry is three unsigned 16-bit values in order: output,
        /// bank, angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // The offset is passed by ref to every ToUShort call, which reads at it and moves it
            // forward, so entries are read back to back from the start of the buffer.
            int offSet = 0;

            // Clearing first means the table ends up holding only the entries read in this call,
            // keyed 0 to capacity minus one.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                // Object initializers run in textual order, so swapping these assignments would
                // change which buffer value lands in which field. The angle is stored in tenths: a
                // raw 125 becomes 12.5.
                InjectionAngleItem item = new InjectionAngleItem
                {
                    Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offSet),

                    Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offSet),

                    Angulo = Convert.ToDouble(buffer.ToUShort(ref offSet)) / 10D
                };

                // The loop index is the key, so entries keep the order in which they were read
                // from the buffer.
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table with IGNANGLETABLECAPACITY entries of two 16-bit
        /// values each: output, then angle in tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offSet = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                // The output is read before the angle; a raw angle of 300 becomes 30.0.
                IgnitionAngleItem item = new IgnitionAngleItem
                {
                    Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offSet),

                    Angulo = Convert.ToDouble(buffer.ToUShort(ref offSet)) / 10D
                };

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table with WHEELGAPSETUPTABLECAPACITY entries of three 16-bit
        /// values each, read in field order.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offSet = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                // GapTeeth and TeethNextGap stay integral counts, while Threshold is stored in
                // thousandths: a raw 1500 becomes 1.5.
                WheelGapSetupItem item = new WheelGapSetupItem
                {
                    GapTeeth = buffer.ToUShort(ref offSet),

                    TeethNextGap = buffer.ToUShort(ref offSet),

                    Threshold = Convert.ToDouble(buffer.ToUShort(ref offSet)) / 1000D
                };

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Maps the edition mode bits onto Ajuste.Config.EditionModeFlags, one bit per field.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray EditionModeFlags = buffer.ToArray().ToReverseBitArray();

            // At least 16 bits are required, although only bits 0 to 13 are read; bits 14 and 15
            // are ignored.
            if (EditionModeFlags.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[0] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[1] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[2] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[3] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[4] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[5] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[6] ? 1 : 0);

            // Bits 7 and 8 use PinModeEnum, while the other bits use EditionModeEnum, each as
            // clear → 0 and set → 1.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(EditionModeFlags[7] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(EditionModeFlags[8] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[9] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[10] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[11] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[12] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(EditionModeFlags[13] ? 1 : 0);
        }

        /// <summary>
        /// Maps the launch control bits onto Ajuste.Config.LaunchControlFlags. All 16 required bits
        /// are used, mostly as bools, with a few two-valued enums and one two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray LaunchControlFlags = buffer.ToArray().ToReverseBitArray();

            if (LaunchControlFlags.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = LaunchControlFlags[0];

            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = LaunchControlFlags[1];

            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = LaunchControlFlags[2];

            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = LaunchControlFlags[3];

            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = LaunchControlFlags[4];

            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = LaunchControlFlags[5];

            // Two-step, three-step and burnout share LaunchAdvancedModeEnum, taken from bits 6, 9
            // and 12.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(LaunchControlFlags[6] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(LaunchControlFlags[7] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(LaunchControlFlags[8] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(LaunchControlFlags[9] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(LaunchControlFlags[10] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = LaunchControlFlags[11];

            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(LaunchControlFlags[12] ? 1 : 0);

            byte[] _twoStepInputMode = new byte[1];
            // The two-step input mode is bits 13 and 14, with bit 14 as the low bit. For example,
            // bit 13 set and bit 14 clear gives 2.
            BitArray b = new BitArray(new bool[] { LaunchControlFlags.Get(14), LaunchControlFlags.Get(13) });
            b.CopyTo(_twoStepInputMode, 0);

            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)_twoStepInputMode[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Bit 15 is read after the two-bit field, so the field sits between single-bit flags.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = LaunchControlFlags[15];
        }

        /// <summary>
        /// Maps throttle and pedal bits onto Ajuste.Config.ThrottleEtcFlags. Multi-bit type fields
        /// sit between single-bit calibration and motor-wiring flags.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray ThrottleEtcFlags = buffer.ToArray().ToReverseBitArray();

            // 32 bits are required, but only bits 0 to 19 are read.
            if (ThrottleEtcFlags.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            byte[] _tpsType = new byte[1];
            // TPS type uses bit 1 as the low bit and bit 0 as the high bit. For example, only bit
            // 0 set gives 2.
            BitArray b = new BitArray(new bool[] { ThrottleEtcFlags.Get(1), ThrottleEtcFlags.Get(0) });
            b.CopyTo(_tpsType, 0);

            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)_tpsType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] _throttleSpeed = new byte[1];
            // Throttle speed is bits 2 to 4, with bit 4 low, giving 0 to 7.
            BitArray bts = new BitArray(new bool[] { ThrottleEtcFlags.Get(4), ThrottleEtcFlags.Get(3), ThrottleEtcFlags.Get(2) });
            bts.CopyTo(_throttleSpeed, 0);

            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)_throttleSpeed[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] _pedalMode = new byte[1];
            BitArray bpm = new BitArray(new bool[] { ThrottleEtcFlags.Get(6), ThrottleEtcFlags.Get(5) });
            bpm.CopyTo(_pedalMode, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)_pedalMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = ThrottleEtcFlags[7];

            byte[] _pedalType = new byte[1];
            BitArray bpt = new BitArray(new bool[] { ThrottleEtcFlags.Get(9), ThrottleEtcFlags.Get(8) });
            bpt.CopyTo(_pedalType, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)_pedalType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            byte[] _throttle_1_Type = new byte[1];
            // Throttle 1 type takes bits 10 to 12 and throttle 2 type takes bits 17 to 19, both
            // with the highest index as the low bit.
            BitArray bt1 = new BitArray(new bool[] { ThrottleEtcFlags.Get(12), ThrottleEtcFlags.Get(11), ThrottleEtcFlags.Get(10) });
            bt1.CopyTo(_throttle_1_Type, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)_throttle_1_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = ThrottleEtcFlags[13];

            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = ThrottleEtcFlags[14];

            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = ThrottleEtcFlags[15];

            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = ThrottleEtcFlags[16];

            byte[] _throttle_2_Type = new byte[1];
            BitArray bt2 = new BitArray(new bool[] { ThrottleEtcFlags.Get(19), ThrottleEtcFlags.Get(18), ThrottleEtcFlags.Get(17) });
            bt2.CopyTo(_throttle_2_Type, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)_throttle_2_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Maps the idle control bits onto Ajuste.Config.IdleFlags: an enable bit, two three-bit
        /// type fields, and the correction and ramp bools.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray IdleFlags = buffer.ToArray().ToReverseBitArray();

            // 16 bits are required, but only bits 0 to 13 are read.
            if (IdleFlags.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.IdleFlags.IdleEnabled = IdleFlags[0];

            byte[] _actuatorType = new byte[1];
            // Actuator type is bits 1 to 3 with bit 3 low. For example, bits 1 and 3 set gives 4 +
            // 1 = 5.
            BitArray b = new BitArray(new bool[] { IdleFlags.Get(3), IdleFlags.Get(2), IdleFlags.Get(1) });
            b.CopyTo(_actuatorType, 0);

            Ajuste.Config.IdleFlags.ActuatorType = ((int)_actuatorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = IdleFlags[4];

            byte[] _stepMotorType = new byte[1];
            // Step motor type follows in bits 5 to 7 with bit 7 low, after the automatic-actuator
            // bit 4.
            BitArray bsmt = new BitArray(new bool[] { IdleFlags.Get(7), IdleFlags.Get(6), IdleFlags.Get(5) });
            bsmt.CopyTo(_stepMotorType, 0);

            Ajuste.Config.IdleFlags.StepMotorType = ((int)_stepMotorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 13 are independent bools that enable idle corrections and the exit ramp.
            Ajuste.Config.IdleFlags.OpenTps_EN = IdleFlags[8];

            Ajuste.Config.IdleFlags.Eletro1Correction_EN = IdleFlags[9];

            Ajuste.Config.IdleFlags.Eletro2Correction_EN = IdleFlags[10];

            Ajuste.Config.IdleFlags.ACCorrection_EN = IdleFlags[11];

            Ajuste.Config.IdleFlags.IgnitionExitRamp = IdleFlags[12];

            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = IdleFlags[13];
        }
    }
}
