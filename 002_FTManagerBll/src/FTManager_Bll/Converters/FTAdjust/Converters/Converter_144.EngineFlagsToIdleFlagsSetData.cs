/*
 * Decodes raw configuration buffers into the sections of Ajuste.Config. The flag methods turn a
 * buffer into a BitArray, reject it when it has too few bits, read single bits directly and
 * rebuild multi-bit fields as small integers before converting them to enums. The table methods
 * clear a table and refill it with fixed-capacity items built from consecutive unsigned 16-bit
 * reads, scaling some of them into fractional values. Each method takes its own ByteArray and
 * starts reading at its beginning, so the methods share no read position; the only shared state is
 * the Ajuste object they write into.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {

        /// <summary>
        /// Unpacks the engine flag word into Ajuste.Config.EngineFlags. One-bit fields become
        /// booleans or two-valued enums (false gives 0, true gives 1). Wider fields are reassembled
        /// from adjacent bits, with the highest-numbered bit as the least significant one.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index used below is a position in this array, in the order that
            // ToReverseBitArray produces.
            BitArray _bits = buffer.ToArray().ToReverseBitArray();

            // Fewer than 64 bits throws before any property is written, so EngineFlags stays
            // unchanged. Extra bits beyond the ones read are ignored.
            if (_bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(_bits[0] ? 1 : 0);

            // 1
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(_bits[1] ? 1 : 0);

            // 2
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(_bits[2] ? 1 : 0);

            // 3
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(_bits[3] ? 1 : 0);

            // 4-5
            byte[] wheelSensorValue = new byte[1];
            // The later bit goes first, so element 0 of the new array holds _bits[5]. With
            // _bits[4] = true and _bits[5] = false the array is {false, true}, which packs to 2.
            BitArray _WheelSensor = new BitArray(new[] { _bits.Get(5), _bits.Get(4) });
            // CopyTo packs element 0 into the least significant bit of wheelSensorValue[0]. A
            // two-element array therefore yields 0 to 3.
            _WheelSensor.CopyTo(wheelSensorValue, 0);
            // The packed number and the property's existing value are both passed to TryParseEnum,
            // and its result replaces the property.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum((int)wheelSensorValue[0], Ajuste.Config.EngineFlags.WheelSensor);

            // 6
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(_bits[6] ? 1 : 0);

            // 7-9
            byte[] camSensorValue = new byte[1];
            // Three bits give 0 to 7. With _bits[7] = true, _bits[8] = false and _bits[9] = true,
            // the array {true, false, true} packs to binary 101, which is 5.
            BitArray _CamSensor = new BitArray(new[] { _bits.Get(9), _bits.Get(8), _bits.Get(7) });
            _CamSensor.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum((int)camSensorValue[0], Ajuste.Config.EngineFlags.CamSensor);

            // 10
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(_bits[10] ? 1 : 0);

            // 11
            Ajuste.Config.EngineFlags.Ignition_Enabled = _bits[11];

            // 12
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(_bits[12] ? 1 : 0);

            // 13
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(_bits[13] ? 1 : 0);

            // 14
            Ajuste.Config.EngineFlags.Distributor = _bits[14];

            // 15-17
            byte[] ignOutputEdgeValue = new byte[1];
            // Same three-bit packing as the cam sensor: _bits[15] is worth 4, _bits[16] is worth 2
            // and _bits[17] is worth 1.
            BitArray _IgnOutputEdge = new BitArray(new[] { _bits.Get(17), _bits.Get(16), _bits.Get(15) });
            _IgnOutputEdge.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum((int)ignOutputEdgeValue[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            // 18
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = _bits[18];

            // 20
            Ajuste.Config.EngineFlags.BankA_Enabled = _bits[20];

            // 21-23
            byte[] bankAModeValue = new byte[1];
            // Bank A mode uses bits 21 to 23, with bit 21 as the most significant one. Bank B
            // below repeats the layout on bits 25 to 27.
            BitArray _BankA_Mode = new BitArray(new[] { _bits.Get(23), _bits.Get(22), _bits.Get(21) });
            _BankA_Mode.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum((int)bankAModeValue[0], Ajuste.Config.EngineFlags.BankA_Mode);

            // 24
            Ajuste.Config.EngineFlags.BankB_Enabled = _bits[24];

            // 25-27
            byte[] bankBModeValue = new byte[1];
            BitArray _BankB_Mode = new BitArray(new[] { _bits.Get(27), _bits.Get(26), _bits.Get(25) });
            _BankB_Mode.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum((int)bankBModeValue[0], Ajuste.Config.EngineFlags.BankB_Mode);

            // 28-29
            byte[] angleModeValue = new byte[1];
            // Two-bit field: _bits[28] is worth 2 and _bits[29] is worth 1, so both set gives 3.
            BitArray _AngleMode = new BitArray(new[] { _bits.Get(29), _bits.Get(28) });
            _AngleMode.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum((int)angleModeValue[0], Ajuste.Config.EngineFlags.AngleMode);

            // 32
            Ajuste.Config.EngineFlags.StartUpA = _bits.Get(32);

            // 33
            Ajuste.Config.EngineFlags.StartUpB = _bits.Get(33);

            // 34
            Ajuste.Config.EngineFlags.FirstPulseA = _bits.Get(34);

            // 35
            Ajuste.Config.EngineFlags.FirstPulseB = _bits.Get(35);

            // 36-37
            byte[] wheelCamSensorCondModeValue = new byte[1];
            // _bits[36] is worth 2 and _bits[37] is worth 1.
            BitArray _WheelCamSensorCondMode = new BitArray(new[] { _bits.Get(37), _bits.Get(36) });
            _WheelCamSensorCondMode.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum((int)wheelCamSensorCondModeValue[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            // 38
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = _bits.Get(38);

            // 39-41
            byte[] wheelTypeValue = new byte[1];
            // _bits[39] is worth 4, _bits[40] is worth 2 and _bits[41] is worth 1.
            BitArray _WheelType = new BitArray(new[] { _bits.Get(41), _bits.Get(40), _bits.Get(39) });
            _WheelType.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum((int)wheelTypeValue[0], Ajuste.Config.EngineFlags.WheelType);

            // 42
            Ajuste.Config.EngineFlags.HardCut_Enabled = _bits.Get(42);

            // 43-44
            byte[] hardCutModeValue = new byte[1];
            // HardCutMode comes from bits 43 and 44. It is separate from HardCut_ValueMode, which
            // is built the same way from bits 60 and 61.
            BitArray _HardCutMode = new BitArray(new[] { _bits.Get(44), _bits.Get(43) });
            _HardCutMode.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum((int)hardCutModeValue[0], Ajuste.Config.EngineFlags.HardCutMode);

            // 45
            Ajuste.Config.EngineFlags.CutOff_Enabled = _bits.Get(45);

            // 46
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = _bits.Get(46);

            // 47
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = _bits.Get(47);

            // 48
            Ajuste.Config.EngineFlags.MSDCut_Enabled = _bits.Get(48);

            // 49-50
            byte[] msdCutTypeValue = new byte[1];
            // _bits[49] is worth 2 and _bits[50] is worth 1.
            BitArray _MSDCutType = new BitArray(new[] { _bits.Get(50), _bits.Get(49) });
            _MSDCutType.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum((int)msdCutTypeValue[0], Ajuste.Config.EngineFlags.MSDCutType);

            // 51
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = _bits.Get(51);

            // 52
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = _bits.Get(52);

            // 53
            Ajuste.Config.EngineFlags.OutputPins_EN = _bits.Get(53);

            // 54-55
            byte[] dwellModeValue = new byte[1];
            // _bits[54] is worth 2 and _bits[55] is worth 1.
            BitArray _DwellMode = new BitArray(new[] { _bits.Get(55), _bits.Get(54) });
            _DwellMode.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum((int)dwellModeValue[0], Ajuste.Config.EngineFlags.DwellMode);

            // 56
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = _bits.Get(56);

            // 57
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = _bits.Get(57);

            // 58
            Ajuste.Config.EngineFlags.VeldeNixBus = _bits.Get(58);

            // 59
            Ajuste.Config.EngineFlags.VeldeNix_EN = _bits.Get(59);

            // 60-61
            byte[] hardCutValueModeValue = new byte[1];
            // _bits[60] is worth 2 and _bits[61] is worth 1.
            BitArray _HardCut_ValueMode = new BitArray(new[] { _bits.Get(61), _bits.Get(60) });
            _HardCut_ValueMode.CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum((int)hardCutValueModeValue[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);

            // 62
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = _bits.Get(62);
        }

        /// <summary>
        /// Rebuilds the injection angle table from InjectionAngleTable.INJANGLETABLECAPACITY items.
        /// Each item takes three consecutive ushort reads, in this order: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // A single cursor is shared by every ToUShort call through ref. Each call continues
            // where the previous one stopped, so the read order inside the loop must match the
            // buffer layout.
            int index = 0;
            // Clearing first means the table afterwards holds only the entries decoded from this
            // buffer, keyed 0 to capacity − 1.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem t = new InjectionAngleItem();
                // The raw number is cast straight to the enum, so whatever value the buffer holds
                // becomes the enum value.
                t.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                t.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);
                // The raw angle is stored in tenths of a unit. It is converted to double before
                // dividing so the fraction survives: 3605 becomes 360.5.
                t.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                // The loop index is the key, so item order in the buffer decides each entry's
                // slot.
                Ajuste.Config.InjAngleTable.Table.Add(i, t);
            }
        }

        /// <summary>
        /// Same pattern as the injection table, but each item is only two ushorts, output and
        /// angle. The angle again uses a scale of tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            // The cursor advances two reads per item here.
            int index = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem t = new IgnitionAngleItem();
                t.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);
                t.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(i, t);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap setup table. Each item takes three ushort reads: gap teeth, teeth
        /// to the next gap and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem t = new WheelGapSetupItem();
                t.GapTeeth = buffer.ToUShort(ref index);
                t.TeethNextGap = buffer.ToUShort(ref index);
                // The threshold is stored in thousandths: a raw 750 becomes 0.75. Dividing as
                // double keeps the fraction.
                t.Threshold = Convert.ToDouble(buffer.ToUShort(ref index)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, t);
            }
        }

        /// <summary>
        /// Maps each bit from 0 to 12 to a two-valued enum in EditionModeFlags. Bits 7 and 8 use
        /// PinModeEnum; all the other bits use EditionModeEnum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray _bits = buffer.ToArray().ToReverseBitArray();

            // Anything shorter than 16 bits throws before any flag is written.
            if (_bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(_bits[0] ? 1 : 0);

            // 1
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(_bits[1] ? 1 : 0);

            // 2
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(_bits[2] ? 1 : 0);

            // 3
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(_bits[3] ? 1 : 0);

            // 4
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(_bits[4] ? 1 : 0);

            // 5
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(_bits[5] ? 1 : 0);

            // 6
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(_bits[6] ? 1 : 0);

            // 7
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(_bits[7] ? 1 : 0);

            // 8
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(_bits[8] ? 1 : 0);

            // 9
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(_bits[9] ? 1 : 0);

            // 10
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(_bits[10] ? 1 : 0);

            // 11
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(_bits[11] ? 1 : 0);

            // 12
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(_bits[12] ? 1 : 0);
        }

        /// <summary>
        /// Unpacks the launch control word. It mixes plain booleans, one-bit enum casts and a
        /// single two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray _bits = buffer.ToArray().ToReverseBitArray();

            // All 16 bits are read below, so this check covers every index used.
            if (_bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = _bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = _bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = _bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = _bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = _bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = _bits[5];
            // A one-bit enum: a false bit casts to enum value 0 and a true bit to 1. Bits 7 to 10
            // and 12 follow the same rule.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(_bits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(_bits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(_bits[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(_bits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(_bits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = _bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(_bits[12] ? 1 : 0);

            // 13-14
            byte[] twoStepInputModeValue = new byte[1];
            // _bits[13] is worth 2 and _bits[14] is worth 1, giving 0 to 3.
            BitArray _TwoStepInputMode = new BitArray(new[] { _bits.Get(14), _bits.Get(13) });
            _TwoStepInputMode.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum((int)twoStepInputModeValue[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Bit 15 is the last bit the length check guarantees.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = _bits[15];
        }

        /// <summary>
        /// Unpacks the throttle and pedal word. Most of its fields are multi-bit enums built with
        /// the same reversed packing as the engine flags.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray _bits = buffer.ToArray().ToReverseBitArray();

            // A buffer of at least 32 bits is required, although the highest bit read here is 19.
            if (_bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0-1
            byte[] tpsTypeValue = new byte[1];
            // _bits[0] is worth 2 and _bits[1] is worth 1, so only bit 0 set gives 2.
            BitArray _TpsType = new BitArray(new[] { _bits.Get(1), _bits.Get(0) });
            _TpsType.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum((int)tpsTypeValue[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            // 2-4
            byte[] throttleSpeedValue = new byte[1];
            // _bits[2] is worth 4, _bits[3] is worth 2 and _bits[4] is worth 1.
            BitArray _ThrottleSpeed = new BitArray(new[] { _bits.Get(4), _bits.Get(3), _bits.Get(2) });
            _ThrottleSpeed.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum((int)throttleSpeedValue[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            // 5-6
            byte[] pedalModeValue = new byte[1];
            BitArray _PedalMode = new BitArray(new[] { _bits.Get(6), _bits.Get(5) });
            _PedalMode.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum((int)pedalModeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            // 7
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = _bits[7];

            // 8-9
            byte[] pedalTypeValue = new byte[1];
            BitArray _PedalType = new BitArray(new[] { _bits.Get(9), _bits.Get(8) });
            _PedalType.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum((int)pedalTypeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            // 10-12
            byte[] throttle1TypeValue = new byte[1];
            // Throttle 1 type uses bits 10 to 12 and throttle 2 type uses bits 17 to 19. Both are
            // three-bit fields with the lowest-numbered bit as the most significant one.
            BitArray _Throttle_1_Type = new BitArray(new[] { _bits.Get(12), _bits.Get(11), _bits.Get(10) });
            _Throttle_1_Type.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum((int)throttle1TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // 13
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = _bits[13];

            // 14
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = _bits[14];

            // 15
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = _bits[15];

            // 16
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = _bits[16];

            // 17-19
            byte[] throttle2TypeValue = new byte[1];
            BitArray _Throttle_2_Type = new BitArray(new[] { _bits.Get(19), _bits.Get(18), _bits.Get(17) });
            _Throttle_2_Type.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum((int)throttle2TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Unpacks the idle control word. It holds boolean enables on bits 0, 4 and 8 to 11, plus
        /// two three-bit enum fields.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray _bits = buffer.ToArray().ToReverseBitArray();

            // Only bits 0 to 11 are read, but at least 16 bits are required.
            if (_bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = _bits[0];

            // 1-3
            byte[] actuatorTypeValue = new byte[1];
            // _bits[1] is worth 4, _bits[2] is worth 2 and _bits[3] is worth 1. For example, only
            // bit 1 set gives 4.
            BitArray _ActuatorType = new BitArray(new[] { _bits.Get(3), _bits.Get(2), _bits.Get(1) });
            _ActuatorType.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum((int)actuatorTypeValue[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = _bits[4];

            // 5-7
            byte[] stepMotorTypeValue = new byte[1];
            // Same three-bit packing on bits 5 to 7, with bit 5 as the most significant one.
            BitArray _StepMotorType = new BitArray(new[] { _bits.Get(7), _bits.Get(6), _bits.Get(5) });
            _StepMotorType.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum((int)stepMotorTypeValue[0], Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 11 are independent enables, each copied directly as a boolean.
            Ajuste.Config.IdleFlags.OpenTps_EN = _bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = _bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = _bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = _bits[11];
        }
    }
}
