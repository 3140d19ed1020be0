/*
 * Decodes raw configuration buffers into the shared Ajuste.Config object, with one private method
 * per section: engine flags, the injection, ignition and wheel-gap tables, and then edition-mode,
 * launch-control, throttle and idle flags. The flag decoders turn the buffer into a BitArray
 * through BitMisc.ToReverseBitArray and throw if it holds too few entries. They then map single
 * bits to booleans or two-valued enums, and rebuild multi-bit fields by copying chosen bits into a
 * small BitArray and from there into one byte. The table decoders walk the buffer as consecutive
 * unsigned 16-bit reads and scale some values into doubles. The methods share nothing but
 * Ajuste.Config, and none depends on another having run first.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_152 : IConverter
    {

        /// <summary>
        /// Overwrites every field of Ajuste.Config.EngineFlags from one buffer. Bits 0 to 62 are
        /// consumed, and indexes 19, 30, 31 and 63 are not read.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The threshold works out to 64 entries. This covers the highest index read below
            // (62), so the indexed reads cannot go out of range once the check passes.
            if (bits.Count < (128 / 2))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A one-bit enum is cast from 1 when the bit is set and from 0 when it is clear, so
            // these enums only ever get their 0 or 1 member from here.
            Ajuste.Config.EngineFlags.EngineType = (EngineTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (MainMapEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (TpsIdleMapEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (FastMapEnum)(bits[3] ? 1 : 0);

            byte[] ValWheelSensor = new byte[1];

            // When a BitArray is copied to bytes, its first element becomes the least significant
            // bit. So bits.Get(5) carries weight 1 and bits.Get(4) carries weight 2, which makes
            // the lower index in bits the more significant one. For example, bits[4]=1 and
            // bits[5]=0 give the value 2.
            BitArray bWheelSensor = new BitArray(new bool[]
             {
                bits.Get(5),
                bits.Get(4)
             });

            // A single byte is enough for this BitArray. Two bits can only produce 0 to 3, and the
            // upper bits of the byte stay zero.
            bWheelSensor.CopyTo(ValWheelSensor, 0);
            // The decoded number goes to TryParseEnum as an int, and the property's current value
            // is passed as the second argument.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)ValWheelSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (WheelSensorEdgeEnum)(bits[6] ? 1 : 0);

            byte[] ValCamsensor = new byte[1];

            // Three bits give 0 to 7, with weights of 1 for index 9, 2 for index 8 and 4 for index
            // 7. For example, bits 7, 8 and 9 set to 1, 0 and 1 decode to 4 + 0 + 1 = 5.
            BitArray bCamSensor = new BitArray(new bool[]
             {
                bits.Get(9),
                bits.Get(8),
                bits.Get(7)
             });

            bCamSensor.CopyTo(ValCamsensor, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)ValCamsensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (CamSensorEdgeEnum)(bits[10] ? 1 : 0);
            // Ignition_Enabled and Distributor take the raw bit as a bool, while WastedSpark and
            // Coil go through the same 0/1 enum cast as above.
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (WastedSparkEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (CoilEnum)(bits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bits[14];

            byte[] ValIgnoutput = new byte[1];

            // The ignition output edge uses the same three-bit layout: index 17 is weight 1 and
            // index 15 is weight 4.
            BitArray bIgnoutput = new BitArray(new bool[]
             {
                bits.Get(17),
                bits.Get(16),
                bits.Get(15)
             });

            bIgnoutput.CopyTo(ValIgnoutput, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ValIgnoutput[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            // Index 19 is skipped, and the bank A fields start at 20.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];

            byte[] ValInjectionBankA = new byte[1];

            // Bank A's mode sits in the three bits right after its enable bit, and bank B repeats
            // the pattern at 24 to 27.
            BitArray bInjectionBankA = new BitArray(new bool[]
             {
                bits.Get(23),
                bits.Get(22),
                bits.Get(21)
             });

            bInjectionBankA.CopyTo(ValInjectionBankA, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)ValInjectionBankA[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];

            byte[] ValInjectionBankB = new byte[1];

            BitArray bInjectionBankB = new BitArray(new bool[]
             {
                bits.Get(27),
                bits.Get(26),
                bits.Get(25)
             });

            bInjectionBankB.CopyTo(ValInjectionBankB, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)ValInjectionBankB[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] ValAngleMode = new byte[1];

            // Angle mode is the last field in the first 32 bits. Indexes 30 and 31 are not read,
            // and decoding resumes at 32.
            BitArray bAngleMode = new BitArray(new bool[]
             {
                bits.Get(29),
                bits.Get(28),
             });

            bAngleMode.CopyTo(ValAngleMode, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)ValAngleMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // Indexes 32 to 35 map directly to the four start-up and first-pulse booleans.
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);

            byte[] ValSensorCond = new byte[1];

            BitArray bSensorCond = new BitArray(new bool[]
             {
                bits.Get(37),
                bits.Get(36)
             });

            bSensorCond.CopyTo(ValSensorCond, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)ValSensorCond[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);

            byte[] ValWheelType = new byte[1];

            BitArray bWheelType = new BitArray(new bool[]
             {
                bits.Get(41),
                bits.Get(40),
                bits.Get(39)
             });

            bWheelType.CopyTo(ValWheelType, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)ValWheelType[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);

            byte[] ValHardCutMode = new byte[1];

            // The hard-cut mode is decoded two bits after its enable flag (42). Index 44 is weight
            // 1 and index 43 is weight 2.
            BitArray bHardCutMode = new BitArray(new bool[]
             {
                bits.Get(44),
                bits.Get(43)
             });

            bHardCutMode.CopyTo(ValHardCutMode, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)ValHardCutMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);

            byte[] ValMSDCutType = new byte[1];

            BitArray bMSDCutType = new BitArray(new bool[]
             {
                bits.Get(50),
                bits.Get(49)
             });

            bMSDCutType.CopyTo(ValMSDCutType, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)ValMSDCutType[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);

            byte[] ValDwellMode = new byte[1];

            BitArray bDwellMode = new BitArray(new bool[]
             {
                bits.Get(55),
                bits.Get(54)
             });

            bDwellMode.CopyTo(ValDwellMode, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)ValDwellMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);

            // This two-bit field follows the same weighting, with index 61 as weight 1 and index
            // 60 as weight 2.
            byte[] HardCutValueMode = new byte[1];

            BitArray bHardCutValueMode = new BitArray(new bool[]
            {
                 bits.Get(61),
                 bits.Get(60),
            });

            bHardCutValueMode.CopyTo(HardCutValueMode, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)HardCutValueMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            // Index 62 is the last bit this method reads.
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
        }

        /// <summary>
        /// Rebuilds the injection angle table. Each entry takes three consecutive 16-bit reads, in
        /// the order output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // Read cursor into the buffer. It is passed by ref to every read, so the reads walk
            // the buffer in field order across all entries.
            int i = 0;
            // Entries are added below under keys 0 to capacity minus one, so the table is emptied
            // first rather than merged with earlier contents.
            Ajuste.Config.InjAngleTable.Table.Clear();

            // The loop always runs INJANGLETABLECAPACITY times, whatever the buffer length.
            for (int item = 0; item < InjectionAngleTable.INJANGLETABLECAPACITY; item++)
            {
                InjectionAngleItem it = new InjectionAngleItem();

                // Output and bank are cast straight from the 16-bit value into their enums.
                it.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref i);
                it.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref i);

                // The angle is stored in tenths: a raw 1234 becomes 123.4, and the largest raw
                // value, 65535, becomes 6553.5.
                it.Angulo = (Convert.ToDouble(buffer.ToUShort(ref i)) / 10);

                // The key is the loop index, so entry order in the buffer fixes each item's key.
                Ajuste.Config.InjAngleTable.Table.Add(item, it);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table. Each entry takes two 16-bit reads, output then angle,
        /// and uses the same cursor, clearing and keying as the injection table.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int item = 0; item < IgnitionAngleTable.IGNANGLETABLECAPACITY; item++)
            {
                IgnitionAngleItem it = new IgnitionAngleItem();

                it.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref i);
                // Tenths, as in the injection table: a raw 250 becomes 25.0.
                it.Angulo = (Convert.ToDouble(buffer.ToUShort(ref i)) / 10);

                Ajuste.Config.IgnAngleTable.Table.Add(item, it);
            }
        }

        /// <summary>
        /// Rebuilds the wheel-gap table from three 16-bit reads per entry: gap teeth, teeth to the
        /// next gap, and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int item = 0; item < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; item++)
            {
                WheelGapSetupItem it = new WheelGapSetupItem();

                // GapTeeth and TeethNextGap keep the raw 16-bit counts without scaling.
                it.GapTeeth = buffer.ToUShort(ref i);

                it.TeethNextGap = buffer.ToUShort(ref i);

                // The threshold is stored in thousandths, so a raw 500 becomes 0.5 and a raw 1500
                // becomes 1.5.
                it.Threshold = (Convert.ToDouble(buffer.ToUShort(ref i)) / 1000);

                Ajuste.Config.WheelGapTable.Table.Add(item, it);
            }
        }

        /// <summary>
        /// Decodes the edition-mode flags, one bit per table or feature. Every field is a one-bit
        /// enum cast.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 16 entries are required, although only indexes 0 to 13 are read.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);
            // Bits 7 and 8 use PinModeEnum, while every other field in this method uses
            // EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bits[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[13] ? 1 : 0);
        }

        /// <summary>
        /// Decodes the launch-control flags. All 16 required entries are used: booleans, one-bit
        /// enums, and one two-bit input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            // The two-step, three-step and burnout retard/advance modes share
            // LaunchAdvancedModeEnum, at bits 6, 9 and 12.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchAdvancedModeEnum)(bits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (TwoSensorRefEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchSpeedReferenceModeEnum)(bits[8] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchAdvancedModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (ThreeInputModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];

            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchAdvancedModeEnum)(bits[12] ? 1 : 0);

            byte[] ValLaunchInputMode = new byte[1];

            // The two-step input mode uses bits 13 and 14, with 14 as weight 1 and 13 as weight 2.
            // For example, bit 13 set and bit 14 clear decodes to 2.
            BitArray bLaunchInputMode = new BitArray(new bool[]
            {
                bits.Get(14),
                bits.Get(13)
            });

            bLaunchInputMode.CopyTo(ValLaunchInputMode, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)ValLaunchInputMode[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Index 15 is the last of the 16 entries that the size check guarantees.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Decodes the electronic-throttle flags. The required minimum is 32 entries, but decoding
        /// stops at index 19.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ValTpsType = new byte[1];

            // TPS type takes bits 0 and 1, with index 1 as weight 1 and index 0 as weight 2, so
            // possible values are 0 to 3.
            BitArray bTpsType = new BitArray(new bool[]
            {
                bits.Get(1),
                bits.Get(0)
            });

            bTpsType.CopyTo(ValTpsType, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)ValTpsType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] ValThrottleSpeed = new byte[1];

            // Throttle speed takes three bits, 2 to 4. Index 4 is weight 1 and index 2 is weight
            // 4, giving 0 to 7; for example, only bit 2 set decodes to 4.
            BitArray bThrottleSpeed = new BitArray(new bool[]
            {
                bits.Get(4),
                bits.Get(3),
                bits.Get(2)
            });

            bThrottleSpeed.CopyTo(ValThrottleSpeed, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)ValThrottleSpeed[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] ValPedalMode = new byte[1];

            BitArray bPedalMode = new BitArray(new bool[]
            {
                bits.Get(6),
                bits.Get(5)
            });

            bPedalMode.CopyTo(ValPedalMode, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)ValPedalMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);


            // The pedal calibrated flag sits alone at index 7, between the two-bit pedal mode and
            // pedal type fields.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

            byte[] ValPedalType = new byte[1];

            BitArray bPedalType = new BitArray(new bool[]
            {
                bits.Get(9),
                bits.Get(8)
            });

            bPedalType.CopyTo(ValPedalType, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)ValPedalType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);


            byte[] ValThrottle_1_Type = new byte[1];

            // Throttle 1 type takes bits 10 to 12, with index 12 as weight 1.
            BitArray bThrottle_1_Type = new BitArray(new bool[]
            {
                bits.Get(12),
                bits.Get(11),
                bits.Get(10)
            });

            bThrottle_1_Type.CopyTo(ValThrottle_1_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)ValThrottle_1_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // Calibration flags for both throttles and the wire-inversion flags for both motors
            // occupy indexes 13 to 16, in that order.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];

            byte[] ValThrottle_2_Type = new byte[1];

            // Throttle 2 type, at bits 17 to 19, is the last field decoded, and indexes 20 to 31
            // are not read.
            BitArray bThrottle_2_Type = new BitArray(new bool[]
            {
                bits.Get(19),
                bits.Get(18),
                bits.Get(17)
            });

            bThrottle_2_Type.CopyTo(ValThrottle_2_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)ValThrottle_2_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);


        }

        /// <summary>
        /// Decodes the idle-control flags from at least 16 entries, of which indexes 0 to 12 are
        /// read.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];

            byte[] ValActuatorType = new byte[1];

            // Actuator type takes bits 1 to 3. Index 3 is weight 1 and index 1 is weight 4, so
            // bits 1 and 3 set decode to 5.
            BitArray bActuatorType = new BitArray(new bool[]
            {
                bits.Get(3),
                bits.Get(2),
                bits.Get(1)
            });

            bActuatorType.CopyTo(ValActuatorType, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)ValActuatorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);


            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];

            byte[] ValStepType = new byte[1];

            // The step motor type repeats the same three-bit layout at indexes 5 to 7.
            BitArray bStepType = new BitArray(new bool[]
            {
                bits.Get(7),
                bits.Get(6),
                bits.Get(5)
            });

            bStepType.CopyTo(ValStepType, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)ValStepType[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);


            // Indexes 8 to 12 map directly to the correction enables and the ignition exit ramp
            // flag.
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bits[12];
        }
    }
}
