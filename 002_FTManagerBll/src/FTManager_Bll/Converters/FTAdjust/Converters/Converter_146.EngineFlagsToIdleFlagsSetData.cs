/*
 * Decodes raw configuration buffers into the shared Ajuste.Config object of this converter class,
 * with one private SetData method per block. The flag methods turn the buffer into a bit array
 * with BitMisc.ToReverseBitArray and reject it if it has fewer bits than the block needs. They
 * then map single bits to booleans or two-way enums, and pack runs of two or three bits into a
 * small integer that becomes an enum. The table methods instead walk the buffer as a run of 16-bit
 * values through one shared offset, rebuild each table from empty, and scale fixed-point angles
 * and thresholds to doubles. Each method writes straight into Ajuste.Config and returns nothing.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;
using static FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_146 : IConverter
    {
        #region Properties

        #endregion

        #region Private methods

        /// <summary>
        /// Fills Config.EngineFlags from a bit-packed block. Single bits become booleans or two-way
        /// enums. Groups of two or three adjacent bits are rebuilt into an integer and handed to
        /// TryParseEnum. Each field is read at a fixed bit position, so moving a position changes
        /// the meaning of every later field that shares those bits.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index below is a position in the array returned by ToReverseBitArray, so the
            // layout depends on the bit order that helper produces.
            var ByteArr = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The block must supply at least 64 bits. Indexes up to 62 are read below, and a
            // shorter array would fail partway through with fields already overwritten, so the
            // length is checked before any assignment.
            if (ByteArr.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            this.Ajuste.Config.EngineFlags.EngineType = ByteArr[0] ? EngineTypeEnum.Rotativo : EngineTypeEnum.Pistao;
            this.Ajuste.Config.EngineFlags.MainMap = ByteArr[1] ? MainMapEnum.MAP : MainMapEnum.TPS;
            // The polarity here is inverted compared with the neighbouring flags: a set bit means
            // Disabled and a clear bit means Enabled.
            this.Ajuste.Config.EngineFlags.TpsIdleMap = ByteArr[2] ? TpsIdleMapEnum.Disabled : TpsIdleMapEnum.Enabled;
            this.Ajuste.Config.EngineFlags.FastMap = ByteArr[3] ? FastMapEnum.MAP : FastMapEnum.TPS;

            // A fresh one-byte buffer receives each packed group so that leftover bits from an
            // earlier group cannot leak into the value.
            byte[] byteArr = new byte[1];

            // The BitArray constructor places the first element at bit 0, and CopyTo writes bit 0
            // as the least significant bit. Bit 5 is therefore the low bit and bit 4 the high bit.
            // For example, bit 4 set and bit 5 clear gives 2, and both set gives 3.
            new BitArray(new[] { ByteArr.Get(5), ByteArr.Get(4) }).CopyTo(array: byteArr, index: 0);

            // The byte is widened to int for TryParseEnum, and the property's current value is
            // passed as its second argument.
            this.Ajuste.Config.EngineFlags.WheelSensor = ((int)byteArr[0]).TryParseEnum<WheelSensorHallEnum>(this.Ajuste.Config.EngineFlags.WheelSensor);

            this.Ajuste.Config.EngineFlags.WheelSensorEdge = ByteArr[6]
                ? WheelSensorEdgeEnum.Descida
                : WheelSensorEdgeEnum.Subida;

            byte[] byteArr1 = new byte[1];

            // For three-bit groups the first listed index is worth 1, the second 2 and the third
            // 4. With bits 7 and 9 set and bit 8 clear, the value is 4 + 1 = 5.
            new BitArray(new[] { ByteArr.Get(9), ByteArr.Get(8), ByteArr.Get(7) }).CopyTo(array: byteArr1, index: 0);

            this.Ajuste.Config.EngineFlags.CamSensor = ((int)byteArr1[0]).TryParseEnum<CamSensorEnum>(this.Ajuste.Config.EngineFlags.CamSensor);

            this.Ajuste.Config.EngineFlags.CamSensorEdge =
                ByteArr[10] ? CamSensorEdgeEnum.Descida : CamSensorEdgeEnum.Subida;

            this.Ajuste.Config.EngineFlags.Ignition_Enabled = ByteArr[11];

            this.Ajuste.Config.EngineFlags.WastedSpark = ByteArr[12] ? WastedSparkEnum.Perdida : WastedSparkEnum.Normal;

            this.Ajuste.Config.EngineFlags.Coil = ByteArr[13] ? CoilEnum.Double : CoilEnum.Single;

            this.Ajuste.Config.EngineFlags.Distributor = ByteArr[14];

            byte[] byteArr2 = new byte[1];

            // IgnOutputEdge uses bits 15 to 17: bit 17 is the low bit and bit 15 the high bit, the
            // same ordering as the other groups.
            new BitArray(new[] { ByteArr.Get(17), ByteArr.Get(16), ByteArr.Get(15) }).CopyTo(
                array: byteArr2,
                index: 0);

            this.Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)byteArr2[0]).TryParseEnum<IgnOutputEdgeEnum>(this.Ajuste.Config.EngineFlags.IgnOutputEdge);

            this.Ajuste.Config.EngineFlags.RpmLoad_Enabled = ByteArr[18];

            this.Ajuste.Config.EngineFlags.BankA_Enabled = ByteArr[20];

            byte[] byteArr3 = new byte[1];

            new BitArray(new[] { ByteArr.Get(23), ByteArr.Get(22), ByteArr.Get(21) }).CopyTo(
                array: byteArr3,
                index: 0);

            this.Ajuste.Config.EngineFlags.BankA_Mode = ((int)byteArr3[0]).TryParseEnum<BankModeEnum>(this.Ajuste.Config.EngineFlags.BankA_Mode);

            this.Ajuste.Config.EngineFlags.BankB_Enabled = ByteArr[24];

            byte[] byteArr4 = new byte[1];

            // BankB_Mode is decoded the same way as BankA_Mode, from bits 25 to 27 instead of 21
            // to 23. Both use BankModeEnum.
            new BitArray(new[] { ByteArr.Get(27), ByteArr.Get(26), ByteArr.Get(25) }).CopyTo(
                array: byteArr4,
                index: 0);

            this.Ajuste.Config.EngineFlags.BankB_Mode = ((int)byteArr4[0]).TryParseEnum<BankModeEnum>(this.Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] byteArr5 = new byte[1];

            new BitArray(new[] { ByteArr.Get(29), ByteArr.Get(28) }).CopyTo(
                array: byteArr5,
                index: 0);

            this.Ajuste.Config.EngineFlags.AngleMode = ((int)byteArr5[0]).TryParseEnum<AngleModeEnum>(this.Ajuste.Config.EngineFlags.AngleMode);

            // From here the fields are read with Get(index), which returns the same bit as the
            // indexer used above.
            this.Ajuste.Config.EngineFlags.StartUpA = ByteArr.Get(32);

            this.Ajuste.Config.EngineFlags.StartUpB = ByteArr.Get(33);

            this.Ajuste.Config.EngineFlags.FirstPulseA = ByteArr.Get(34);

            this.Ajuste.Config.EngineFlags.FirstPulseB = ByteArr.Get(35);

            byte[] byteArr6 = new byte[1];

            new BitArray(new[] { ByteArr.Get(37), ByteArr.Get(36) }).CopyTo(array: byteArr6, index: 0);

            this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)byteArr6[0]).TryParseEnum<WheelCamSensorCondModeEnum>(this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = ByteArr.Get(38);

            byte[] byteArr7 = new byte[1];

            new BitArray(new[] { ByteArr.Get(41), ByteArr.Get(40), ByteArr.Get(39) }).CopyTo(
                array: byteArr7,
                index: 0);

            this.Ajuste.Config.EngineFlags.WheelType = ((int)byteArr7[0]).TryParseEnum<WheelTypeEnum>(this.Ajuste.Config.EngineFlags.WheelType);

            this.Ajuste.Config.EngineFlags.HardCut_Enabled = ByteArr.Get(42);

            byte[] byteArr8 = new byte[1];

            new BitArray(new[] { ByteArr.Get(44), ByteArr.Get(43) }).CopyTo(array: byteArr8, index: 0);

            this.Ajuste.Config.EngineFlags.HardCutMode = ((int)byteArr8[0]).TryParseEnum<HardCutModeEnum>(this.Ajuste.Config.EngineFlags.HardCutMode);

            this.Ajuste.Config.EngineFlags.CutOff_Enabled = ByteArr.Get(45);

            this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = ByteArr.Get(46);

            this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = ByteArr.Get(47);

            this.Ajuste.Config.EngineFlags.MSDCut_Enabled = ByteArr.Get(48);

            byte[] byteArr9 = new byte[1];

            new BitArray(new[] { ByteArr.Get(50), ByteArr.Get(49) }).CopyTo(array: byteArr9, index: 0);

            this.Ajuste.Config.EngineFlags.MSDCutType = ((int)byteArr9[0]).TryParseEnum<MSDCutTypeEnum>(this.Ajuste.Config.EngineFlags.MSDCutType);

            this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN = ByteArr.Get(51);

            this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = ByteArr.Get(52);

            this.Ajuste.Config.EngineFlags.OutputPins_EN = ByteArr.Get(53);

            byte[] byteArr10 = new byte[1];

            // DwellMode value = bit 55 + 2 × bit 54, so a set bit 54 alone gives 2.
            new BitArray(new[] { ByteArr.Get(55), ByteArr.Get(54) }).CopyTo(array: byteArr10, index: 0);

            this.Ajuste.Config.EngineFlags.DwellMode = ((int)byteArr10[0]).TryParseEnum<DwellModeEnum>(this.Ajuste.Config.EngineFlags.DwellMode);

            this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = ByteArr.Get(56);

            this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = ByteArr.Get(57);

            this.Ajuste.Config.EngineFlags.VeldeNixBus = ByteArr.Get(58);

            this.Ajuste.Config.EngineFlags.VeldeNix_EN = ByteArr.Get(59);

            byte[] byteArr11 = new byte[1];

            new BitArray(new[] { ByteArr.Get(61), ByteArr.Get(60) }).CopyTo(array: byteArr11, index: 0);

            this.Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)byteArr11[0]).TryParseEnum<HardCutValueModeEnum>(this.Ajuste.Config.EngineFlags.HardCut_ValueMode);

            this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly = ByteArr.Get(62);
        }

        /// <summary>
        /// Rebuilds the injection angle table from a buffer of 16-bit values. Each entry uses three
        /// values in order: output, bank, and angle in tenths. The single start cursor, passed by
        /// ref, is what lets consecutive ToUShort calls read successive fields across all entries.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int start = 0;

            // Clearing first means that reloading replaces the table instead of merging into it,
            // so keys 0 up to capacity − 1 are added fresh on every call.
            this.Ajuste.Config.InjAngleTable.Table.Clear();

            // The capacity constant alone sets the number of entries read. The buffer must hold at
            // least three 16-bit values per entry.
            for (int i = 0; i < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var item = new Configuration.Injection.InjectionAngleItem();

                // The enum cast does not check the range: a raw value with no matching member is
                // kept as a plain number.
                item.Saida = (Configuration.Injection.InjectionAngleItem.InjSaida)buffer.ToUShort(ref start);

                item.Bancada =
                    (Configuration.Injection.InjectionAngleItem.InjBancada)buffer.ToUShort(ref start);

                // Converting to double before dividing keeps the fraction. Integer division would
                // turn 125 into 12 instead of 12.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref start));

                // The angle is stored in tenths, so a raw 125 becomes 12.5 and a raw 3600 becomes
                // 360.
                item.Angulo /= 10;

                this.Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table in the same way as the injection table. Each entry has
        /// only two 16-bit values, output and angle in tenths, with no bank field.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int start = 0;

            this.Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var item = new Configuration.Ignition.IgnitionAngleItem();

                item.Saida = (Configuration.Ignition.IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref start);

                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref start));

                // Raw 455 becomes 45.5.
                item.Angulo /= 10;

                this.Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap setup table. Each entry has three 16-bit values: gap teeth count,
        /// teeth to the next gap, and a threshold in thousandths. The two counts are stored without
        /// scaling.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int start = 0;

            this.Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var item = new Configuration.WheelGapSetupItem();

                item.GapTeeth = buffer.ToUShort(ref start);

                item.TeethNextGap = buffer.ToUShort(ref start);

                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref start));

                // The threshold is fixed-point in thousandths, so a raw 750 becomes 0.75 and a raw
                // 1500 becomes 1.5.
                item.Threshold /= 1_000;

                this.Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Fills Config.EditionModeFlags from a bit-packed block of at least 16 bits, of which bits
        /// 0 to 12 are read. A set bit selects Avancado and a clear bit Simples, except the two
        /// pin-mode flags.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var ByteArr = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 16 bits are required even though the highest index read is 12, so a
            // one-byte buffer is rejected.
            if (ByteArr.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            this.Ajuste.Config.EditionModeFlags.InjTableMode = ByteArr[0] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            this.Ajuste.Config.EditionModeFlags.IgnTableMode = ByteArr[1] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            this.Ajuste.Config.EditionModeFlags.InjFastInject = ByteArr[2] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            this.Ajuste.Config.EditionModeFlags.InjAngleTableMode = ByteArr[3] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode = ByteArr[4] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            this.Ajuste.Config.EditionModeFlags.WheelTypeMode = ByteArr[5] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            this.Ajuste.Config.EditionModeFlags.DataloggerMode = ByteArr[6] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            // Bits 7 and 8 use PinModeEnum instead: set means Manual and clear means Auto.
            this.Ajuste.Config.EditionModeFlags.InjPinMode = ByteArr[7] ? Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual : Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;

            this.Ajuste.Config.EditionModeFlags.IgnPinMode = ByteArr[8] ? Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual : Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;

            this.Ajuste.Config.EditionModeFlags.IdleEditionMode = ByteArr[9] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = ByteArr[10] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            this.Ajuste.Config.EditionModeFlags.RpmSettingsMode = ByteArr[11] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            this.Ajuste.Config.EditionModeFlags.WestgateControlMode = ByteArr[12] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
        }

        /// <summary>
        /// Fills Config.LaunchControlFlags from a block of at least 16 bits. Bits 0 to 12 and bit
        /// 15 are single flags or two-way enums. The two-bit group at 13 to 14 is the only packed
        /// field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var ByteArr = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (ByteArr.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled = ByteArr[0];

            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = ByteArr[1];

            this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = ByteArr[2];

            this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled = ByteArr[3];

            this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = ByteArr[4];

            this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = ByteArr[5];

            this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = ByteArr[6] ? LaunchAdvancedModeEnum.Avancado : LaunchAdvancedModeEnum.Simples;

            // A set bit selects AcimaCal and a clear bit AbaixoCal. Bit 8 below works the same
            // way, choosing between the rear and front wheel as the speed reference.
            this.Ajuste.Config.LaunchControlFlags.TwoSensorRef = ByteArr[7] ? TwoSensorRefEnum.AcimaCal : TwoSensorRefEnum.AbaixoCal;

            this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = ByteArr[8] ? LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchSpeedReferenceModeEnum.Roda_Dianteira;

            this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = ByteArr[9] ? LaunchAdvancedModeEnum.Avancado : LaunchAdvancedModeEnum.Simples;

            this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = ByteArr[10] ? ThreeInputModeEnum.Automatico : ThreeInputModeEnum.Botao;

            this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = ByteArr[11];

            this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = ByteArr[12] ? LaunchAdvancedModeEnum.Avancado : LaunchAdvancedModeEnum.Simples;

            byte[] byteArr = new byte[1];

            // TwoStepInputMode value = bit 14 + 2 × bit 13. For example, only bit 13 set gives 2.
            new BitArray(new[] { ByteArr.Get(14), ByteArr.Get(13) }).CopyTo(array: byteArr, index: 0);

            this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)byteArr[0]).TryParseEnum<TwoInputModeEnum>(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = ByteArr[15];
        }

        /// <summary>
        /// Fills Config.ThrottleEtcFlags from a block of at least 32 bits. Most fields are packed
        /// groups laid end to end from bit 0 up to bit 19, with single calibration and
        /// wire-inversion flags in bits 7 and 13 to 16.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var ByteArr = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The threshold is 32 bits although the highest index read is 19.
            if (ByteArr.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            byte[] byteArr = new byte[1];

            // TpsType value = bit 1 + 2 × bit 0.
            new BitArray(new[] { ByteArr.Get(1), ByteArr.Get(0) }).CopyTo(array: byteArr, index: 0);

            this.Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)byteArr[0]).TryParseEnum<TpsTypeEnum>(this.Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] byteArr1 = new byte[1];

            // ThrottleSpeed value = bit 4 + 2 × bit 3 + 4 × bit 2. With only bits 2 and 4 set, the
            // value is 5.
            new BitArray(new[] { ByteArr.Get(4), ByteArr.Get(3), ByteArr.Get(2) }).CopyTo(
                array: byteArr1,
                index: 0);

            this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)byteArr1[0]).TryParseEnum<ThrottleSpeedEnum>(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] byteArr2 = new byte[1];

            new BitArray(new[] { ByteArr.Get(6), ByteArr.Get(5) }).CopyTo(array: byteArr2, index: 0);

            this.Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)byteArr2[0]).TryParseEnum<PedalModeEnum>(this.Ajuste.Config.ThrottleEtcFlags.PedalMode);

            this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = ByteArr.Get(7);

            byte[] byteArr3 = new byte[1];

            new BitArray(new[] { ByteArr.Get(9), ByteArr.Get(8) }).CopyTo(array: byteArr3, index: 0);

            this.Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)byteArr3[0]).TryParseEnum<PedalTypeEnum>(this.Ajuste.Config.ThrottleEtcFlags.PedalType);

            byte[] byteArr4 = new byte[1];

            new BitArray(new[] { ByteArr.Get(12), ByteArr.Get(11), ByteArr.Get(10) }).CopyTo(
                array: byteArr4,
                index: 0);

            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)byteArr4[0]).TryParseEnum<ThrottleTypeEnum>(this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = ByteArr.Get(13);

            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = ByteArr.Get(14);

            this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = ByteArr.Get(15);

            this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = ByteArr.Get(16);

            byte[] byteArr5 = new byte[1];

            // Throttle_2_Type comes from bits 17 to 19 and shares ThrottleTypeEnum with
            // Throttle_1_Type, which comes from bits 10 to 12.
            new BitArray(new[] { ByteArr.Get(19), ByteArr.Get(18), ByteArr.Get(17) }).CopyTo(
                array: byteArr5,
                index: 0);

            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)byteArr5[0]).TryParseEnum<ThrottleTypeEnum>(this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Fills Config.IdleFlags from a block of at least 16 bits. It reads the enable flag at bit
        /// 0, two three-bit groups at 1 to 3 and 5 to 7, and single correction flags in bits 4 and
        /// 8 to 11.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var ByteArr = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (ByteArr.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            this.Ajuste.Config.IdleFlags.IdleEnabled = ByteArr[0];

            byte[] byteArr = new byte[1];

            // ActuatorType value = bit 3 + 2 × bit 2 + 4 × bit 1, so only bit 1 set gives 4.
            new BitArray(new[] { ByteArr.Get(3), ByteArr.Get(2), ByteArr.Get(1) }).CopyTo(array: byteArr, index: 0);

            this.Ajuste.Config.IdleFlags.ActuatorType = ((int)byteArr[0]).TryParseEnum<Configuration.FlagsType.IdleFlagsType.ActuatorTypeEnum>(this.Ajuste.Config.IdleFlags.ActuatorType);

            this.Ajuste.Config.IdleFlags.ActuatorAutomatic = ByteArr[4];

            byte[] byteArr1 = new byte[1];

            // StepMotorType is packed the same way from bits 5 to 7, with bit 7 as the low bit.
            new BitArray(new[] { ByteArr.Get(7), ByteArr.Get(6), ByteArr.Get(5) }).CopyTo(
                array: byteArr1,
                index: 0);

            this.Ajuste.Config.IdleFlags.StepMotorType = ((int)byteArr1[0]).TryParseEnum<Configuration.FlagsType.IdleFlagsType.StepMotorTypeEnum>(this.Ajuste.Config.IdleFlags.StepMotorType);

            this.Ajuste.Config.IdleFlags.OpenTps_EN = ByteArr[8];

            this.Ajuste.Config.IdleFlags.Eletro1Correction_EN = ByteArr[9];

            this.Ajuste.Config.IdleFlags.Eletro2Correction_EN = ByteArr[10];

            this.Ajuste.Config.IdleFlags.ACCorrection_EN = ByteArr[11];
        }

        #endregion
    }
}
