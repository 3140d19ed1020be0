/*
 * Decodes raw configuration buffers into the sections of Ajuste.Config: packed bit flags for
 * engine, edition mode, launch control, throttle and idle settings, and fixed-size tables for
 * injection angles, ignition angles and wheel gaps. Each flag method turns the whole buffer into a
 * BitArray with Util.BitMisc.ToReverseBitArray, checks a minimum bit count, then assigns single
 * bits directly or rebuilds 2- and 3-bit fields into small integers that are turned into enums.
 * Each table method walks the buffer with one shared read cursor and rebuilds its table from index
 * 0 up to the table's capacity constant. The methods do not call each other and share only
 * Ajuste.Config, so they can run in any order.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_151 : IConverter
    {
        #region Engine
        /// <summary>
        /// Fills every EngineFlags property from one buffer. Bits are read by position from the
        /// array returned by ToReverseBitArray, and any bits past the first 64 are ignored.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // The buffer must give at least 64 bits, because the highest position read below is
            // 62. With fewer bits the method throws before any property is changed, so a short
            // buffer never leaves EngineFlags half updated.
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] ? 1 : 0);
            // A multi-bit field is rebuilt by listing its bits in reverse order in a new BitArray.
            // CopyTo puts element 0 into bit 0 of the byte, so the higher buffer position becomes
            // the low bit. Example: bits[4]=true and bits[5]=false give {false,true}, which is
            // byte value 2.
            byte[] _wheelSensor = new byte[1];
            var _wheelSensorBits = new BitArray(new[] { bits[5], bits[4] });
            _wheelSensorBits.CopyTo(_wheelSensor, 0);
            // TryParseEnum gets the integer together with the property's current value, and its
            // result replaces the property.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)_wheelSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] ? 1 : 0);
            byte[] _camSensor = new byte[1];
            // This is the same reversal over three bits. Example: bits[7]=true, bits[8]=false and
            // bits[9]=true give {true,false,true}, which is 1+4=5.
            var _camSensorBits = new BitArray(new[] { bits[9], bits[8], bits[7] });
            _camSensorBits.CopyTo(_camSensor, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)_camSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bits[14];
            byte[] _ignOutputEdge = new byte[1];
            var _ignOutputEdgeFlags = new BitArray(new[] { bits[17], bits[16], bits[15] });
            _ignOutputEdgeFlags.CopyTo(_ignOutputEdge, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)_ignOutputEdge[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            // Position 19 is not read; bank A starts at position 20.
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            byte[] _bankA_Mode = new byte[1];
            var _bankA_ModeFlags = new BitArray(new[] { bits[23], bits[22], bits[21] });
            _bankA_ModeFlags.CopyTo(_bankA_Mode, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)_bankA_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            byte[] _bankB_Mode = new byte[1];
            var _bankB_ModeFlags = new BitArray(new[] { bits[27], bits[26], bits[25] });
            _bankB_ModeFlags.CopyTo(_bankB_Mode, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)_bankB_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            byte[] _angleMode = new byte[1];
            var _angleModeFlags = new BitArray(new[] { bits[29], bits[28] });
            _angleModeFlags.CopyTo(_angleMode, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)_angleMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);
            // Positions 30 and 31 are not read. Get(n) returns the same value as the indexer
            // bits[n].
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);
            byte[] _wheelCamSensorCondMode = new byte[1];
            var _wheelCamSensorCondModeFlags = new BitArray(new[] { bits[37], bits[36] });
            _wheelCamSensorCondModeFlags.CopyTo(_wheelCamSensorCondMode, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)_wheelCamSensorCondMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);
            byte[] _wheelType = new byte[1];
            var _wheelTypeFlags = new BitArray(new[] { bits[41], bits[40], bits[39] });
            _wheelTypeFlags.CopyTo(_wheelType, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)_wheelType[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);
            byte[] _HardCutMode = new byte[1];
            var _HardCutModeFlags = new BitArray(new[] { bits[44], bits[43] });
            _HardCutModeFlags.CopyTo(_HardCutMode, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)_HardCutMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);
            byte[] _MSDCutType = new byte[1];
            var _MSDCutTypeFlags = new BitArray(new[] { bits[50], bits[49] });
            _MSDCutTypeFlags.CopyTo(_MSDCutType, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)_MSDCutType[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);
            byte[] _DwellMode = new byte[1];
            var _DwellModeFlags = new BitArray(new[] { bits[55], bits[54] });
            _DwellModeFlags.CopyTo(_DwellMode, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)_DwellMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);
            byte[] _HardCut_ValueMode = new byte[1];
            var _HardCut_ValueModeFlags = new BitArray(new[] { bits[61], bits[60] });
            _HardCut_ValueModeFlags.CopyTo(_HardCut_ValueMode, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)_HardCut_ValueMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            // Position 63 is not read, so the last bit of the 64-bit minimum is unused here.
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
        }

        /// <summary>
        /// Rebuilds the injection angle table from consecutive records of three unsigned 16-bit
        /// values each: output, bank and angle. The number of records read is always
        /// INJANGLETABLECAPACITY, whatever the buffer length.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // This is a single read cursor for the whole buffer. Each ToUShort call takes it by
            // ref, so successive fields and records are read back to back from offset 0.
            int i = 0;
            // Clearing first means the table holds only the records from this buffer, keyed 0 to
            // capacity minus 1, and not entries from an earlier load.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int c = 0; c < InjectionAngleTable.INJANGLETABLECAPACITY; c++)
            {
                // Object initializer assignments run in written order, and that order fixes the
                // field layout: output, then bank, then angle. The angle is converted to double
                // before dividing, so the tenths are kept. Example: raw 125 gives 12.5, where
                // ushort division would give 12.
                var item = new InjectionAngleItem()
                {
                    Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref i),
                    Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref i),
                    Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10
                };
                // The record index is used as the key, so the table position matches the record's
                // place in the buffer.
                Ajuste.Config.InjAngleTable.Table.Add(c, item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table from records of two unsigned 16-bit values, output and
        /// angle, reading IGNANGLETABLECAPACITY records with one cursor that starts at 0.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int c = 0; c < IgnitionAngleTable.IGNANGLETABLECAPACITY; c++)
            {
                // Output is read before angle. The angle is stored in tenths, so raw 300 becomes
                // 30.0.
                var item = new IgnitionAngleItem()
                {
                    Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref i),
                    Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10
                };
                Ajuste.Config.IgnAngleTable.Table.Add(c, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table from records of three unsigned 16-bit values: gap teeth,
        /// teeth to the next gap, and threshold. It reads WHEELGAPSETUPTABLECAPACITY records.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int c = 0; c < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; c++)
            {
                // The two tooth counts are kept as raw integers. Only the threshold is scaled, in
                // thousandths, so raw 750 becomes 0.75 and raw 1500 becomes 1.5.
                var item = new WheelGapSetupItem()
                {
                    GapTeeth = buffer.ToUShort(ref i),
                    TeethNextGap = buffer.ToUShort(ref i),
                    Threshold = Convert.ToDouble(buffer.ToUShort(ref i)) / 1000
                };
                Ajuste.Config.WheelGapTable.Table.Add(c, item);
            }
        }

        /// <summary>
        /// Maps bits 0 to 13 one-to-one onto the edition mode properties, each cast from 0 or 1 to
        /// its enum. Bits 14 and 15 are not read.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required even though only 14 are used. A shorter buffer throws
            // before any property is written.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);
            // These two bits use PinModeEnum instead of EditionModeEnum, but are still mapped as 0
            // or 1.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bits[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[13] ? 1 : 0);
        }

        /// <summary>
        /// Decodes launch control settings from 16 bits. Most are single booleans or 0/1 enum
        /// casts, and one 2-bit field sits at positions 13 and 14.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Position 15 is the highest read, so 16 bits is exactly the minimum this method
            // needs.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[12] ? 1 : 0);
            byte[] _TwoStepInputMode = new byte[1];
            // Position 14 becomes the low bit. Example: bits[13]=true and bits[14]=true give
            // {true,true}, which is 3.
            var _TwoStepInputModeFlags = new BitArray(new[] { bits[14], bits[13] });
            _TwoStepInputModeFlags.CopyTo(_TwoStepInputMode, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)_TwoStepInputMode[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Decodes electronic throttle settings. Most of them are 2- or 3-bit fields rebuilt by the
        /// same reversal used in the engine flags, and the single bits 7 and 13 to 16 carry
        /// calibration and motor wiring state.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 32 bits are required, but only positions 0 to 19 are read. Everything from
            // position 20 on is ignored.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _TpsType = new byte[1];
            // This field takes the first two positions. Example: bits[0]=true and bits[1]=false
            // give {false,true}, which is 2.
            var _TpsTypeFlags = new BitArray(new[] { bits[1], bits[0] });
            _TpsTypeFlags.CopyTo(_TpsType, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)_TpsType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] _ThrottleSpeed = new byte[1];
            // Positions 2 to 4 hold the throttle speed, with position 4 as the low bit. Example:
            // only bits[2] set gives {false,false,true}, which is 4.
            var _ThrottleSpeedFlags = new BitArray(new[] { bits[4], bits[3], bits[2] });
            _ThrottleSpeedFlags.CopyTo(_ThrottleSpeed, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)_ThrottleSpeed[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            byte[] _PedalMode = new byte[1];
            var _PedalModeFlags = new BitArray(new[] { bits[6], bits[5] });
            _PedalModeFlags.CopyTo(_PedalMode, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)_PedalMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];
            byte[] _PedalType = new byte[1];
            var _PedalTypeFlags = new BitArray(new[] { bits[9], bits[8] });
            _PedalTypeFlags.CopyTo(_PedalType, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)_PedalType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] _Throttle_1_Type = new byte[1];
            var _Throttle_1_TypeFlags = new BitArray(new[] { bits[12], bits[11], bits[10] });
            _Throttle_1_TypeFlags.CopyTo(_Throttle_1_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)_Throttle_1_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            byte[] _Throttle_2_Type = new byte[1];
            // The second throttle type comes after the motor wiring bits, so its three bits are 17
            // to 19, not next to the first throttle type at 10 to 12.
            var _Throttle_2_TypeFlags = new BitArray(new[] { bits[19], bits[18], bits[17] });
            _Throttle_2_TypeFlags.CopyTo(_Throttle_2_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)_Throttle_2_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Decodes idle control settings from at least 16 bits. Positions 0 to 11 are read and 12
        /// to 15 are ignored.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];
            byte[] _ActuatorType = new byte[1];
            // The actuator type is a 3-bit field, with position 3 as the low bit and position 1 as
            // the high bit. Example: only bits[1] set gives 4.
            var _ActuatorTypeFlags = new BitArray(new[] { bits[3], bits[2], bits[1] });
            _ActuatorTypeFlags.CopyTo(_ActuatorType, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)_ActuatorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];
            byte[] _StepMotorType = new byte[1];
            // The step motor type uses positions 5 to 7 in the same reversed order. Example:
            // bits[6] and bits[7] set give 1+2=3.
            var _StepMotorTypeFlags = new BitArray(new[] { bits[7], bits[6], bits[5] });
            _StepMotorTypeFlags.CopyTo(_StepMotorType, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)_StepMotorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
        }
        #endregion
    }
}
