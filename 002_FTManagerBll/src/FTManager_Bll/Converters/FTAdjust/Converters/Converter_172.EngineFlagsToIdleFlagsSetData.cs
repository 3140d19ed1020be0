/*
 * Decodes raw configuration buffers into sections of Ajuste.Config, one method per section, and
 * every method writes only into that shared object. The flag methods turn the buffer into a bit
 * array with BitMisc.ToReverseBitArray and throw if it holds fewer bits than the section needs.
 * They then copy single bits into booleans or two-valued enums, and rebuild packed groups of two
 * or three bits into small integers that go through TryParseEnum. The table methods empty their
 * table and refill it with a fixed number of records, each read as consecutive unsigned 16-bit
 * values through a shared offset. Some of those values are scaled into fractions.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        #region ConfigData
        /// <summary>
        /// Decodes the 64-bit engine flag block. Single bits become booleans or 0/1 enum values.
        /// Each packed group is rebuilt into a small integer, with the lowest-indexed bit of the
        /// group as its most significant bit.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            var _bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any property is written, so a buffer with fewer than 64
            // bits throws and leaves EngineFlags as it was.
            if (_bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Casting the 0 or 1 into the enum gives 0 for a clear bit and 1 for a set bit; an
            // enum cast does not check that the enum defines that value.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(_bits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(_bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(_bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(_bits[3] ? 1 : 0);

            #region Bytes
            var value1 = new byte[1];
            // BitArray.CopyTo puts the array's first element into bit 0 of the byte, so listing
            // bit 5 before bit 4 makes bit 4 the high bit. Bit 4 set with bit 5 clear gives 2, and
            // both set gives 3. The result, 0 to 3, is handed to TryParseEnum together with the
            // property's current value.
            var bits1 = new BitArray(new bool[] { _bits.Get(5), _bits.Get(4) });
            bits1.CopyTo(value1, 0);
            Ajuste.Config.EngineFlags.WheelSensor = ((int)value1[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            #endregion 

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(_bits[6] ? 1 : 0);

            #region Bytes
            var value2 = new byte[1];
            // Three-bit group over bits 7 to 9, weighted 4, 2 and 1 in that order. For example,
            // bits 7 and 9 set give 5, and the possible range is 0 to 7.
            var bits2 = new BitArray(new bool[] { _bits.Get(9), _bits.Get(8), _bits.Get(7) });
            bits2.CopyTo(value2, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)value2[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            #endregion

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(_bits[10] ? 1 : 0);
            // Enable flags such as this one are plain booleans, taken from the bit as it is with
            // no enum in between.
            Ajuste.Config.EngineFlags.Ignition_Enabled = _bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(_bits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(_bits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = _bits[14];

            #region Bytes
            var value3 = new byte[1];
            // Same three-bit packing for bits 15 to 17, with bit 15 as the most significant: only
            // bit 16 set gives 2.
            var bits3 = new BitArray(new bool[] { _bits.Get(17), _bits.Get(16), _bits.Get(15) });
            bits3.CopyTo(value3, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)value3[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);
            #endregion

            // Bit 19, between this flag and bank A, is not read by this method.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = _bits[18];

            #region Bytes
            var value4 = new byte[1];
            // Bank A uses bit 20 as its enable flag and bits 21 to 23 as a three-bit mode with bit
            // 21 as the high bit. Bank B repeats this layout four bits higher, at bits 24 to 27.
            var bits4 = new BitArray(new bool[] { _bits.Get(23), _bits.Get(22), _bits.Get(21) });
            bits4.CopyTo(value4, 0);
            Ajuste.Config.EngineFlags.BankA_Enabled = _bits[20];
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)value4[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);
            #endregion

            #region Bytes
            var value5 = new byte[1];
            var bits5 = new BitArray(new bool[] { _bits.Get(27), _bits.Get(26), _bits.Get(25) });
            bits5.CopyTo(value5, 0);
            Ajuste.Config.EngineFlags.BankB_Enabled = _bits[24];
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)value5[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            #endregion

            #region Bytes
            var value6 = new byte[1];
            // Two-bit angle mode from bits 28 and 29, with bit 28 weighted 2 and bit 29 weighted
            // 1.
            var bits6 = new BitArray(new bool[] { _bits.Get(29), _bits.Get(28) });
            bits6.CopyTo(value6, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)value6[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);
            #endregion

            // The startup and first-pulse flags begin at bit 32, so bits 30 and 31 are not read
            // here.
            Ajuste.Config.EngineFlags.StartUpA = _bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = _bits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = _bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = _bits.Get(35);

            #region Bytes
            var value7 = new byte[1];
            // Two-bit sensor condition mode from bits 36 and 37, with bit 36 as the high bit.
            var bits7 = new BitArray(new bool[] { _bits.Get(37), _bits.Get(36) });
            bits7.CopyTo(value7, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)value7[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            #endregion

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = _bits.Get(38);

            #region Bytes
            var value8 = new byte[1];
            // Wheel type from bits 39 to 41, with bit 39 weighted 4: only bit 40 set gives 2, and
            // all three set give 7.
            var bits8 = new BitArray(new bool[] { _bits.Get(41), _bits.Get(40), _bits.Get(39) });
            bits8.CopyTo(value8, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)value8[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);
            #endregion

            Ajuste.Config.EngineFlags.HardCut_Enabled = _bits.Get(42);

            #region Bytes
            var value9 = new byte[1];
            // Hard cut mode from bits 43 and 44, with bit 43 weighted 2. It is read right after
            // its enable flag at bit 42.
            var bits9 = new BitArray(new bool[] { _bits.Get(44), _bits.Get(43) });
            bits9.CopyTo(value9, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)value9[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);
            #endregion

            Ajuste.Config.EngineFlags.CutOff_Enabled = _bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = _bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = _bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = _bits.Get(48);

            #region Bytes
            var value10 = new byte[1];
            // MSD cut type from bits 49 and 50, packed the same way as the other two-bit fields.
            var bits10 = new BitArray(new bool[] { _bits.Get(50), _bits.Get(49) });
            bits10.CopyTo(value10, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)value10[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);
            #endregion

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = _bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = _bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = _bits.Get(53);

            #region Bytes
            var value11 = new byte[1];
            // Dwell mode from bits 54 and 55, with bit 54 as the high bit.
            var bits11 = new BitArray(new bool[] { _bits.Get(55), _bits.Get(54) });
            bits11.CopyTo(value11, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)value11[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
            #endregion

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = _bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = _bits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = _bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = _bits.Get(59);

            #region Bytes
            var value12 = new byte[1];
            // Hard cut value mode from bits 60 and 61, with bit 60 as the high bit.
            var bits12 = new BitArray(new bool[] { _bits.Get(61), _bits.Get(60) });
            bits12.CopyTo(value12, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)value12[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            #endregion

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = _bits.Get(62);
            // Bit 63, the last bit the length check guarantees, picks the decoder mode directly
            // rather than through a cast: set means Multiplos, clear means Unico.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (_bits.Get(63)) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// Decodes the second engine flag block. It requires at least 16 bits but reads only bits 0
        /// to 6: three single flags followed by two two-bit fields.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            var _bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (_bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags2.BankAFastInj_EN = _bits.Get(0);
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = _bits.Get(1);
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = _bits.Get(2);

            #region Bytes
            var value1 = new byte[1];
            // Bit 3 is weighted 2 and bit 4 is weighted 1. The RPM option below uses the same
            // pattern on bits 5 and 6.
            var bits1 = new BitArray(new bool[] { _bits.Get(4), _bits.Get(3) });
            bits1.CopyTo(value1, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)value1[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);
            #endregion

            #region Bytes
            var value2 = new byte[1];
            var bits2 = new BitArray(new bool[] { _bits.Get(6), _bits.Get(5) });
            bits2.CopyTo(value2, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)value2[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_RPMOption);
            #endregion
        }

        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY records. Each record holds
        /// three unsigned 16-bit values, read in order through the offset passed by reference:
        /// output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int offset = 0;

            // Clearing first means the table ends up holding only the entries read here, keyed 0
            // to capacity minus one. The keyed Add calls therefore never meet entries left over
            // from an earlier load.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var array = new InjectionAngleItem();
                // The raw output and bank numbers are cast straight to their enums, with no range
                // check in this method.
                array.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offset);
                array.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offset);
                // Angles are carried in tenths: a raw 1234 becomes 123.4, and a raw 5 becomes 0.5.
                array.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10.0;
                Ajuste.Config.InjAngleTable.Table.Add(i, array);
            }
        }

        /// <summary>
        /// Follows the same clear-and-refill scheme as the injection table, but each of the
        /// IGNANGLETABLECAPACITY records holds only two values: output, then angle.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offset = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var array = new IgnitionAngleItem();
                array.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offset);
                // Also stored in tenths: a raw 75 becomes 7.5.
                array.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(i, array);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table. Each record holds the gap tooth count, the teeth to the
        /// next gap and a threshold, read in that order.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offset = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref offset);
                item.TeethNextGap = buffer.ToUShort(ref offset);
                // The threshold is carried in thousandths: a raw 750 becomes 0.75, and a raw 1500
                // becomes 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref offset)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        #region Flags
        /// <summary>
        /// Decodes 16 edition mode bits. Each of bits 0 to 15 becomes a 0/1 enum value, and all 16
        /// are read.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var _bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (_bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(_bits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(_bits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(_bits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(_bits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(_bits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(_bits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(_bits[6] ? 1 : 0);
            // Bits 7 and 8 map to PinModeEnum; every other bit in this block maps to
            // EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(_bits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(_bits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(_bits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(_bits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(_bits[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(_bits[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(_bits[13] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)(_bits[14] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (EditionModeFlagsType.EditionModeEnum)(_bits[15] ? 1 : 0);
        }

        /// <summary>
        /// Decodes launch control flags. Bits 0 to 12 are single flags or two-valued enums, bits 13
        /// and 14 form the two-step input mode, and bit 15 is the lock time switch.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var _bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (_bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = _bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = _bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = _bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = _bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = _bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = _bits[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(_bits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(_bits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(_bits[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(_bits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(_bits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = _bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(_bits[12] ? 1 : 0);

            var value1 = new byte[1];
            // Bit 13 is weighted 2 and bit 14 is weighted 1, so bit 14 alone gives 1 and bit 13
            // alone gives 2.
            var bits1 = new BitArray(new bool[] { _bits.Get(14), _bits.Get(13) });
            bits1.CopyTo(value1, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)value1[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = _bits[15];
        }

        /// <summary>
        /// Decodes the throttle and ETC flags. The block must hold 32 bits, but only bits up to 22
        /// are read, and bits 5 and 6 are skipped.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var _bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (_bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var value1 = new byte[1];
            // TPS type comes from bits 0 and 1, with bit 0 as the high bit: only bit 0 set gives
            // 2.
            var bits1 = new BitArray(new bool[] { _bits.Get(1), _bits.Get(0) });
            bits1.CopyTo(value1, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)value1[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            var value2 = new byte[1];
            var bits2 = new BitArray(new bool[] { _bits.Get(4), _bits.Get(3), _bits.Get(2) });
            bits2.CopyTo(value2, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)value2[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = _bits[7];

            var value3 = new byte[1];
            var bits3 = new BitArray(new bool[] { _bits.Get(9), _bits.Get(8) });
            bits3.CopyTo(value3, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)value3[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            var value4 = new byte[1];
            // Throttle 1 type comes from bits 10 to 12, with bit 10 weighted 4, so bits 11 and 12
            // set together give 3.
            var bits4 = new BitArray(new bool[] { _bits.Get(12), _bits.Get(11), _bits.Get(10) });
            bits4.CopyTo(value4, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)value4[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = _bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = _bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = _bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = _bits[16];

            var value5 = new byte[1];
            // Throttle 2 type uses bits 17 to 19, and the pedal mode below uses bits 20 to 22,
            // both packed with the lowest index as the high bit.
            var bits5 = new BitArray(new bool[] { _bits.Get(19), _bits.Get(18), _bits.Get(17) });
            bits5.CopyTo(value5, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)value5[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            var value6 = new byte[1];
            var bits6 = new BitArray(new bool[] { _bits.Get(22), _bits.Get(21), _bits.Get(20) });
            bits6.CopyTo(value6, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)value6[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
        }

        /// <summary>
        /// Decodes the idle control flags. At least 16 bits are required; bits 0 to 14 are read and
        /// bit 15 is not.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var _bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (_bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = _bits[0];

            var value1 = new byte[1];
            // Actuator type comes from bits 1 to 3, with bit 1 weighted 4: bits 1 and 2 set give
            // 6.
            var bits1 = new BitArray(new bool[] { _bits.Get(3), _bits.Get(2), _bits.Get(1) });
            bits1.CopyTo(value1, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)value1[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = _bits[4];

            var value2 = new byte[1];
            // Step motor type comes from bits 5 to 7, packed the same way, so only bit 7 set gives
            // 1.
            var bits2 = new BitArray(new bool[] { _bits.Get(7), _bits.Get(6), _bits.Get(5) });
            bits2.CopyTo(value2, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)value2[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 14 are plain on/off switches, each copied one-to-one into its boolean
            // property.
            Ajuste.Config.IdleFlags.OpenTps_EN = _bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = _bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = _bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = _bits[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = _bits[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = _bits[13];
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = _bits[14];
        }
        #endregion
        #endregion
    }
}
