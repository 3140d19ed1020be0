/*
 * Decodes packed configuration blocks, each passed in as a ByteArray, into the engine, table,
 * edition-mode, launch-control, throttle and idle sections of Ajuste.Config. The flag decoders
 * turn the buffer into a BitArray through BitMisc.ToReverseBitArray and throw
 * InvalidOperationException when it has too few bits. They then read fixed positions: single bits
 * become booleans or two-valued enums, and runs of two or three bits are rebuilt into a small
 * integer and mapped through TryParseEnum. The table decoders clear their target table and refill
 * it entry by entry from consecutive unsigned 16-bit values, scaling angles and thresholds into
 * doubles. Every method writes straight into the shared Ajuste.Config object and returns nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_145 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from one packed flag block. Each property takes either a
        /// fixed position or a run of two or three adjacent positions in the bit array.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index below refers to a position in the array returned by ToReverseBitArray,
            // so the whole field layout depends on the ordering that helper produces.
            BitArray reversedBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read below is 62, so a buffer that yields fewer than 64 bits is
            // rejected before any EngineFlags property is assigned. A longer buffer is accepted,
            // and the bits past those positions are never looked at.
            if (reversedBits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // A set bit casts to enum value 1 and a clear bit to 0. The cast does not check that
            // the enum defines either value.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(reversedBits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(reversedBits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(reversedBits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(reversedBits[3] ? 1 : 0);

            // One byte is enough because at most three bits are copied into it, which gives values
            // 0 to 7.
            byte[] byteEngineFlags = new byte[1];
            // BitArray.CopyTo puts element 0 into the least significant bit of the byte. Listing
            // bit 5 before bit 4 therefore makes bit 4 the high-order bit: bit 4 set and bit 5
            // clear gives 2, and both set gives 3.
            BitArray bits = new BitArray(new bool[] { reversedBits.Get(5), reversedBits.Get(4) });
            bits.CopyTo(byteEngineFlags, 0);
            // The decoded number goes through TryParseEnum together with the property's current
            // value, and whatever it returns replaces the property.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)byteEngineFlags[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(reversedBits[6] ? 1 : 0);
            byte[] byteCamSensor = new byte[1];
            // Three bits are listed highest-numbered first, so bit 7 becomes the high-order bit.
            // Bits 7, 8 and 9 equal to 1, 0 and 1 give 4 + 0 + 1 = 5.
            bits = new BitArray(new bool[] { reversedBits.Get(9), reversedBits.Get(8), reversedBits.Get(7) });
            bits.CopyTo(byteCamSensor, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)byteCamSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(reversedBits[10] ? 1 : 0);
            // Some single bits are stored directly as booleans instead of being cast to an enum.
            Ajuste.Config.EngineFlags.Ignition_Enabled = reversedBits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(reversedBits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(reversedBits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = reversedBits[14];
            byte[] byteIgnOutputEdge = new byte[1];
            // IgnOutputEdge follows the same three-bit scheme over positions 15 to 17, with 15 as
            // the high-order bit.
            bits = new BitArray(new bool[] { reversedBits.Get(17), reversedBits.Get(16), reversedBits.Get(15) });
            bits.CopyTo(byteIgnOutputEdge, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)byteIgnOutputEdge[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = reversedBits[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = reversedBits[20];
            byte[] byteBankA_Mode = new byte[1];
            // BankA_Mode and BankB_Mode each follow their own enable bit, at 20 and 24, and take
            // the three positions after it.
            bits = new BitArray(new bool[] { reversedBits.Get(23), reversedBits.Get(22), reversedBits.Get(21) });
            bits.CopyTo(byteBankA_Mode, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)byteBankA_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = reversedBits[24];
            byte[] byteBankB_Mode = new byte[1];
            bits = new BitArray(new bool[] { reversedBits.Get(27), reversedBits.Get(26), reversedBits.Get(25) });
            bits.CopyTo(byteBankB_Mode, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)byteBankB_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            byte[] byteAngleMode = new byte[1];
            // AngleMode is a two-bit field. Bit 28 set alone gives 2, and bit 29 set alone gives
            // 1.
            bits = new BitArray(new bool[] { reversedBits.Get(29), reversedBits.Get(28) });
            bits.CopyTo(byteAngleMode, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)byteAngleMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);
            Ajuste.Config.EngineFlags.StartUpA = reversedBits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = reversedBits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = reversedBits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = reversedBits.Get(35);
            byte[] byteWheelCamSensorCondMode = new byte[1];
            bits = new BitArray(new bool[] { reversedBits.Get(37), reversedBits.Get(36) });
            bits.CopyTo(byteWheelCamSensorCondMode, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)byteWheelCamSensorCondMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = reversedBits.Get(38);
            byte[] byteWheelType = new byte[1];
            // WheelType spans 39 to 41. Bit 39 set alone gives 4, and all three set give 7.
            bits = new BitArray(new bool[] { reversedBits.Get(41), reversedBits.Get(40), reversedBits.Get(39) });
            bits.CopyTo(byteWheelType, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)byteWheelType[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = reversedBits.Get(42);
            byte[] byteHardCutMode = new byte[1];
            // HardCutMode uses 43 and 44, right after the HardCut_Enabled bit at 42, and is
            // distinct from HardCut_ValueMode at 60 and 61.
            bits = new BitArray(new bool[] { reversedBits.Get(44), reversedBits.Get(43) });
            bits.CopyTo(byteHardCutMode, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)byteHardCutMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = reversedBits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = reversedBits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = reversedBits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = reversedBits.Get(48);
            byte[] byteMSDCutEnabledType = new byte[1];
            // The pair at 49 and 50 feeds MSDCutType, with bit 49 as the high-order bit, as with
            // every grouped field here.
            bits = new BitArray(new bool[] { reversedBits.Get(50), reversedBits.Get(49) });
            bits.CopyTo(byteMSDCutEnabledType, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)byteMSDCutEnabledType[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = reversedBits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = reversedBits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = reversedBits.Get(53);
            byte[] byteDwellMode = new byte[1];
            // DwellMode spans 54 and 55: both set give 3.
            bits = new BitArray(new bool[] { reversedBits.Get(55), reversedBits.Get(54) });
            bits.CopyTo(byteDwellMode, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)byteDwellMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = reversedBits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = reversedBits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = reversedBits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = reversedBits.Get(59);
            byte[] byteHardCut_ValueMode = new byte[1];
            bits = new BitArray(new bool[] { reversedBits.Get(61), reversedBits.Get(60) });
            bits.CopyTo(byteHardCut_ValueMode, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)byteHardCut_ValueMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            // Position 62 is the highest one read, and the 64-bit check above covers it.
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = reversedBits.Get(62);
        }

        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY consecutive entries. Each
        /// entry is made of three unsigned 16-bit values: output, bank, and angle in tenths, so
        /// each entry takes six bytes.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // The same offset is passed by reference to every ToUShort call, so the reads consume
            // the buffer in field order, one entry after another, starting at its first byte.
            int offsetBuffer = 0;
            // Clearing first leaves the table holding only keys 0 through capacity minus one, all
            // decoded from this buffer.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem injAngleItem = new InjectionAngleItem();
                // Raw values are cast to the enum without any range check.
                injAngleItem.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offsetBuffer);
                injAngleItem.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offsetBuffer);
                // Converting to double before dividing keeps the fraction: a raw 125 becomes 12.5,
                // where integer division would give 12.
                injAngleItem.Angulo = Convert.ToDouble(buffer.ToUShort(ref offsetBuffer)) / 10;
                Ajuste.Config.InjAngleTable.Table.Add(i, injAngleItem);
            }
        }

        /// <summary>
        /// Uses the same scheme as the injection table but with two values per entry, output and
        /// angle, so each entry takes four bytes.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offsetBuffer = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem ignAngleItem = new IgnitionAngleItem();
                ignAngleItem.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offsetBuffer);
                // The angle is again stored in tenths: a raw 3605 becomes 360.5.
                ignAngleItem.Angulo = Convert.ToDouble(buffer.ToUShort(ref offsetBuffer)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(i, ignAngleItem);
            }
        }

        /// <summary>
        /// Each entry holds two raw tooth counts, used as they are, and a threshold stored in
        /// thousandths. That makes three ushorts, or six bytes, per entry.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offsetBuffer = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem wheelGapItem = new WheelGapSetupItem();
                wheelGapItem.GapTeeth = buffer.ToUShort(ref offsetBuffer);
                wheelGapItem.TeethNextGap = buffer.ToUShort(ref offsetBuffer);
                // A raw 1500 becomes 1.5, and a raw 250 becomes 0.25.
                wheelGapItem.Threshold = Convert.ToDouble(buffer.ToUShort(ref offsetBuffer)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, wheelGapItem);
            }
        }

        /// <summary>
        /// Decodes thirteen single-bit edition-mode switches at positions 0 to 12 of the reversed
        /// bit array.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray reversedBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Positions 0 to 12 are read below, and the 16-bit minimum covers all of them.
            if (reversedBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(reversedBits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[6] ? 1 : 0);
            // Bits 7 and 8 cast to PinModeEnum instead of EditionModeEnum, with the same mapping
            // of 0 and 1.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(reversedBits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(reversedBits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(reversedBits[12] ? 1 : 0);
        }

        /// <summary>
        /// Reads all sixteen positions: fourteen single bits that are booleans or two-valued enums,
        /// and one two-bit field at 13 and 14.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray reversedBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (reversedBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = reversedBits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = reversedBits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = reversedBits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = reversedBits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = reversedBits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = reversedBits[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(reversedBits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(reversedBits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(reversedBits[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(reversedBits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(reversedBits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = reversedBits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(reversedBits[12] ? 1 : 0);
            byte[] byteLaunchControlFlags = new byte[1];
            // Bit 13 is the high-order bit of TwoStepInputMode: bit 13 set alone gives 2, and bit
            // 14 set alone gives 1.
            BitArray bits = new BitArray(new bool[] { reversedBits.Get(14), reversedBits.Get(13) });
            bits.CopyTo(byteLaunchControlFlags, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)byteLaunchControlFlags[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = reversedBits[15];
        }

        /// <summary>
        /// Decodes throttle and pedal settings from positions 0 to 19. These are two- and three-bit
        /// type codes mixed with single calibration and wiring bits, and the 32-bit minimum covers
        /// all of them.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray reversedBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (reversedBits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] byteTpsType = new byte[1];
            // TpsType starts at position 0, with bit 0 as the high-order bit: bits 0 and 1 both
            // set give 3.
            BitArray bits = new BitArray(new bool[] { reversedBits.Get(1), reversedBits.Get(0) });
            bits.CopyTo(byteTpsType, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)byteTpsType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] byteThrottleSpeed = new byte[1];
            // For ThrottleSpeed, bits 2, 3 and 4 equal to 0, 1 and 1 give 0 + 2 + 1 = 3.
            bits = new BitArray(new bool[] { reversedBits.Get(4), reversedBits.Get(3), reversedBits.Get(2) });
            bits.CopyTo(byteThrottleSpeed, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)byteThrottleSpeed[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            byte[] bytePedalMode = new byte[1];
            bits = new BitArray(new bool[] { reversedBits.Get(6), reversedBits.Get(5) });
            bits.CopyTo(bytePedalMode, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)bytePedalMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = reversedBits[7];
            byte[] bytePedalType = new byte[1];
            bits = new BitArray(new bool[] { reversedBits.Get(9), reversedBits.Get(8) });
            bits.CopyTo(bytePedalType, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)bytePedalType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] byteThrottle_1_Type = new byte[1];
            // Throttle_1_Type spans 10 to 12 and Throttle_2_Type spans 17 to 19. In each, the
            // lowest-numbered position carries the value 4.
            bits = new BitArray(new bool[] { reversedBits.Get(12), reversedBits.Get(11), reversedBits.Get(10) });
            bits.CopyTo(byteThrottle_1_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)byteThrottle_1_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = reversedBits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = reversedBits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = reversedBits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = reversedBits[16];
            byte[] byteThrottle_2_Type = new byte[1];
            bits = new BitArray(new bool[] { reversedBits.Get(19), reversedBits.Get(18), reversedBits.Get(17) });
            bits.CopyTo(byteThrottle_2_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)byteThrottle_2_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Decodes idle-control settings from positions 0 to 11: an enable bit, two three-bit type
        /// codes, an automatic-actuator bit and four correction enables.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray reversedBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (reversedBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.IdleFlags.IdleEnabled = reversedBits[0];
            byte[] byteActuatorType = new byte[1];
            // ActuatorType spans 1 to 3 with bit 1 as the high-order bit, so bit 1 set alone gives
            // 4.
            BitArray bits = new BitArray(new bool[] { reversedBits.Get(3), reversedBits.Get(2), reversedBits.Get(1) });
            bits.CopyTo(byteActuatorType, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)byteActuatorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = reversedBits[4];
            byte[] byteStepMotorType = new byte[1];
            // StepMotorType spans 5 to 7 in the same way: bits 5, 6 and 7 equal to 0, 0 and 1 give
            // 1.
            bits = new BitArray(new bool[] { reversedBits.Get(7), reversedBits.Get(6), reversedBits.Get(5) });
            bits.CopyTo(byteStepMotorType, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)byteStepMotorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);
            Ajuste.Config.IdleFlags.OpenTps_EN = reversedBits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = reversedBits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = reversedBits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = reversedBits[11];
        }
    }
}
