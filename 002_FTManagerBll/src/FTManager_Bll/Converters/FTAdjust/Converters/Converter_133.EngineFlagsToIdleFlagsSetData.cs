/*
 * Decodes raw configuration buffers into the sections of Ajuste.Config: engine, edition-mode,
 * launch-control, throttle and idle flag words, plus the injection-angle, ignition-angle and
 * wheel-gap tables. Each flag method first turns its buffer into a BitArray through
 * BitMisc.ToReverseBitArray and checks the bit count. It then maps single positions to booleans or
 * two-way enums. It also packs groups of two or three positions into a small integer, which
 * TryParseEnum turns into an enum value. Each table method empties its table and refills every
 * slot from consecutive ushort reads, scaling some of them into doubles. The methods share no
 * state except the Ajuste.Config object they overwrite, and the shown code needs no order between
 * them.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_133 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from one flag buffer. The length check runs before any
        /// assignment, so a short buffer throws and leaves every EngineFlags property unchanged.
        /// The highest position read is 55, so passing the check covers every index used below.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every position below is an index into this BitArray. The bit order that
            // ToReverseBitArray produces therefore decides which byte and bit of the buffer each
            // field comes from.
            BitArray bit = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bit.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For single-bit two-way settings, a set bit selects the first enum member named in
            // the conditional and a clear bit selects the second.
            Ajuste.Config.EngineFlags.EngineType = bit[0] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = bit[1] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            // Here the sense is inverted: a set bit means Disabled and a clear bit means Enabled.
            Ajuste.Config.EngineFlags.TpsIdleMap = bit[2] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = bit[3] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;

            byte[] wheelSensorValue = new byte[1];
            // The BitArray(bool[]) constructor puts its first element at index 0, and CopyTo
            // writes index 0 as the lowest bit of the byte. The higher position is therefore the
            // least significant: bit 5 weighs 1 and bit 4 weighs 2. For example, bit 4 set and bit
            // 5 clear decodes to 2.
            BitArray wheelSensorBits = new BitArray(new[] { bit.Get(5), bit.Get(4) });
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // The decoded byte is turned into the enum by TryParseEnum rather than a direct cast,
            // with the property's current value passed as the second argument.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum(wheelSensorValue[0], Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = bit[6] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;

            byte[] camSensorValue = new byte[1];
            // Three-bit groups follow the same rule: bit 9 weighs 1, bit 8 weighs 2 and bit 7
            // weighs 4. Bits 7 and 9 set with bit 8 clear decode to 5, and the possible values run
            // from 0 to 7.
            BitArray camSensorBits = new BitArray(new[] { bit.Get(9), bit.Get(8), bit.Get(7) });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum(camSensorValue[0], Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = bit[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            Ajuste.Config.EngineFlags.Ignition_Enabled = bit[11];
            Ajuste.Config.EngineFlags.WastedSpark = bit[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = bit[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            Ajuste.Config.EngineFlags.Distributor = bit[14];

            byte[] ignOutputEdgeValue = new byte[1];
            // Ignition output edge comes from positions 15 to 17, with 17 as the least significant
            // bit.
            BitArray ignOutputEdgeBits = new BitArray(new[] { bit.Get(17), bit.Get(16), bit.Get(15) });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum(ignOutputEdgeValue[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bit[18];
            // Position 19 is not read; BankA_Enabled comes from position 20.
            Ajuste.Config.EngineFlags.BankA_Enabled = bit[20];

            byte[] bankAModeValue = new byte[1];
            // Bank A mode comes from positions 21 to 23, with 23 weighing 1 and 21 weighing 4.
            BitArray bankAModeBits = new BitArray(new[] { bit.Get(23), bit.Get(22), bit.Get(21) });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum(bankAModeValue[0], Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bit[24];

            byte[] bankBModeValue = new byte[1];
            BitArray bankBModeBits = new BitArray(new[] { bit.Get(27), bit.Get(26), bit.Get(25) });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum(bankBModeValue[0], Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] angleModeValue = new byte[1];
            // Angle mode uses positions 28 and 29. Positions 30 and 31 are not read, and the next
            // field starts at 32.
            BitArray angleModeBits = new BitArray(new[] { bit.Get(29), bit.Get(28) });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum(angleModeValue[0], Ajuste.Config.EngineFlags.AngleMode);

            // From here on the code uses bit.Get(n), which reads the same index as bit[n].
            Ajuste.Config.EngineFlags.StartUpA = bit.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bit.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bit.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bit.Get(35);

            byte[] wheelCamSensorCondModeValue = new byte[1];
            BitArray wheelCamSensorCondModeBits = new BitArray(new[] { bit.Get(37), bit.Get(36) });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum(wheelCamSensorCondModeValue[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bit.Get(38);

            byte[] wheelTypeValue = new byte[1];
            // Wheel type comes from positions 39 to 41, with 41 as the least significant bit. For
            // example, only bit 40 set decodes to 2.
            BitArray wheelTypeBits = new BitArray(new[] { bit.Get(41), bit.Get(40), bit.Get(39) });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum(wheelTypeValue[0], Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bit.Get(42);

            byte[] hardCutModeValue = new byte[1];
            BitArray hardCutModeBits = new BitArray(new[] { bit.Get(44), bit.Get(43) });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum(hardCutModeValue[0], Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = bit.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bit.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bit.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bit.Get(48);

            byte[] msdCutTypeValue = new byte[1];
            BitArray msdCutTypeBits = new BitArray(new[] { bit.Get(50), bit.Get(49) });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum(msdCutTypeValue[0], Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bit.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bit.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bit.Get(53);

            byte[] dwellModeValue = new byte[1];
            // Dwell mode is the last field read, from positions 54 and 55 with 55 as the least
            // significant bit. Positions 56 to 63 are not read here.
            BitArray bA = new BitArray(new[] { bit.Get(55), bit.Get(54) });
            bA.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum(dwellModeValue[0], Ajuste.Config.EngineFlags.DwellMode);
        }

        /// <summary>
        /// Rebuilds the injection-angle table with INJANGLETABLECAPACITY entries of three
        /// consecutive ushort reads each, so the buffer must hold three ushorts per entry.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // index is passed by ref to every ToUShort call, so each read continues where the
            // previous one stopped, both within an entry and across entries.
            int index = 0;

            // Clearing first means the table ends up holding only keys 0 to capacity minus one,
            // whatever it held before. If a read fails partway through, the entries added before
            // it remain.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                // C# evaluates object initializer members in the order written, so Saida, Bancada
                // and Angulo take the first, second and third ushort of each entry. Reordering
                // these lines changes which field each value lands in. The enum casts keep any
                // ushort value, whether or not it matches a named member. Angulo is stored in
                // tenths, so a raw 1234 becomes 123.4.
                InjectionAngleItem item = new InjectionAngleItem {
                    Saida    = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index),
                    Bancada  = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index),
                    Angulo   = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0
                };

                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Same read-and-refill pattern as the injection table, but with two ushorts per entry: the
        /// output, then the angle in tenths (a raw 95 becomes 9.5). The buffer must hold two
        /// ushorts per entry, IGNANGLETABLECAPACITY entries in total.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem {
                    Saida    = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index),
                    Angulo   = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0
                };

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Refills the wheel gap table with three ushorts per entry, read in the initializer's
        /// written order. The two tooth counts stay integers. Threshold is in thousandths, so a raw
        /// 750 becomes 0.75.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item= new WheelGapSetupItem {
                    GapTeeth      = buffer.ToUShort(ref index),
                    TeethNextGap  = buffer.ToUShort(ref index),
                    Threshold     = Convert.ToDouble(buffer.ToUShort(ref index)) / 1000.0
                };

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Requires 16 bits but reads only positions 0 to 12. Every setting here is a single bit:
        /// set means Avancado (or Manual for the pin modes) and clear means Simples (or Auto). The
        /// check runs before any assignment, so a short buffer leaves EditionModeFlags unchanged.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bit = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = bit[0] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = bit[1] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjFastInject = bit[2] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = bit[3] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = bit[4] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WheelTypeMode = bit[5] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = bit[6] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjPinMode = bit[7] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = bit[8] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IdleEditionMode = bit[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode  = bit[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = bit[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControlMode = bit[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
        }

        /// <summary>
        /// Requires 16 bits and reads all of them, positions 0 to 15. Like the other flag methods,
        /// it throws before touching LaunchControlFlags when the buffer is short.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bit = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bit[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bit[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bit[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bit[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bit[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bit[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = bit[6] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = bit[7] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = bit[8] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = bit[9] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = bit[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bit[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = bit[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            byte[] twoStepInputModeValue = new byte[1];
            // Positions 13 and 14 form the only multi-bit field in this word. Bit 14 weighs 1 and
            // bit 13 weighs 2, so only bit 13 set decodes to 2.
            BitArray twoStepInputModeBits = new BitArray(new[] { bit.Get(14), bit.Get(13) });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum(twoStepInputModeValue[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bit[15];
        }

        /// <summary>
        /// Requires 32 bits and reads positions 0 to 19. Six fields here are two- or three-bit
        /// groups, decoded with the same weighting as the engine flags: the higher position in each
        /// group is the least significant.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bit = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bit.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] tpsTypeValue = new byte[1];
            // TPS type comes from positions 0 and 1, with bit 1 weighing 1 and bit 0 weighing 2.
            BitArray tpsTypeBits = new BitArray(new[] { bit.Get(1), bit.Get(0) });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum(tpsTypeValue[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] throttleSpeedValue = new byte[1];
            // Bit 4 weighs 1, bit 3 weighs 2 and bit 2 weighs 4, so bit 2 set on its own decodes
            // to 4.
            BitArray throttleSpeedBits = new BitArray(new[] { bit.Get(4), bit.Get(3), bit.Get(2) });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum(throttleSpeedValue[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] pedalModeValue = new byte[1];
            BitArray pedalModeBits = new BitArray(new[] { bit.Get(6), bit.Get(5) });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum(pedalModeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bit[7];

            byte[] pedalTypeValue = new byte[1];
            // Position 7 is the calibration flag, so pedal type skips it and uses positions 8 and
            // 9.
            BitArray pedalTypeBits = new BitArray(new[] { bit.Get(9), bit.Get(8) });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum(pedalTypeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            byte[] throttle1TypeValue = new byte[1];
            BitArray throttle1TypeBits = new BitArray(new[] { bit.Get(12), bit.Get(11), bit.Get(10) });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum(throttle1TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bit[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bit[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bit[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bit[16];

            byte[] throttle2TypeValue = new byte[1];
            // Throttle_2_Type comes from positions 17 to 19, after the calibration and wire flags,
            // rather than next to Throttle_1_Type at 10 to 12.
            BitArray throttle2TypeBits = new BitArray(new[] { bit.Get(19), bit.Get(18), bit.Get(17) });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum(throttle2TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Requires 16 bits and reads positions 0 to 11. The two three-bit groups, at 1 to 3 and 5
        /// to 7, each decode to a value from 0 to 7 with the highest position as the least
        /// significant bit.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bit = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bit[0];
            
            byte[] actuatorTypeValue = new byte[1];
            // For example, bit 1 set on its own decodes to 4, and bit 3 set on its own decodes to
            // 1.
            BitArray actuatorTypeBits = new BitArray(new[] { bit.Get(3), bit.Get(2), bit.Get(1) });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum(actuatorTypeValue[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = bit[4];

            byte[] stepMotorTypeValue = new byte[1];
            // Step motor type uses the same weighting: bit 7 weighs 1, bit 6 weighs 2 and bit 5
            // weighs 4.
            BitArray stepMotorTypeBits = new BitArray(new[] { bit.Get(7), bit.Get(6), bit.Get(5) });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum(stepMotorTypeValue[0], Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = bit[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bit[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bit[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bit[11];
        }    
    }
}
