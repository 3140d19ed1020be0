/*
 * Unpacks raw configuration buffers into the flag and table sections of Ajuste.Config, with one
 * private method per section in this part of Converter_139. The flag methods turn the buffer into
 * a BitArray with BitMisc.ToReverseBitArray and reject buffers that give too few bits. They then
 * copy single bits into booleans or two-valued enums, and regroup runs of two or three bits into
 * small integers that go to TryParseEnum. The table methods empty their target table and refill it
 * with a fixed number of records, each read as consecutive unsigned 16-bit values, scaling angle
 * and threshold fields into doubles. Each method writes only its own section of the shared
 * configuration.
 */
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_139 : IConverter
    {
        /// <summary>
        /// Decodes the engine flag block, which needs at least 64 bits, into
        /// Ajuste.Config.EngineFlags; bit positions are fixed, so moving any field here changes how
        /// every later field is read.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // All later reads index this array by absolute position, so the bit order produced by
            // ToReverseBitArray decides which flag each index means.
            System.Collections.BitArray BitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any property is assigned, so a short buffer throws
            // without leaving EngineFlags half updated.
            if (BitFlags.Count < 64)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Single-bit enum fields map a set bit to enum value 1 and a clear bit to 0.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(BitFlags[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(BitFlags[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(BitFlags[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(BitFlags[3] ? 1 : 0);

            {
                // Builds a field from two flags: BitArray.CopyTo puts element 0 in the lowest bit
                // of the byte, so flag 5 becomes bit 0 and flag 4 becomes bit 1; for example flag
                // 4 set and flag 5 clear gives tmpBit {false, true}, byte 0b10, value 2.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(5), BitFlags.Get(4) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                // The current WheelSensor value is passed along with the decoded number, which
                // ranges 0 to 3 for a two-bit field.
                Ajuste.Config.EngineFlags.WheelSensor = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            }

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(BitFlags[6] ? 1 : 0);

            {
                // Three-bit field with the lowest index as the most significant bit: value = flag9
                // + 2*flag8 + 4*flag7, so flags 7 and 9 set with 8 clear give 5; the range is 0 to
                // 7.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(9), BitFlags.Get(8), BitFlags.Get(7) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.CamSensor = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            }

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(BitFlags[10] ? 1 : 0);
            // Plain boolean flags are stored directly with no enum conversion.
            Ajuste.Config.EngineFlags.Ignition_Enabled = BitFlags[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(BitFlags[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(BitFlags[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = BitFlags[14];

            {
                // Same three-bit pattern over flags 15 to 17, so flag 15 carries weight 4 and flag
                // 17 weight 1.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(17), BitFlags.Get(16), BitFlags.Get(15) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);
            }

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = BitFlags[18];
            // Bit 19 is not read; BankA_Enabled comes from bit 20.
            Ajuste.Config.EngineFlags.BankA_Enabled = BitFlags[20];

            {
                // BankA_Mode packs flags 21 to 23 with flag 23 as the least significant bit, for a
                // value from 0 to 7.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(23), BitFlags.Get(22), BitFlags.Get(21) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.BankA_Mode = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);
            }


            // Bank B mirrors bank A four positions higher: enable at bit 24, mode in bits 25 to
            // 27.
            Ajuste.Config.EngineFlags.BankB_Enabled = BitFlags[24];

            {
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(27), BitFlags.Get(26), BitFlags.Get(25) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.BankB_Mode = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            }

            {
                // Two-bit AngleMode: value = flag29 + 2*flag28, so only flag 28 set gives 2.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(29), BitFlags.Get(28) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.AngleMode = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);
            }

            // Bits 30 and 31 are not read; decoding resumes at bit 32, the first bit of the second
            // 32-bit half of the block.
            Ajuste.Config.EngineFlags.StartUpA = BitFlags.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = BitFlags.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = BitFlags.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = BitFlags.Get(35);

            {
                // WheelCamSensorCondMode = flag37 + 2*flag36, giving 0 to 3.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(37), BitFlags.Get(36) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            }


            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = BitFlags.Get(38);

            {
                // WheelType uses flags 39 to 41 with flag 39 as weight 4, so all three set gives
                // 7.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(41), BitFlags.Get(40), BitFlags.Get(39) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.WheelType = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);
            }

            Ajuste.Config.EngineFlags.HardCut_Enabled = BitFlags.Get(42);

            {
                // HardCutMode takes flags 43 and 44 right after the HardCut enable bit at 42, as
                // value flag44 + 2*flag43.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(44), BitFlags.Get(43) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.HardCutMode = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);
            }


            // Bits 45 to 48 are independent enable switches read straight as booleans.
            Ajuste.Config.EngineFlags.CutOff_Enabled = BitFlags.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = BitFlags.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = BitFlags.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = BitFlags.Get(48);

            {
                // MSDCutType = flag50 + 2*flag49, taken after the MSDCut enable bit at 48.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(50), BitFlags.Get(49) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.MSDCutType = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);
            }

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = BitFlags.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = BitFlags.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = BitFlags.Get(53);

            {
                // DwellMode = flag55 + 2*flag54, so only flag 55 set gives 1.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(55), BitFlags.Get(54) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.EngineFlags.DwellMode = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
            }

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = BitFlags.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = BitFlags.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = BitFlags.Get(58);
            // The last bit read is 59, so bits 60 to 63 of the required 64 do not affect
            // EngineFlags.
            Ajuste.Config.EngineFlags.VeldeNix_EN = BitFlags.Get(59);
        }

        /// <summary>
        /// Rebuilds the injection angle table from records of three 16-bit values each: output,
        /// bank, then angle in tenths.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // The shared offset is passed by ref to every ToUShort call, so the reads move through
            // the buffer in field order and record order.
            int offset = 0;
            // Clearing first means the table afterwards holds exactly the records read below,
            // keyed 0 to capacity minus 1.
            Ajuste.Config.InjAngleTable.Table.Clear();

            // The record count comes from the table capacity constant, not from the buffer length.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem itm = new InjectionAngleItem();
                // Raw 16-bit numbers are cast straight to the enums, so the enum values must match
                // the numbering in the buffer.
                itm.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offset);
                itm.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offset);
                // The angle is stored in tenths; for example a raw 905 becomes 90.5.
                itm.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;
                Ajuste.Config.InjAngleTable.Table.Add(i, itm);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table from two-value records: output, then angle in tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            // Emptying the table first keeps the keys 0 to capacity minus 1 added below from
            // meeting earlier entries.
            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem itm = new IgnitionAngleItem();
                itm.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offset);
                // Same tenths scaling as the injection table: raw 3600 becomes 360.0.
                itm.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(i, itm);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap setup table from three-value records: gap teeth, teeth to the
        /// next gap, and a threshold in thousandths.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem itm = new FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem();
                // Tooth counts are kept as raw unsigned 16-bit numbers without scaling.
                itm.GapTeeth = buffer.ToUShort(ref offset);
                itm.TeethNextGap = buffer.ToUShort(ref offset);
                // Threshold is stored in thousandths; for example a raw 1250 becomes 1.25.
                itm.Threshold = Convert.ToDouble(buffer.ToUShort(ref offset)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, itm);
            }
        }

        /// <summary>
        /// Decodes the edition mode flags, at least 16 bits, into EditionModeFlags; bits 0 to 12
        /// are used and bits 13 to 15 are not read.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray BitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Checked before any assignment, so a short buffer throws and leaves every mode
            // unchanged.
            if (BitFlags.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Each mode is one bit that selects enum value 1 when set and 0 when clear.
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(BitFlags[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[6] ? 1 : 0);
            // Bits 7 and 8 use PinModeEnum instead of EditionModeEnum but follow the same
            // set-means-1 rule.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(BitFlags[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(BitFlags[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(BitFlags[12] ? 1 : 0);
        }

        /// <summary>
        /// Decodes launch control flags, at least 16 bits, using every one of bits 0 to 15.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray BitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (BitFlags.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Bits 0 to 5 are plain enable switches for the two-step, burnout and three-step
            // features.
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = BitFlags[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = BitFlags[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = BitFlags[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = BitFlags[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = BitFlags[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = BitFlags[5];
            // Mode bits become enum value 1 when set and 0 when clear.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(BitFlags[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(BitFlags[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(BitFlags[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(BitFlags[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(BitFlags[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = BitFlags[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(BitFlags[12] ? 1 : 0);

            {
                // TwoStepInputMode is the only multi-bit field here: value = flag14 + 2*flag13, so
                // flag 13 set and flag 14 clear gives 2.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(14), BitFlags.Get(13) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            }


            // Bit 15 is the last of the 16 bits the length check requires.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = BitFlags[15];
        }

        /// <summary>
        /// Decodes throttle and pedal flags, at least 32 bits, into ThrottleEtcFlags; bits 0 to 19
        /// are used.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray BitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (BitFlags.Count < 32)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            {
                // TpsType = flag1 + 2*flag0, giving 0 to 3.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(1), BitFlags.Get(0) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);
            }

            {
                // ThrottleSpeed packs flags 2 to 4 with flag 4 as weight 1 and flag 2 as weight 4,
                // so only flag 2 set gives 4.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(4), BitFlags.Get(3), BitFlags.Get(2) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            }

            {
                // PedalMode = flag6 + 2*flag5.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(6), BitFlags.Get(5) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
            }


            // Calibration state is a single boolean between the two-bit pedal fields.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = BitFlags[7];

            {
                // PedalType = flag9 + 2*flag8.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(9), BitFlags.Get(8) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            }

            {
                // Throttle_1_Type = flag12 + 2*flag11 + 4*flag10, giving 0 to 7.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(12), BitFlags.Get(11), BitFlags.Get(10) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            }


            // Bits 13 to 16 are booleans for each throttle's calibration and each motor's wiring
            // direction.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = BitFlags[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = BitFlags[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = BitFlags[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = BitFlags[16];

            {
                // Throttle_2_Type uses flags 17 to 19 with the same weighting as throttle 1,
                // ending at bit 19.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(19), BitFlags.Get(18), BitFlags.Get(17) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            }
        }

        /// <summary>
        /// Decodes idle control flags, at least 16 bits, into IdleFlags; bits 0 to 11 are used.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray BitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (BitFlags.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // The idle enable switch is bit 0; the actuator fields follow it.
            Ajuste.Config.IdleFlags.IdleEnabled = BitFlags[0];

            {
                // ActuatorType = flag3 + 2*flag2 + 4*flag1, so flags 1 and 3 set give 5.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(3), BitFlags.Get(2), BitFlags.Get(1) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.IdleFlags.ActuatorType = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);
            }


            // Bit 4 lies between the two three-bit fields.
            Ajuste.Config.IdleFlags.ActuatorAutomatic = BitFlags[4];

            {
                // StepMotorType = flag7 + 2*flag6 + 4*flag5, giving 0 to 7.
                System.Collections.BitArray tmpBit = new System.Collections.BitArray(new bool[] { BitFlags.Get(7), BitFlags.Get(6), BitFlags.Get(5) });
                byte[] tmpByte = new byte[1];
                tmpBit.CopyTo(tmpByte, 0);
                Ajuste.Config.IdleFlags.StepMotorType = ((int)tmpByte[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);
            }


            // Bits 8 to 11 are independent correction enables read directly as booleans.
            Ajuste.Config.IdleFlags.OpenTps_EN = BitFlags[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = BitFlags[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = BitFlags[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = BitFlags[11];

        }
    }
}
