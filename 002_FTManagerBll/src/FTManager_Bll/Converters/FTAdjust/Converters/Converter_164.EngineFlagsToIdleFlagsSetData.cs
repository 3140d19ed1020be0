/*
 * Decodes binary blocks into the sections of Ajuste.Config, one method per section, each
 * overwriting that section's properties in place. Flag methods expand the buffer with
 * BitMisc.ToReverseBitArray and check a minimum bit count before assigning anything. They then
 * read single positions as booleans or 0/1 enums, and rebuild packed two- or three-bit fields into
 * small integers that go to Extensions.TryParseEnum. Table methods read the buffer as consecutive
 * unsigned 16-bit values, clear the target table and refill it with a fixed number of records
 * scaled to doubles. The methods touch nothing but their buffer, locals and Ajuste.Config, so none
 * depends on another having run first.
 */
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        // Métodos
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every position read below is an index into this BitArray, so any change in the bit
            // order produced by BitMisc.ToReverseBitArray shifts every field decoded here.
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Count is in bits, and positions up to 63 are read. Checking before the first
            // assignment means a short buffer leaves EngineFlags untouched, instead of
            // BitArray.Get throwing partway through after some properties were already
            // overwritten.
            if (array.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            // Single-bit fields become enum value 0 or 1 by a direct cast, which, unlike the
            // TryParseEnum path used for packed fields, does no check that the value is defined.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)((array.Get(0) ? 1 : 0));
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)((array.Get(1) ? 1 : 0));
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)((array.Get(2) ? 1 : 0));
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)((array.Get(3) ? 1 : 0));
            // Packed fields list their source positions from highest to lowest. Element 0 of the
            // new BitArray becomes the least significant bit, so position 5 weighs 1 and position
            // 4 weighs 2. With position 4 set and 5 clear, the value is 2.
            BitArray WheelSensorArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(5),
                array.Get(4)
            });
            // BitArray.CopyTo into a byte[] packs element 0 into bit 0 of the byte, so a two-bit
            // field yields 0 to 3 and a three-bit field 0 to 7, always within one byte.
            byte[] bytes = new System.Byte[1];
            WheelSensorArray.CopyTo(bytes, 0);
            // The packed integer and the property's current value are both handed to
            // Extensions.TryParseEnum, whose result replaces the property.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum<EngineFlagsType.WheelSensorHallEnum>((int)bytes[0], Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)((array.Get(6) ? 1 : 0));
            // Three-bit example: positions 7, 8, 9 holding 1, 0, 1 give elements {1, 0, 1}
            // (position 9 first), so the byte is 1 + 4 = 5.
            BitArray CamSensorArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(9),
                array.Get(8),
                array.Get(7)
            });
            // Each packed field gets a fresh zeroed byte, so the value holds only this field's
            // bits.
            bytes = new System.Byte[1];
            CamSensorArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum<EngineFlagsType.CamSensorEnum>((int)bytes[0], Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)((array.Get(10) ? 1 : 0));
            // Fields stored as plain booleans take the bit directly, with no enum conversion.
            Ajuste.Config.EngineFlags.Ignition_Enabled = array.Get(11);
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)((array.Get(12) ? 1 : 0));
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)((array.Get(13) ? 1 : 0));
            Ajuste.Config.EngineFlags.Distributor = array.Get(14);
            // Positions 15 to 17 form the ignition output edge, with position 15 as the most
            // significant bit.
            BitArray IgnOutputEdgeArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(17),
                array.Get(16),
                array.Get(15)
            });
            bytes = new System.Byte[1];
            IgnOutputEdgeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.IgnOutputEdge);
            // Position 18 is read here and the next read jumps to 20; the bank A mode field then
            // spans 21 to 23.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = array.Get(18);
            Ajuste.Config.EngineFlags.BankA_Enabled = array.Get(20);
            // Bank A mode reads positions 21 to 23, weighted 4, 2 and 1. Bank B below uses the
            // same enum type and the same layout shifted to 25 to 27.
            BitArray BankA_ModeArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(23),
                array.Get(22),
                array.Get(21)
            });
            bytes = new System.Byte[1];
            BankA_ModeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = array.Get(24);
            BitArray BankB_ModeArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(27),
                array.Get(26),
                array.Get(25)
            });
            bytes = new System.Byte[1];
            BankB_ModeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.BankB_Mode);
            // Two-bit angle mode from positions 28 and 29; reading resumes at 32, the start of the
            // second group of 32 bits.
            BitArray AngleModeArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(29),
                array.Get(28)
            });
            bytes = new System.Byte[1];
            AngleModeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum<EngineFlagsType.AngleModeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.AngleMode);
            Ajuste.Config.EngineFlags.StartUpA = array.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = array.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = array.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = array.Get(35);
            // Positions 36 and 37 carry the wheel/cam sensor condition mode, with 36 as the high
            // bit, giving 0 to 3.
            BitArray WheelCamSensorCondModeArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(37),
                array.Get(36)
            });
            bytes = new System.Byte[1];
            WheelCamSensorCondModeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = array.Get(38);
            // Wheel type spans positions 39 to 41. For example, 0, 1, 1 gives 2 + 1 = 3.
            BitArray WheelTypeArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(41),
                array.Get(40),
                array.Get(39)
            });
            bytes = new System.Byte[1];
            WheelTypeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum<EngineFlagsType.WheelTypeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = array.Get(42);
            // Hard cut mode takes positions 43 and 44, right after its enable bit at 42.
            BitArray HardCutModeArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(44),
                array.Get(43)
            });
            bytes = new System.Byte[1];
            HardCutModeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum<EngineFlagsType.HardCutModeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = array.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = array.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = array.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = array.Get(48);
            // MSD cut type comes from positions 49 and 50, next to its enable flag at 48.
            BitArray MSDCutTypeArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(50),
                array.Get(49)
            });
            bytes = new System.Byte[1];
            MSDCutTypeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum<EngineFlagsType.MSDCutTypeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = array.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = array.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = array.Get(53);
            // Dwell mode is packed in positions 54 and 55 with 54 as the high bit.
            BitArray DwellModeArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(55),
                array.Get(54)
            });
            bytes = new System.Byte[1];
            DwellModeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum<EngineFlagsType.DwellModeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = array.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = array.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = array.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = array.Get(59);
            // The hard-cut value mode occupies positions 60 and 61, the last packed field of the
            // block.
            BitArray HardCut_ValueModeArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(61),
                array.Get(60)
            });
            bytes = new System.Byte[1];
            HardCut_ValueModeArray.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum<EngineFlagsType.HardCutValueModeEnum>((int)bytes[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = array.Get(62);
            // Unlike the other single-bit enums, this maps a clear bit to 1 and a set bit to 2, so
            // decoding never yields 0 here.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (array.Get(63) ? (EngineFlagsType.CamSensorDecoderModeEnum)2 : (EngineFlagsType.CamSensorDecoderModeEnum)1);
        }
        /// <summary>
        /// Fills the injection angle table with exactly INJANGLETABLECAPACITY records of three
        /// 16-bit values each (output, bank, angle), keyed 0 upward in buffer order.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // Shared read cursor: each ToUShort call receives it by ref, and the order of the
            // calls below fixes the record layout.
            int index = 0;
            // Clearing first leaves the table holding only the records read now, and keeps the
            // keys added in the loop from meeting any left from an earlier load.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int key = 0; key < InjectionAngleTable.INJANGLETABLECAPACITY; key++)
            {
                InjectionAngleItem conv = new InjectionAngleItem();
                conv.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                conv.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);
                conv.Angulo = System.Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                Ajuste.Config.InjAngleTable.Table.Add(key, conv);
            }
        }
        /// <summary>
        /// Same scheme as the injection table, but each record has two 16-bit values: output, then
        /// angle in tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int key = 0; key < IgnitionAngleTable.IGNANGLETABLECAPACITY; key++)
            {
                IgnitionAngleItem conv = new IgnitionAngleItem();
                conv.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);
                // Angle stored in tenths: raw 3600 decodes to 360.0.
                conv.Angulo = System.Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(key, conv);
            }
        }
        /// <summary>
        /// Reads WHEELGAPSETUPTABLECAPACITY records of three 16-bit values: gap teeth, teeth to
        /// next gap, and a threshold in thousandths.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int key = 0; key < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; key++)
            {
                WheelGapSetupItem conv = new WheelGapSetupItem();
                conv.GapTeeth = buffer.ToUShort(ref index);
                conv.TeethNextGap = buffer.ToUShort(ref index);
                // Threshold scaled by 1000: raw 1500 gives 1.5, raw 250 gives 0.25.
                conv.Threshold = System.Convert.ToDouble(buffer.ToUShort(ref index)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(key, conv);
            }
        }
        /// <summary>
        /// Decodes one bit per edition-mode setting from positions 0 to 14 into enum values 0 or 1.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required even though position 15 is never read.
            if (array.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(0) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(1) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)((array.Get(2) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(3) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(4) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(5) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(6) ? 1 : 0));
            // The two pin-mode settings use PinModeEnum while the rest share EditionModeEnum, but
            // all are cast the same way from one bit.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)((array.Get(7) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)((array.Get(8) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(9) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(10) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(11) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(12) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)((array.Get(13) ? 1 : 0));
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)((array.Get(14) ? 1 : 0));
        }
        /// <summary>
        /// Decodes launch-control settings: positions 0 to 12 and 15 are single bits, and 13 to 14
        /// hold one packed two-bit input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Sixteen bits are needed because position 15 is read last.
            if (array.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = array.Get(0);
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = array.Get(1);
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = array.Get(2);
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = array.Get(3);
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = array.Get(4);
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = array.Get(5);
            // The retard/advance mode bits for two-step, three-step and burnout all cast to the
            // same LaunchAdvancedModeEnum.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)((array.Get(6) ? 1 : 0));
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)((array.Get(7) ? 1 : 0));
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)((array.Get(8) ? 1 : 0));
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)((array.Get(9) ? 1 : 0));
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)((array.Get(10) ? 1 : 0));
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = array.Get(11);
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)((array.Get(12) ? 1 : 0));
            // Two-step input mode: position 13 is the high bit and 14 the low bit, so 13 set with
            // 14 clear gives 2.
            BitArray TwoStepInputModeBitArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(14),
                array.Get(13)
            });
            byte[] bytes = new System.Byte[1];
            TwoStepInputModeBitArray.CopyTo(bytes, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>((int)bytes[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = array.Get(15);

        }
        /// <summary>
        /// Decodes electronic throttle settings from positions 0 to 19, mostly packed fields, after
        /// checking that at least 32 bits are present.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (array.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            // The TPS type sits in the two lowest positions, with position 0 as the high bit: 1
            // and 0 give 2.
            BitArray TpsTypeBitArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(1),
                array.Get(0)
            });
            byte[] bytes = new System.Byte[1];
            TpsTypeBitArray.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>((int)bytes[0], Ajuste.Config.ThrottleEtcFlags.TpsType);
            // Throttle speed packs three bits at positions 2 to 4, so values run 0 to 7 before
            // TryParseEnum.
            BitArray ThrottleSpeedBitArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(4),
                array.Get(3),
                array.Get(2)
            });
            bytes = new System.Byte[1];
            ThrottleSpeedBitArray.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>((int)bytes[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            BitArray PedalModeBitArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(6),
                array.Get(5)
            });
            bytes = new System.Byte[1];
            PedalModeBitArray.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>((int)bytes[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = array.Get(7);
            BitArray PedalTypeBitArray = new System.Collections.BitArray(new bool[2]
            {
                array.Get(9),
                array.Get(8)
            });
            bytes = new System.Byte[1];
            PedalTypeBitArray.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>((int)bytes[0], Ajuste.Config.ThrottleEtcFlags.PedalType);
            // Throttle 1 type uses positions 10 to 12. Throttle 2 below uses the same enum type at
            // 17 to 19, after the calibration and wire-inversion bits at 13 to 16.
            BitArray Throttle_1_TypeBitArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(12),
                array.Get(11),
                array.Get(10)
            });
            bytes = new System.Byte[1];
            Throttle_1_TypeBitArray.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>((int)bytes[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = array.Get(13);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = array.Get(14);
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = array.Get(15);
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = array.Get(16);
            BitArray Throttle_2_TypeBitArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(19),
                array.Get(18),
                array.Get(17)
            });
            bytes = new System.Byte[1];
            Throttle_2_TypeBitArray.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>((int)bytes[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }
        /// <summary>
        /// Decodes idle-control settings: an enable bit, two packed three-bit types at positions 1
        /// to 3 and 5 to 7, and single-bit options up to position 14.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (array.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.IdleFlags.IdleEnabled = array.Get(0);
            // Actuator type: positions 1, 2, 3 holding 1, 1, 0 give 4 + 2 = 6.
            BitArray ActuatorTypeBitArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(3),
                array.Get(2),
                array.Get(1)
            });
            byte[] bytes = new System.Byte[1];
            ActuatorTypeBitArray.CopyTo(bytes, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum<IdleFlagsType.ActuatorTypeEnum>((int)bytes[0], Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = array.Get(4);
            // Step motor type follows the actuator-automatic bit at 4 and spans positions 5 to 7,
            // weighted 4, 2 and 1.
            BitArray StepMotorTypeBitArray = new System.Collections.BitArray(new bool[3]
            {
                array.Get(7),
                array.Get(6),
                array.Get(5)
            });
            bytes = new System.Byte[1];
            StepMotorTypeBitArray.CopyTo(bytes, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum<IdleFlagsType.StepMotorTypeEnum>((int)bytes[0], Ajuste.Config.IdleFlags.StepMotorType);
            Ajuste.Config.IdleFlags.OpenTps_EN = array.Get(8);
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = array.Get(9);
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = array.Get(10);
            Ajuste.Config.IdleFlags.ACCorrection_EN = array.Get(11);
            Ajuste.Config.IdleFlags.IgnitionExitRamp = array.Get(12);
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = array.Get(13);
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = array.Get(14);
        }
    }
}
