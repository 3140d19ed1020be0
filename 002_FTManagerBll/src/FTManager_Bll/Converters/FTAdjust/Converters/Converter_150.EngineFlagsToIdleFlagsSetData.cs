/*
 * Unpacks binary configuration blocks into the shared Ajuste.Config object, one private SetData
 * method per block. The flag methods read each boolean from a BitArray built by
 * BitMisc.ToReverseBitArray and turn multi-bit fields into small integers before mapping them to
 * enums. The table methods read consecutive unsigned 16-bit values through one offset and rebuild
 * their table from scratch. Each method touches only its own section of Ajuste.Config, so they can
 * be called in any order. Each method overwrites the values already in that section.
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

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from a block of at least 64 bits, read with 1-based
        /// numbering (bits[n - 1] is bit n). Single bits map straight to bools or to two-valued
        /// enums. Groups of two or three bits are packed into a byte and converted with
        /// TryParseEnum.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Captura todos os bits do buffer
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Checked before any property is written, so a short buffer throws and leaves
            // EngineFlags as it was instead of partly updated.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A single bit casts to enum value 0 when clear and 1 when set.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[1 - 1] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[2 - 1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[3 - 1] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[4 - 1] ? 1 : 0);
            // Bits 5  (0x10) & 6 (0x20)
            byte[] wheelSensorValue = new byte[1];
            // The bool array constructor puts the first element at index 0, and CopyTo packs index
            // 0 into the byte's least significant bit. Bit 6 therefore counts 1 and bit 5 counts
            // 2. For example, bit 5 set and bit 6 clear gives {false, true}, which is the byte
            // value 2.
            BitArray wheelSensorBits = new BitArray(new bool[] { bits[6 - 1], bits[5 - 1] });
            // A one-byte target is enough because no group here is wider than three bits, so the
            // packed value stays within 0..7.
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // The packed number goes through TryParseEnum rather than a direct cast, and the
            // property's present value is passed in as the argument.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[7 - 1] ? 1 : 0);
            // Bits 8, 9 & 10
            byte[] camSensorValue = new byte[1];
            // Three-bit group with the highest-numbered bit as least significant: bit 10 counts 1,
            // bit 9 counts 2 and bit 8 counts 4. For example, bits 8 and 10 set give {true, false,
            // true}, which is 1 + 4 = 5.
            BitArray camSensorBits = new BitArray(new bool[] { bits[10 - 1], bits[9 - 1], bits[8 - 1] });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[11 - 1] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[12 - 1];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[13 - 1] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[14 - 1] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bits[15 - 1];
            // Bits 16, 17 & 18
            byte[] ignOutputEdgeValue = new byte[1];
            // Same packing as the other three-bit groups: bit 18 counts 1, bit 17 counts 2 and bit
            // 16 counts 4.
            BitArray ignOutputEdgeBits = new BitArray(new bool[] { bits[18 - 1], bits[17 - 1], bits[16 - 1] });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[19 - 1];
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[21 - 1];
            // Bits 22, 23 & 24
            byte[] bankAModeValue = new byte[1];
            // Bank A mode comes from bits 22..24, with bit 22 as the high bit.
            BitArray bankAModeBits = new BitArray(new bool[] { bits[24 - 1], bits[23 - 1], bits[22 - 1] });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[25 - 1];
            // Bits 26, 27 & 28
            byte[] bankBModeValue = new byte[1];
            // Bank B mode comes from bits 26..28 and is parsed with the same BankModeEnum as bank
            // A, so both banks share one set of mode values.
            BitArray bankBModeBits = new BitArray(new bool[] { bits[28 - 1], bits[27 - 1], bits[26 - 1] });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);
            // Bits 29 & 30
            byte[] angleModeValue = new byte[1];
            // Two-bit group: bit 30 counts 1 and bit 29 counts 2, giving 0..3.
            BitArray angleModeBits = new BitArray(new bool[] { bits[30 - 1], bits[29 - 1] });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);
            // Start-up and first-pulse flags resume at bit 33, with one bit per bank.
            Ajuste.Config.EngineFlags.StartUpA = bits[33 - 1];

            Ajuste.Config.EngineFlags.StartUpB = bits[34 - 1];
            Ajuste.Config.EngineFlags.FirstPulseA = bits[35 - 1];
            Ajuste.Config.EngineFlags.FirstPulseB = bits[36 - 1];
            // Bits 37 & 38
            byte[] wheelCamSensorCondModeValue = new byte[1];
            BitArray wheelCamSensorCondModeBits = new BitArray(new bool[] { bits[38 - 1], bits[37 - 1] });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits[39 - 1];
            // Bits 40, 41 & 42
            byte[] wheelTypeValue = new byte[1];
            // Wheel type: bit 42 counts 1, bit 41 counts 2 and bit 40 counts 4.
            BitArray wheelTypeBits = new BitArray(new bool[] { bits[42 - 1], bits[41 - 1], bits[40 - 1] });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits[43 - 1];
            // Bits 44 & 45
            byte[] hardCutModeValue = new byte[1];
            BitArray hardCutModeBits = new BitArray(new bool[] { bits[45 - 1], bits[44 - 1] });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits[46 - 1];
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits[47 - 1];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits[48 - 1];
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits[49 - 1];
            // Bits 50 & 51
            byte[] msdCutTypeValue = new byte[1];
            BitArray msdCutTypeBits = new BitArray(new bool[] { bits[51 - 1], bits[50 - 1] });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits[52 - 1];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits[53 - 1];
            Ajuste.Config.EngineFlags.OutputPins_EN = bits[54 - 1];
            // Bits 55 & 56
            byte[] dwellModeValue = new byte[1];
            BitArray dwellModeBits = new BitArray(new bool[] { bits[56 - 1], bits[55 - 1] });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits[57 - 1];
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits[58 - 1];
            Ajuste.Config.EngineFlags.VeldeNixBus = bits[59 - 1];
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits[60 - 1];
            // Bits 61 & 62
            byte[] hardCutValueModeValue = new byte[1];
            // Bits 61 and 62 form a mode field separate from the hard-cut mode in bits 44 and 45;
            // bit 62 is the low bit.
            BitArray hardCutValueModeBits = new BitArray(new bool[] { bits[62 - 1], bits[61 - 1] });
            hardCutValueModeBits.CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardCutValueModeValue[0]).TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            // Bit 63 is the highest bit this method reads.
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits[63 - 1];
        }

        /// <summary>
        /// Rebuilds the injection angle table with exactly INJANGLETABLECAPACITY entries, each made
        /// of three consecutive unsigned 16-bit values: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // One offset, passed by ref, so each ToUShort call continues where the previous one
            // stopped and entries are read back to back.
            int offset = 0;

            // Cleared first so the table holds only the entries read in this call, keyed 0 to
            // capacity - 1.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem Item = new InjectionAngleItem();
                // Raw numbers cast straight to the output and bank enums.
                Item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offset);
                Item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offset);
                // The angle is stored in tenths: a raw value of 1234 becomes 123.4.
                Item.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10.0;
                Ajuste.Config.InjAngleTable.Table.Add(i, Item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table with IGNANGLETABLECAPACITY entries of two 16-bit
        /// values each: output, then angle in tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offset = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem Item = new IgnitionAngleItem();
                Item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offset);
                // A raw value of 905 becomes an angle of 90.5.
                Item.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(i, Item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table with WHEELGAPSETUPTABLECAPACITY entries. Each entry holds
        /// two integer counts followed by a scaled threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offset = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref offset);
                item.TeethNextGap = buffer.ToUShort(ref offset);
                // The threshold is stored in thousandths: a raw value of 1500 becomes 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref offset)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Maps the first 14 bits of a block of at least 16 bits to the edition-mode settings, one
        /// bit each, read 1-based like the engine flags.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any assignment, so a short buffer leaves
            // EditionModeFlags untouched.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Clear gives enum value 0 and set gives 1.
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[2 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[3 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[5 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[6 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[7 - 1] ? 1 : 0);
            // Bits 8 and 9 use PinModeEnum instead of EditionModeEnum, with the same 0/1 mapping.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bits[8 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bits[9 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bits[10 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bits[11 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bits[12 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[13 - 1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[14 - 1] ? 1 : 0);
        }

        /// <summary>
        /// Fills LaunchControlFlags from a block of at least 16 bits and uses all 16: mostly direct
        /// bools or 0/1 enum casts, plus one two-bit field in bits 14 and 15.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Rejects blocks shorter than 16 bits before writing anything.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[1 - 1];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[2 - 1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[3 - 1];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[4 - 1];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[5 - 1];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[6 - 1];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[7 - 1] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(bits[8 - 1] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits[9 - 1] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[10 - 1] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(bits[11 - 1] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[12 - 1];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[13 - 1] ? 1 : 0);
            // Bits 14 & 15
            byte[] twoStepInputModeValue = new byte[1];
            // Bit 15 counts 1 and bit 14 counts 2. For example, only bit 14 set gives {false,
            // true}, which is the value 2.
            BitArray twoStepInputModeBits = new BitArray(new bool[] { bits[15 - 1], bits[14 - 1] });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputModeValue[0]).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            // Bit 16 is the last bit of the 16-bit block.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[16 - 1];
        }

        /// <summary>
        /// Fills ThrottleEtcFlags from a block that must hold at least 32 bits. Type, speed and
        /// mode fields are packed groups of two or three bits; calibration and wiring states are
        /// single bools.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The 32-bit minimum is checked before the first field is decoded.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1 & 2
            byte[] tpsTypeValue = new byte[1];
            // TPS type: bit 2 counts 1 and bit 1 counts 2.
            BitArray tpsTypeBits = new BitArray(new bool[] { bits[2 - 1], bits[1 - 1] });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);
            // Bits 3,4 & 5
            byte[] throttleSpeedValue = new byte[1];
            // Throttle speed: bit 5 counts 1, bit 4 counts 2 and bit 3 counts 4, giving 0..7
            // before TryParseEnum.
            BitArray throttleSpeedBits = new BitArray(new bool[] { bits[5 - 1], bits[4 - 1], bits[3 - 1] });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            // Bits 6 & 7
            byte[] pedalModeValue = new byte[1];
            BitArray pedalModeBits = new BitArray(new bool[] { bits[7 - 1], bits[6 - 1] });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[8 - 1];
            // Bits 9 & 10
            byte[] pedalTypeValue = new byte[1];
            BitArray pedalTypeBits = new BitArray(new bool[] { bits[10 - 1], bits[9 - 1] });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);
            // Bits 11, 12 & 13
            byte[] throttle1TypeValue = new byte[1];
            BitArray throttle1TypeBits = new BitArray(new bool[] { bits[13 - 1], bits[12 - 1], bits[11 - 1] });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            // Calibration and motor wiring flags sit one bit each in bits 14..17, between the two
            // throttle type groups.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[14 - 1];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[15 - 1];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[16 - 1];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[17 - 1];
            // Bits 18, 19 & 20
            byte[] throttle2TypeValue = new byte[1];
            BitArray throttle2TypeBits = new BitArray(new bool[] { bits[20 - 1], bits[19 - 1], bits[18 - 1] });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Fills IdleFlags from a block of at least 16 bits: an enable bit, two three-bit type
        /// fields, the automatic flag and four correction enables in bits 9..12.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A short buffer throws before IdleEnabled or any other idle field changes.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[1 - 1];
            // Bits 2, 3 & 4
            byte[] actuatorTypeValue = new byte[1];
            // Actuator type: bit 4 counts 1, bit 3 counts 2 and bit 2 counts 4. For example, bits
            // 2 and 3 set give {false, true, true}, which is 6.
            BitArray actuatorTypeBits = new BitArray(new bool[] { bits[4 - 1], bits[3 - 1], bits[2 - 1] });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorTypeValue[0]).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[5 - 1];

            // Bits 6, 7 & 8
            byte[] stepMotorTypeValue = new byte[1];
            BitArray stepMotorTypeBits = new BitArray(new bool[] { bits[8 - 1], bits[7 - 1], bits[6 - 1] });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);
            // Each correction flag is a plain bool taken from one bit.
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[9 - 1];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[10 - 1];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[11 - 1];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[12 - 1];
        }
    }
}
