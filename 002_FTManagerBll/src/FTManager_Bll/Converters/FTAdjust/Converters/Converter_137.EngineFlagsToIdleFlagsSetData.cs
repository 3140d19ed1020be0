/*
 * Decodes raw buffers into the properties of Ajuste.Config. Five methods unpack flag words and
 * three read fixed-size tables of ushort records. Each flag method turns its buffer into a
 * BitArray with BitMisc.ToReverseBitArray and throws InvalidOperationException if too few
 * positions result. It then reads single positions as booleans or 0/1 enums, and groups of two or
 * three adjacent positions as small integers. Each table method empties its target table and reads
 * a fixed number of records from offset 0, scaling angles and thresholds into doubles. The methods
 * only write to Ajuste.Config and never read one another's results, so each buffer is decoded on
 * its own.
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

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_137 : IConverter {

        /// <summary>
        /// Unpacks the engine flag word into Ajuste.Config.EngineFlags. The converted array must
        /// hold at least 64 positions, and the highest position read is 55. Indices refer to
        /// positions in the converted array, so how they map to buffer bits is set by
        /// ToReverseBitArray.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer) {
            BitArray btArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any property is written, so a short buffer leaves
            // EngineFlags untouched.
            if (btArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A single position becomes enum value 1 when set and 0 when clear.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(btArray[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(btArray[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(btArray[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(btArray[3] ? 1 : 0);

            // Positions are listed from most to least significant. CopyTo packs element 0 of the
            // new BitArray into the lowest bit of the byte, so position 5 weighs 1 and position 4
            // weighs 2. For example, position 4 set and position 5 clear gives 2.
            BitArray newBitArray = new BitArray(new bool[] { btArray.Get(5), btArray.Get(4) });
            byte[] newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            // The decoded integer, from 0 to 3 for two positions, is passed to TryParseEnum
            // together with the property's current value.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(btArray[6] ? 1 : 0);

            // Three-bit field: position 9 weighs 1, 8 weighs 2 and 7 weighs 4, giving 0 to 7. For
            // example, positions 7 and 9 set give 5.
            newBitArray = new BitArray(new bool[] { btArray.Get(9), btArray.Get(8), btArray.Get(7) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(btArray[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = btArray[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(btArray[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(btArray[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = btArray[14];

            // Same three-bit pattern for positions 15 to 17, with 17 as the least significant bit.
            newBitArray = new BitArray(new bool[] { btArray.Get(17), btArray.Get(16), btArray.Get(15) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = btArray[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = btArray[20];

            // Bank A mode uses positions 21 to 23, with 21 weighing 4.
            newBitArray = new BitArray(new bool[] { btArray.Get(23), btArray.Get(22), btArray.Get(21) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = btArray[24];

            // Bank B mode uses positions 25 to 27, mirroring bank A's layout four positions later.
            newBitArray = new BitArray(new bool[] { btArray.Get(27), btArray.Get(26), btArray.Get(25) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            // Two-bit field: position 29 weighs 1 and 28 weighs 2.
            newBitArray = new BitArray(new bool[] { btArray.Get(29), btArray.Get(28) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // Startup and first-pulse flags occupy positions 32 to 35, alternating between bank A
            // and bank B.
            Ajuste.Config.EngineFlags.StartUpA = btArray.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = btArray.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = btArray.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = btArray.Get(35);

            // Two-bit field: position 37 weighs 1 and 36 weighs 2.
            newBitArray = new BitArray(new bool[] { btArray.Get(37), btArray.Get(36) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = btArray.Get(38);

            // Three-bit wheel type: position 41 weighs 1, 40 weighs 2 and 39 weighs 4.
            newBitArray = new BitArray(new bool[] { btArray.Get(41), btArray.Get(40), btArray.Get(39) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = btArray.Get(42);

            // Two-bit hard-cut mode: position 44 weighs 1 and 43 weighs 2.
            newBitArray = new BitArray(new bool[] { btArray.Get(44), btArray.Get(43) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = btArray.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = btArray.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = btArray.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = btArray.Get(48);

            // Two-bit MSD cut type: position 50 weighs 1 and 49 weighs 2.
            newBitArray = new BitArray(new bool[] { btArray.Get(50), btArray.Get(49) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = btArray.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = btArray.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = btArray.Get(53);

            // Dwell mode at positions 54 and 55 is the last field decoded. Position 55 weighs 1
            // and 54 weighs 2.
            newBitArray = new BitArray(new bool[] { btArray.Get(55), btArray.Get(54) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)newArray[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
        }

        /// <summary>
        /// Reads INJANGLETABLECAPACITY records of three ushorts each (output, bank, angle),
        /// starting at offset 0. Offset is passed by reference so ToUShort can move it forward, and
        /// the read order matches the record layout.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer) {
            int offset = 0;

            // Clearing first means the loop adds keys 0 to capacity-1 to an empty table instead of
            // mixing them with earlier entries.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int idx = 0; idx < InjectionAngleTable.INJANGLETABLECAPACITY; idx++) {
                InjectionAngleItem item = new InjectionAngleItem();

                // These are plain casts rather than TryParseEnum, so a raw value that matches no
                // named member is still stored as that number.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offset);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offset);
                // Angles arrive in tenths. A raw 1235 becomes 123.5, and the largest ushort,
                // 65535, becomes 6553.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;

                Ajuste.Config.InjAngleTable.Table.Add(idx, item);
            }
        }
        /// <summary>
        /// Reads IGNANGLETABLECAPACITY records of two ushorts each (output, angle), using the same
        /// by-reference offset walk as the injection table.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer) {
            int offset = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int idx = 0; idx < IgnitionAngleTable.IGNANGLETABLECAPACITY; idx++) {
                IgnitionAngleItem item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offset);
                // Same tenths scaling as the injection angles: a raw 900 becomes 90.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(idx, item);
            }
        }

        /// <summary>
        /// Reads WHEELGAPSETUPTABLECAPACITY records of three ushorts each: gap teeth, teeth to the
        /// next gap, and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer) {
            int offset = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int idx = 0; idx < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; idx++) {
                WheelGapSetupItem item = new WheelGapSetupItem();

                item.GapTeeth = buffer.ToUShort(ref offset);
                item.TeethNextGap = buffer.ToUShort(ref offset);
                // Threshold arrives in thousandths. A raw 1500 becomes 1.5, and 250 becomes 0.25.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref offset)) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(idx, item);
            }
        }

        /// <summary>
        /// Unpacks the edition-mode word. At least 16 positions are required, and positions 0 to 12
        /// are each read as a single 0/1 enum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer) {
            BitArray btArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (btArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(btArray[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(btArray[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(btArray[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(btArray[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(btArray[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(btArray[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(btArray[6] ? 1 : 0);
            // The two pin-mode flags use PinModeEnum, while every other flag here uses
            // EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(btArray[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(btArray[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(btArray[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(btArray[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(btArray[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(btArray[12] ? 1 : 0);
       }

        /// <summary>
        /// Unpacks the launch-control word. Its 16 required positions are all read: 0 to 12 singly,
        /// 13 and 14 as a two-bit field, and 15 as a boolean.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer) {
            BitArray btArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (btArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = btArray[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = btArray[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = btArray[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = btArray[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = btArray[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = btArray[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(btArray[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(btArray[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(btArray[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(btArray[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(btArray[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = btArray[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(btArray[12] ? 1 : 0);

            // Two-bit input mode: position 14 weighs 1 and 13 weighs 2. For example, both set
            // gives 3.
            BitArray newBitArray = new BitArray(new bool[] { btArray.Get(14), btArray.Get(13) });
            byte[] newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)newArray[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = btArray[15];
        }

        /// <summary>
        /// Unpacks the throttle/ETC word. At least 32 positions are required, and positions 0 to 19
        /// are read, mostly as multi-bit type and mode fields.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer) {
            BitArray btArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (btArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The first field is already two bits wide: position 1 weighs 1 and position 0 weighs
            // 2.
            BitArray newBitArray = new BitArray(new bool[] { btArray.Get(1), btArray.Get(0) });
            byte[] newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)newArray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            // Three-bit throttle speed: position 4 weighs 1, 3 weighs 2 and 2 weighs 4.
            newBitArray = new BitArray(new bool[] { btArray.Get(4), btArray.Get(3), btArray.Get(2) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)newArray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            // Two-bit pedal mode: position 6 weighs 1 and 5 weighs 2.
            newBitArray = new BitArray(new bool[] { btArray.Get(6), btArray.Get(5) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)newArray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = btArray[7];

            // Two-bit pedal type: position 9 weighs 1 and 8 weighs 2.
            newBitArray = new BitArray(new bool[] { btArray.Get(9), btArray.Get(8) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)newArray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            // Three-bit throttle 1 type at positions 10 to 12, with 12 as the least significant
            // bit.
            newBitArray = new BitArray(new bool[] { btArray.Get(12), btArray.Get(11), btArray.Get(10) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)newArray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // Calibration and motor-wiring flags are single booleans at positions 13 to 16.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = btArray[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = btArray[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = btArray[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = btArray[16];

            // Throttle 2 type uses positions 17 to 19 with the same weighting as throttle 1.
            newBitArray = new BitArray(new bool[] { btArray.Get(19), btArray.Get(18), btArray.Get(17) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)newArray[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }
        /// <summary>
        /// Unpacks the idle word. At least 16 positions are required, and positions 0 to 11 are
        /// read.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer) {
            BitArray btArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (btArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = btArray[0];

            // Three-bit actuator type: position 3 weighs 1, 2 weighs 2 and 1 weighs 4. For
            // example, only position 1 set gives 4.
            BitArray newBitArray = new BitArray(new bool[] { btArray.Get(3), btArray.Get(2), btArray.Get(1) });
            byte[] newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)newArray[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = btArray[4];

            // Three-bit step motor type at positions 5 to 7, with 7 as the least significant bit.
            newBitArray = new BitArray(new bool[] { btArray.Get(7), btArray.Get(6), btArray.Get(5) });
            newArray = new byte[1];
            newBitArray.CopyTo(newArray, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)newArray[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // The four correction enables are plain booleans at positions 8 to 11.
            Ajuste.Config.IdleFlags.OpenTps_EN = btArray[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = btArray[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = btArray[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = btArray[11];
        }
    }
}
