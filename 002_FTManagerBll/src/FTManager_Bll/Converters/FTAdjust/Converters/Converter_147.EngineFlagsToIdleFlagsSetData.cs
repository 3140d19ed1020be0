/*
 * Decodes firmware 1.4.7 configuration blocks into the shared Ajuste.Config model, one private
 * SetData method per block, each overwriting its own section. The flag methods expand the buffer
 * into bits through BitMisc.ToReverseBitArray and stop if there are fewer bits than the block
 * needs. They then read single bits as bools or as 0/1 enum values, and pack groups of two or
 * three bits into a small integer for TryParseEnum. The table methods read consecutive ushorts
 * through one shared offset, scale them into doubles and rebuild fixed-capacity tables. No state
 * is shared between methods except Ajuste.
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
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor das configurações do dispositivo (Firmware 1.4.7)
    /// </summary>
    public partial class Converter_147 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from a block of at least 64 bits, using fixed bit
        /// positions from 0 to 62.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // The bit indexes below are positions in the array BitMisc.ToReverseBitArray returns,
            // not necessarily the raw byte bit order.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check comes before any assignment, so a short buffer throws without
            // changing EngineFlags.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Convert.ToInt32 on a bool gives 0 or 1, so each of these enums is chosen by one bit:
            // false becomes enum value 0 and true becomes 1.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)Convert.ToInt32(bits[0]);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)Convert.ToInt32(bits[1]);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)Convert.ToInt32(bits[2]);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)Convert.ToInt32(bits[3]);

            // WheelSesnor
            var xWheelSensor = new byte[1];
            // BitArray.CopyTo packs element 0 into the least significant bit of the byte, so bit 5
            // is the low bit and bit 4 the high bit. For example, bit 4 true and bit 5 false give
            // {false, true}, which is the byte 2.
            var wheelBits = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            wheelBits.CopyTo(xWheelSensor, 0);
            // The packed value goes through TryParseEnum, and the property's current WheelSensor
            // value is passed as the second argument.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)xWheelSensor[0])
                .TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)Convert.ToInt32(bits[6]);

            // CamSensor
            var xCamSensor = new byte[1];
            // Three bits are packed with bit 7 as the most significant. For example, bit 9 true,
            // bit 8 false and bit 7 true give 1 + 0 + 4 = 5 for CamSensor.
            var camBits = new BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) });
            camBits.CopyTo(xCamSensor, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)xCamSensor[0])
                .TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)Convert.ToInt32(bits[10]);

            // Bit 11 is copied straight into a bool with no enum mapping.
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];

            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)Convert.ToInt32(bits[12]);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)Convert.ToInt32(bits[13]);
            Ajuste.Config.EngineFlags.Distributor = bits[14];

            // IgOutputEdgeType
            var xIgnOutputEdge = new byte[1];
            // Bits 15 to 17 form IgnOutputEdge with bit 15 as the high bit. Bits 15 and 16 set
            // with bit 17 clear give 4 + 2 = 6.
            var outBits = new BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            outBits.CopyTo(xIgnOutputEdge, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)xIgnOutputEdge[0])
                .TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);

            // Bit 19, between RpmLoad_Enabled and BankA_Enabled, is not read by this method.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];

            // Bank A has an enable bit at 20 followed by a three-bit mode at 21 to 23, with 21 as
            // the high bit.
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            var xBankAMode = new byte[1];
            var bankABits = new BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            bankABits.CopyTo(xBankAMode, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)xBankAMode[0])
                .TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);
            // Bank B uses the same layout shifted by four bits: enable at 24 and mode at 25 to 27.
            // Both banks parse into BankModeEnum.
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            var xBankBMode = new byte[1];
            var bankBBits = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            bankBBits.CopyTo(xBankBMode, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)xBankBMode[0])
                .TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

            var xAngleMode = new byte[1];
            // AngleMode uses bits 28 and 29, with 28 as the high bit. Bits 30 and 31 are not read,
            // so the next field starts at bit 32.
            var angBits = new BitArray(new bool[] { bits.Get(29), bits.Get(28) });
            angBits.CopyTo(xAngleMode, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)xAngleMode[0])
                .TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            // Bits 32 to 35 are read as plain bools for the A and B startup and first-pulse
            // settings.
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);

            var xMode = new byte[1];
            // WheelCamSensorCondMode packs bits 37 (low) and 36 (high). Bit 36 alone set gives 2.
            var modeBits = new BitArray(new bool[] { bits.Get(37), bits.Get(36) });
            modeBits.CopyTo(xMode, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)xMode[0])
                .TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);

            var xTypeMods = new byte[1];
            // WheelType is the three bits 39 to 41, with 39 as the high bit. All three set give 7.
            var wheelTypeBits = new BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) });
            wheelTypeBits.CopyTo(xTypeMods, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)xTypeMods[0])
                .TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);

            var xHardCutMode = new byte[1];
            // HardCutMode packs bits 44 (low) and 43 (high), right after the HardCut_Enabled bit
            // at 42.
            var hardCutType = new BitArray(new bool[] { bits.Get(44), bits.Get(43) });
            hardCutType.CopyTo(xHardCutMode, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)xHardCutMode[0])
                .TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);

            // Bits 45 to 48 are independent enable bools.
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);

            var xMSDCutType = new byte[1];
            // MSDCutType packs bits 50 (low) and 49 (high), right after the MSDCut_Enabled bit at
            // 48.
            var msdType = new BitArray(new bool[] { bits.Get(50), bits.Get(49) });
            msdType.CopyTo(xMSDCutType, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)xMSDCutType[0])
                .TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);

            var xDwellMode = new byte[1];
            // DwellMode packs bits 55 (low) and 54 (high). Bit 55 alone set gives 1.
            var dwellType = new BitArray(new bool[] { bits.Get(55), bits.Get(54) });
            dwellType.CopyTo(xDwellMode, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)xDwellMode[0])
                .TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            // Bits 56 to 59 are read as bools, VeldeNixBus and VeldeNix_EN included.
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);

            var xHardCutValueMode = new byte[1];
            // HardCut_ValueMode packs bits 61 (low) and 60 (high). Both set give 3.
            var hardCutValueBits = new BitArray(new bool[] { bits.Get(61), bits.Get(60) });
            hardCutValueBits.CopyTo(xHardCutValueMode, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)xHardCutValueMode[0])
                .TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            // Bit 62 is the last one read. Bit 63 is covered by the 64-bit check but not used.
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
        }

        /// <summary>
        /// Rebuilds the injection angle table with exactly INJANGLETABLECAPACITY items, each made
        /// from three consecutive ushorts.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            var offset = 0;
            // The table is emptied first so that the keys 0 to capacity-1 added below do not meet
            // entries left over from an earlier load.
            Ajuste.Config.InjAngleTable.Table.Clear();

            // The item count comes from the capacity constant, not from the buffer length.
            for (var x = 0; x < InjectionAngleTable.INJANGLETABLECAPACITY; x++)
            {
                // offset is passed by ref, so ToUShort can carry the read position from one field
                // to the next. The buffer order is therefore Saida, Bancada, Angulo. Angulo is
                // stored in tenths, so a raw 1234 becomes 123.4.
                var item = new InjectionAngleItem
                {
                    Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offset),
                    Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offset),
                    Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10d
                };
                Ajuste.Config.InjAngleTable.Table.Add(x, item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table with IGNANGLETABLECAPACITY items of two ushorts each,
        /// output then angle.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            var offset = 0;
            // Cleared before refilling, for the same reason as the injection table: the keys
            // restart at 0.
            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (var x = 0; x < IgnitionAngleTable.IGNANGLETABLECAPACITY; x++)
            {
                // Angulo is scaled by 1/10 as in the injection table, so a raw 455 becomes 45.5.
                var item = new IgnitionAngleItem
                {
                    Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offset),
                    Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10d
                };
                Ajuste.Config.IgnAngleTable.Table.Add(x, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table with WHEELGAPSETUPTABLECAPACITY items of three ushorts
        /// each: gap teeth, teeth to the next gap, then threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            var offset = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();

            for (var x = 0; x < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; x++)
            {
                var item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref offset);
                item.TeethNextGap = buffer.ToUShort(ref offset);
                // The threshold uses a finer scale than the angles, thousandths, so a raw 750
                // becomes 0.75.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref offset)) / 1000d;
                Ajuste.Config.WheelGapTable.Table.Add(x, item);
            }
        }

        /// <summary>
        /// Fills EditionModeFlags from at least 16 bits. Only bits 0 to 12 are read, one bit per
        /// setting.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check comes before any assignment, so a short buffer leaves EditionModeFlags
            // untouched.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each bit is cast through Convert.ToInt32 to enum value 0 or 1, so every mode here
            // has exactly two states.
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[0]);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[1]);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[2]);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[3]);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[4]);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[5]);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[6]);
            // Bits 7 and 8 map to PinModeEnum instead of EditionModeEnum, still as a single 0/1
            // bit each.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)Convert.ToInt32(bits[7]);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)Convert.ToInt32(bits[8]);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[9]);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[10]);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[11]);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[12]);
        }

        /// <summary>
        /// Fills LaunchControlFlags from at least 16 bits and uses all of bits 0 to 15. Most are
        /// single-bit bools or 0/1 enums, plus one two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            // Bits 6, 7, 8, 9, 10 and 12 select between enum values 0 and 1 of their types.
            // Two-step, three-step and burnout share LaunchAdvancedModeEnum.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)Convert.ToInt32(bits[6]);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)Convert.ToInt32(bits[7]);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)Convert.ToInt32(bits[8]);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)Convert.ToInt32(bits[9]);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)Convert.ToInt32(bits[10]);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)Convert.ToInt32(bits[12]);

            var xInputMode = new byte[1];
            // TwoStepInputMode packs bits 14 (low) and 13 (high). For example, bit 13 set and bit
            // 14 clear give 2.
            var modeBits = new BitArray(new bool[] { bits.Get(14), bits.Get(13) });
            modeBits.CopyTo(xInputMode, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)xInputMode[0])
                .TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            // Bit 15 is the last bit of the 16-bit block.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Fills ThrottleEtcFlags from at least 32 bits, reading bits 0 to 19. Most fields are
        /// packed groups of two or three bits.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var xTpsType = new byte[1];
            // TpsType packs bits 1 (low) and 0 (high). Bit 0 alone set gives 2.
            var tpsBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            tpsBits.CopyTo(xTpsType, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)xTpsType[0])
                .TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

            var xThrottleSpeed = new byte[1];
            // ThrottleSpeed is bits 2 to 4 with bit 2 as the high bit. Bits 2 and 4 set give 4 + 1
            // = 5.
            var throttleBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) });
            throttleBits.CopyTo(xThrottleSpeed, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)xThrottleSpeed[0])
                .TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            var xPedalMode = new byte[1];
            var pedalModeBits = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            pedalModeBits.CopyTo(xPedalMode, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)xPedalMode[0])
                .TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

            var xPedalType = new byte[1];
            var pedalTypeBits = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            pedalTypeBits.CopyTo(xPedalType, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)xPedalType[0])
                .TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

            var xThrottle1Type = new byte[1];
            // Throttle_1_Type uses bits 10 to 12 with bit 10 high. Its calibrated flag follows at
            // bit 13.
            var throttle1TypeBits = new BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) });
            throttle1TypeBits.CopyTo(xThrottle1Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)xThrottle1Type[0])
                .TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];

            // Bits 14 to 16 are bools. Throttle_2_Calibrated comes before the Throttle_2_Type
            // field, which sits at bits 17 to 19.
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];

            var xThrottle2Type = new byte[1];
            var throttle2Bits = new BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) });
            throttle2Bits.CopyTo(xThrottle2Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)xThrottle2Type[0])
                .TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Fills IdleFlags from at least 16 bits, reading bits 0 to 11: an enable bit, two
        /// three-bit type fields and five bools.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];

            var xActuatorType = new byte[1];
            // ActuatorType is bits 1 to 3 with bit 1 as the high bit. Bits 1 and 3 set give 4 + 1
            // = 5.
            var actuatorBits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            actuatorBits.CopyTo(xActuatorType, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)xActuatorType[0])
                .TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);
            // Bit 4 sits between the two three-bit fields, so StepMotorType starts at bit 5.
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];

            var xStepMotorType = new byte[1];
            var stepMotorBits = new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            stepMotorBits.CopyTo(xStepMotorType, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)xStepMotorType[0])
                .TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 11 are independent enable bools. Bits 12 to 15 of the checked 16 are not
            // read.
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
        }
    }
}
