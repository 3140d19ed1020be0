/*
 * Unpacks device data buffers into the sections of Ajuste.Config, one method per section. For flag
 * blocks, Util.BitMisc.ToReverseBitArray first turns the buffer into a BitArray. A single bit then
 * becomes a bool or is cast straight to a two-value enum. A field spanning two or three bits is
 * copied in reverse order into a small BitArray, packed into one byte and passed through
 * TryParseEnum. Table blocks are read as consecutive unsigned 16-bit values through a position
 * index, scaled, and used to replace the table's previous contents. The only shared state is
 * Ajuste.Config, and each method writes a different section of it without reading what another
 * method produced.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_131 : IConverter
    {
        /// <summary>
        /// Maps a flag buffer onto Ajuste.Config.EngineFlags by fixed bit positions from 0 to 55,
        /// overwriting the properties one by one in the order below. Single-bit enums are cast
        /// directly from 0 or 1, while wider fields are assembled first.
        /// </summary>
        private void EngineFlags_SetData(Util.ByteArray buffer)
        {
            // The length check that follows runs before any assignment. A buffer under 64 bits
            // throws InvalidOperationException and leaves EngineFlags exactly as it was.
            BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // Check correct buffer
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Engine Type
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] ? 1 : 0);

            // Main Map
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] ? 1 : 0);

            // TPS Idle Map
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] ? 1 : 0);

            // Fast Map
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] ? 1 : 0);

            // WheelSensor
            byte[] wheelSensorValue = new byte[1];
            // The bits are listed high-to-low, so the later wire bit lands in BitArray index 0 and
            // becomes the value's least significant bit; for example bit 5 set and bit 4 clear
            // gives wheelSensorValue[0] = 1, and both set gives 3.
            BitArray wheelSensorBits = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            // Two bits fit in the single destination byte, so the packed value ranges from 0 to 3
            // and the byte's higher bits stay zero.
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);

            // WheelSensorEdge
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] ? 1 : 0);

            // CamSensor
            byte[] camSensorValue = new byte[1];
            // Same packing with three bits: bit 9 is the least significant and bit 7 the most. Bit
            // 7 alone gives 4, bits 9 and 7 together give 5, and the range is 0 to 7.
            BitArray camSensorBits = new BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);

            // CamSensorEdge
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] ? 1 : 0);

            // Ignition_Enabled
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];

            // WastedSpark
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] ? 1 : 0);

            // IgnCoil
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] ? 1 : 0);

            // Distributor
            Ajuste.Config.EngineFlags.Distributor = bits[14];


            // Ignition Output Edge
            byte[] ignOutputEdgeValue = new byte[1];
            // Bits 17, 16 and 15 run from least to most significant, so bits 17 and 16 set with 15
            // clear give 3.
            BitArray ignOutputEdgeBits = new BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            // RpmLoad
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];

            // Bank A Enabled
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];

            // Bank A Mode
            byte[] bankAModeValue = new byte[1];
            // Bank A mode reads bits 23 to 21 with bit 23 lowest, so only bit 21 set gives 4.
            BitArray bankAModeBits = new BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            // Bank B Enabled
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];

            // BankB_Mode
            byte[] bankBModeValue = new byte[1];
            // Bank B mode mirrors Bank A four positions higher, with bit 27 lowest and bit 25
            // highest, so bits 26 and 25 set give 6.
            BitArray bankBModeBits = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            // Angle Mode
            byte[] angleModeValue = new byte[1];
            // Two-bit field with bit 29 as the low bit and 28 as the high bit, so bit 28 alone
            // gives 2.
            BitArray angleModeBits = new BitArray(new bool[] { bits.Get(29), bits.Get(28) });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // StartUpA
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);

            // StartUpB
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);

            // FirstPulseA
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);

            // FirstPulseB
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);

            // Wheel CamSensor Condition Mode
            byte[] wheelCamSensorCondModeValue = new byte[1];
            // Bit 37 is the low bit and bit 36 the high one, giving values 0 to 3.
            BitArray wheelCamSensorCondModeBits = new BitArray(new bool[] { bits.Get(37), bits.Get(36) });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            // Injection Cyl Trim Hi Map Enabled
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);

            // WheelType
            byte[] wheelTypeValue = new byte[1];
            // Wheel type spans bits 41 to 39 with bit 41 lowest; all three set give 7.
            BitArray wheelTypeBits = new BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            // Hard Cut Enabled
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);

            // Hard Cut Mode
            byte[] hardCutModeValue = new byte[1];
            // Bits 44 (low) and 43 (high) form the hard cut mode, so bit 43 alone gives 2 and both
            // give 3.
            BitArray hardCutModeBits = new BitArray(new bool[] { bits.Get(44), bits.Get(43) });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            // Cut Off Enabled
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);

            // Max Ignition Timing Enabled
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);

            // Min Ignition Timing Enabled
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);

            // MSD Cut Enabled
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);

            // MSD Cut Type
            byte[] msdCutTypeValue = new byte[1];
            // MSD cut type uses bit 50 as the low bit and 49 as the high bit, so bit 50 alone
            // gives 1.
            BitArray msdCutTypeBits = new BitArray(new bool[] { bits.Get(50), bits.Get(49) });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            // Bank A Cylinder Trim - EN
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);

            // Bank B Cylinder Trim - EN
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);

            // Output Pins Enabled
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);

            // Dwell Mode
            byte[] dwellModeValue = new byte[1];
            // Dwell mode is the highest field read here, from bits 55 (low) and 54 (high).
            // BitArray.Get would throw on a shorter array, but the 64-bit check at the top already
            // rules that out.
            BitArray dwellModeBits = new BitArray(new bool[] { bits.Get(55), bits.Get(54) });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

        }

        /// <summary>
        /// Rebuilds the injection angle table from fixed records of three unsigned 16-bit values
        /// (output, bank, angle), one record per slot up to INJANGLETABLECAPACITY. The buffer
        /// therefore has to supply six bytes per slot.
        /// </summary>
        private void InjAngleTable_SetData(Util.ByteArray buffer)
        {
            // Byte offset into the buffer, passed by reference to every ToUShort call. The reads
            // walk through the records in field order and must stay in this sequence to match the
            // layout.
            int positionIndex = 0;

            // Clearing first means the table ends with exactly the entries read in this call,
            // keyed from 0 to capacity minus one.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem item = new InjectionAngleItem();

                // An enum cast keeps any number, so a raw value with no named member is still
                // stored as that number.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref positionIndex);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref positionIndex);
                // The angle is sent in tenths, and converting to double before dividing keeps the
                // fraction. For example, 905 becomes 90.5 where ushort integer division would give
                // 90; the full range is 0 to 6553.5.
                item.Angulo = (Convert.ToDouble(buffer.ToUShort(ref positionIndex))) / 10;

                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Same record reading as the injection table, but with four-byte records holding an output
        /// enum and an angle in tenths, for IGNANGLETABLECAPACITY slots.
        /// </summary>
        private void IgnAngleTable_SetData(Util.ByteArray buffer)
        {
            // Cursor advanced by each by-reference ToUShort call, so output must be read before
            // angle in every record.
            int positionIndex = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref positionIndex);
                // Angle scaling matches the injection table, so raw 1200 becomes 120.0.
                item.Angulo = (Convert.ToDouble(buffer.ToUShort(ref positionIndex))) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads WHEELGAPSETUPTABLECAPACITY six-byte records of gap tooth count, teeth to the next
        /// gap and threshold, replacing the whole wheel gap table.
        /// </summary>
        private void WheelGapTable_SetData(Util.ByteArray buffer)
        {
            int positionIndex = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();

                // The two counts are stored exactly as read, with no scaling.
                item.GapTeeth = buffer.ToUShort(ref positionIndex);
                item.TeethNextGap = buffer.ToUShort(ref positionIndex);
                // Threshold is sent in thousandths: 1250 becomes 1.25, and the largest raw value
                // 65535 gives 65.535.
                item.Threshold = (Convert.ToDouble(buffer.ToUShort(ref positionIndex))) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Maps bits 0 to 12 onto EditionModeFlags. Every field is a two-value enum chosen by one
        /// bit, so a set bit stores 1 and a clear bit stores 0.
        /// </summary>
        private void EditionModeFlags_SetData(Util.ByteArray buffer)
        {
            // A buffer under 16 bits throws before any flag is written, leaving EditionModeFlags
            // unchanged.
            BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // Check correct buffer
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Inj Mode
            Ajuste.Config.EditionModeFlags.InjTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);

            // Ign Mode
            Ajuste.Config.EditionModeFlags.IgnTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);

            // Inj Fast Inject
            Ajuste.Config.EditionModeFlags.InjFastInject = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);

            // InjAngleTable Mode
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);

            // IgnAngleTable Mode
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);

            // WheelType Mode
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);

            // Datalogger Mode
            Ajuste.Config.EditionModeFlags.DataloggerMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);

            // Inj Pin Mode
            Ajuste.Config.EditionModeFlags.InjPinMode = (FlagsType.EditionModeFlagsType.PinModeEnum)(bits[7] ? 1 : 0);

            // Ign Pin Mode
            Ajuste.Config.EditionModeFlags.IgnPinMode = (FlagsType.EditionModeFlagsType.PinModeEnum)(bits[8] ? 1 : 0);

            // Idle Edition Mode
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[9] ? 1 : 0);

            // Lambda Closed Loop Mode
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[10] ? 1 : 0);

            // RPM Settings Mode
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[11] ? 1 : 0);

            // Wastegate Control Mode
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits[12] ? 1 : 0);
        }

        /// <summary>
        /// Decodes launch control bits 0 to 15. Most are plain booleans or one-bit enums; bits 13
        /// and 14 together hold the two-step input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(Util.ByteArray buffer)
        {
                // The 16-bit length check below runs before any property is written, so a short
                // buffer changes nothing in LaunchControlFlags.
                BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

                // Check correct buffer
                if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

                // TwoStepEnabled
                Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];

                // TwoStepEnabledOnStop
                Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];

                // TwoStepUseTPS
                Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];

                // BurnoutEnabled
                Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];

                // BurnoutRPMDisable
                Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];

                // ThreeStepEnabled
                Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];

                // TwoStepRetardAdvancedMode
                Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[6] ? 1 : 0);

                // TwoSensorRef
                Ajuste.Config.LaunchControlFlags.TwoSensorRef = (FlagsType.LaunchControlFlagsType.TwoSensorRefEnum)(bits[7] ? 1 : 0);

                // TwoStepSpeedReference
                Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits[8] ? 1 : 0);

                // ThreeStepRetardAdvancedMode
                Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[9] ? 1 : 0);

                // ThreeStepInputMode
                Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (FlagsType.LaunchControlFlagsType.ThreeInputModeEnum)(bits[10] ? 1 : 0);


                // ThreeStepUseTPS
                Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];


                // BurnoutRetardAdvancedMode
                Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[12] ? 1 : 0);

                // TwoStepInputMode
                byte[] twoStepInputModeValue = new byte[1];
                // Bit 14 is the low bit and 13 the high bit: bit 14 alone gives 1, bit 13 alone
                // gives 2, and both give 3.
                BitArray bitsa = new BitArray(new bool[] { bits.Get(14), bits.Get(13) });
                bitsa.CopyTo(twoStepInputModeValue, 0);
                Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputModeValue[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

                //TwoStepLockTimeEN
                Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
          
        }

        /// <summary>
        /// Decodes throttle and pedal settings from bits 0 to 19. The length check asks for 32 bits
        /// and runs before any property is written.
        /// </summary>
        private void ThrottleEtcFlags_SetData(Util.ByteArray buffer)
        {

                BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

                // Check correct buffer
                if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

                // TPS Type
                byte[] tpsTypeValue = new byte[1];
                // TPS type uses bit 1 as the low bit and bit 0 as the high bit, so only bit 0 set
                // gives 2.
                BitArray tpsTypeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
                tpsTypeBits.CopyTo(tpsTypeValue, 0);
                Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsTypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

                // Throttle Speed
                byte[] throttleSpeedValue = new byte[1];
                // Throttle speed uses bit 4 as the low bit and bit 2 as the high bit, so bits 4
                // and 2 set give 5.
                BitArray throttleSpeedBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) });
                throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
                Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

                // PedalMode
                byte[] pedalModeValue = new byte[1];
                // Pedal mode takes bit 6 as the low bit and bit 5 as the high bit, so values run 0
                // to 3.
                BitArray pedalModeBits = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
                pedalModeBits.CopyTo(pedalModeValue, 0);
                Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

                // PedalCalibrated
                Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

                // PedalType
                byte[] pedalTypeValue = new byte[1];
                // Pedal type follows the same pattern with bit 9 low and bit 8 high, so bit 8
                // alone gives 2.
                BitArray bitsa = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
                bitsa.CopyTo(pedalTypeValue, 0);
                Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

                // Throttle 1 Type
                byte[] throttle1TypeValue = new byte[1];
                // Throttle 1 type has bit 12 as the low bit and bit 10 as the high bit, so bit 11
                // alone gives 2.
                BitArray throttle1TypeBits = new BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) });
                throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
                Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

                // Throttle 1 Calibrated
                Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];

                // Throttle 2 Calibrated
                Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];

                // Motor 1 Wire Inverted
                Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];

                // Motor 2 Wire Inverted
                Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];

                // Throttle 2 Type
                byte[] throttle2TypeValue = new byte[1];
                // Throttle 2 type sits after the four single-bit flags, with bit 19 low and bit 17
                // high; all three set give 7.
                BitArray ba = new BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) });
                ba.CopyTo(throttle2TypeValue, 0);
                Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Decodes idle control settings from bits 0 to 11 of a buffer of at least 16 bits. Two
        /// three-bit fields select the actuator and step motor types.
        /// </summary>
        private void IdleFlags_SetData(Util.ByteArray buffer)
        {
            // A buffer under 16 bits throws at the next check before any IdleFlags property is
            // touched.
            BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // Check correct buffer
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Idle Enabled
            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];

            // Actuator Type
            byte[] actuatorTypeValue = new byte[1];
            // Actuator type has bit 3 as the low bit and bit 1 as the high bit, so bits 3 and 1
            // set give 5.
            BitArray actuatorTypeBits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorTypeValue[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            // Actuator Automatic
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];

            // Step Motor Type
            byte[] stepMotorTypeValue = new byte[1];
            // Step motor type has bit 7 as the low bit and bit 5 as the high bit, so bit 6 alone
            // gives 2.
            BitArray stepMotorTypeBits = new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // Open TPS EN
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];

            //Eletro_1 Correction EN
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];

            //Eletro_2 Correction EN
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];

            //AC Correction EN
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
        }
    }
}
