/*
 * Decodes raw byte buffers into sections of Ajuste.Config: bit-flag blocks for engine, edition
 * mode, launch control, throttle and idle settings, and fixed-capacity tables of injection angles,
 * ignition angles and wheel gaps. Each flag method turns its buffer into a BitArray with
 * ToReverseBitArray and checks a minimum bit count before writing anything. It then copies single
 * bits into bools or two-valued enums, and packs groups of two or three bits into a number that
 * TryParseEnum turns into the stored value. Each table method clears its table, then reads
 * consecutive unsigned 16-bit values through one shared offset, scaling some of them. Each method
 * writes only its own section of Config, and none reads another's.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        /// <summary>
        /// Flag n means position n of the BitArray that ToReverseBitArray returns. Flags 0 to 63
        /// hold the engine settings, except that flags 19, 30 and 31 are never read.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray Flag = buffer.ToArray().ToReverseBitArray();

            // The check runs before any assignment, so a buffer that yields fewer than 64 bits
            // throws and leaves EngineFlags as it was. Bits beyond 63 are ignored.
            if (Flag.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For single-bit enum fields, a set bit gives enum value 1 and a clear bit gives 0.
            // The cast does not check that the enum defines that value.
            Ajuste.Config.EngineFlags.EngineType = (Configuration.Engine.EngineFlagsType.EngineTypeEnum)(Flag[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (Configuration.Engine.EngineFlagsType.MainMapEnum)(Flag[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (Configuration.Engine.EngineFlagsType.TpsIdleMapEnum)(Flag[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (Configuration.Engine.EngineFlagsType.FastMapEnum)(Flag[3] ? 1 : 0);

            byte[] wheelSensorValue = new byte[1];
            // BitArray.CopyTo into a byte puts the array's first element in the least significant
            // bit. Listing Flag[5] before Flag[4] therefore makes the lower-numbered flag the high
            // bit, so value = Flag[4]*2 + Flag[5]. For example, Flag[4] set and Flag[5] clear
            // gives 2.
            BitArray wheelSensorBits = new BitArray(new bool[] { Flag[5], Flag[4] });
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // The packed number goes to TryParseEnum together with the property's current value,
            // and the result replaces the property.
            Ajuste.Config.EngineFlags.WheelSensor = wheelSensorValue[0].TryParseEnum<Configuration.Engine.EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum)(Flag[6] ? 1 : 0);

            byte[] camSensorValue = new byte[1];
            // Three-bit fields follow the same ordering: value = Flag[7]*4 + Flag[8]*2 + Flag[9].
            // For example, Flag[7] set, Flag[8] clear and Flag[9] set gives 5. At most three bits
            // are copied, so the one-byte target array is always large enough for CopyTo.
            BitArray camSensorBits = new BitArray(new bool[] { Flag[9], Flag[8], Flag[7] });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = camSensorValue[0].TryParseEnum<Configuration.Engine.EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum)(Flag[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = Flag[11];
            Ajuste.Config.EngineFlags.WastedSpark = (Configuration.Engine.EngineFlagsType.WastedSparkEnum)(Flag[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (Configuration.Engine.EngineFlagsType.CoilEnum)(Flag[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = Flag[14];

            byte[] ignOutputEdgeValue = new byte[1];
            // IgnOutputEdge uses bits 15 to 17 with Flag[15] as the high bit, so only Flag[16] set
            // gives 2.
            BitArray ignOutputEdgeBits = new BitArray(new bool[] { Flag[17], Flag[16], Flag[15] });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.IgnOutputEdgeEnum>(ignOutputEdgeValue[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = Flag[18];
            // Flag[19] is not read, so BankA_Enabled comes from bit 20.
            Ajuste.Config.EngineFlags.BankA_Enabled = Flag[20];

            byte[] bankAModeValue = new byte[1];
            // BankA_Mode and BankB_Mode both decode to BankModeEnum, from bits 21 to 23 and bits
            // 25 to 27, each with its lowest index as the high bit.
            BitArray bankAModeBits = new BitArray(new bool[] { Flag[23], Flag[22], Flag[21] });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(bankAModeValue[0], Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = Flag[24];

            byte[] bankBModeValue = new byte[1];
            BitArray bankBModeBits = new BitArray(new bool[] { Flag[27], Flag[26], Flag[25] });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(bankBModeValue[0], Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] angleModeValue = new byte[1];
            // AngleMode = Flag[28]*2 + Flag[29]. Bits 30 and 31 are skipped, and reading resumes
            // at bit 32.
            BitArray angleModeBits = new BitArray(new bool[] { Flag[29], Flag[28] });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = angleModeValue[0].TryParseEnum<Configuration.Engine.EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            Ajuste.Config.EngineFlags.StartUpA = Flag[32];
            Ajuste.Config.EngineFlags.StartUpB = Flag[33];
            Ajuste.Config.EngineFlags.FirstPulseA = Flag[34];
            Ajuste.Config.EngineFlags.FirstPulseB = Flag[35];

            byte[] wheelCamSensorCondModeValue = new byte[1];
            // WheelCamSensorCondMode = Flag[36]*2 + Flag[37], so both set gives 3.
            BitArray wheelCamSensorCondModeBits = new BitArray(new bool[] { Flag[37], Flag[36] });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = wheelCamSensorCondModeValue[0].TryParseEnum<Configuration.Engine.EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = Flag[38];

            byte[] wheelTypeValue = new byte[1];
            // WheelType = Flag[39]*4 + Flag[40]*2 + Flag[41], a range of 0 to 7 before
            // TryParseEnum.
            BitArray wheelTypeBits = new BitArray(new bool[] { Flag[41], Flag[40], Flag[39] });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = wheelTypeValue[0].TryParseEnum<Configuration.Engine.EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = Flag[42];

            byte[] hardCutModeValue = new byte[1];
            // HardCutMode (bits 43 and 44) is a separate field from HardCut_ValueMode (bits 60 and
            // 61), which is decoded further down.
            BitArray hardCutModeBits = new BitArray(new bool[] { Flag[44], Flag[43] });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = hardCutModeValue[0].TryParseEnum<Configuration.Engine.EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = Flag[45];
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = Flag[46];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = Flag[47];
            Ajuste.Config.EngineFlags.MSDCut_Enabled = Flag[48];

            byte[] msdCutTypeValue = new byte[1];
            BitArray msdCutTypeBits = new BitArray(new bool[] { Flag[50], Flag[49] });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = msdCutTypeValue[0].TryParseEnum<Configuration.Engine.EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = Flag[51];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = Flag[52];
            Ajuste.Config.EngineFlags.OutputPins_EN = Flag[53];

            byte[] dwellModeValue = new byte[1];
            // DwellMode = Flag[54]*2 + Flag[55].
            BitArray dwellModeBits = new BitArray(new bool[] { Flag[55], Flag[54] });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = dwellModeValue[0].TryParseEnum<Configuration.Engine.EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = Flag[56];
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = Flag[57];
            Ajuste.Config.EngineFlags.VeldeNixBus = Flag[58];
            Ajuste.Config.EngineFlags.VeldeNix_EN = Flag[59];

            byte[] hardCutValueModeValue = new byte[1];
            BitArray hardCutValueModeBits = new BitArray(new bool[] { Flag[61], Flag[60] });
            hardCutValueModeBits.CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = hardCutValueModeValue[0].TryParseEnum<Configuration.Engine.EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = Flag[62];
            // This is the only engine bit mapped by enum name rather than by cast: a set bit gives
            // Multiplos and a clear bit gives Unico.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = Flag[63] ? Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// Reads INJANGLETABLECAPACITY items. Each item is three unsigned 16-bit values in the
        /// order Saida, Bancada, Angulo.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // Every ToUShort call gets the same offset by reference, so consecutive reads share
            // one position in the buffer. Starting at 0 means the table must begin at the start of
            // the buffer.
            int offset = 0;
            // Clearing first leaves the table with only the entries read from this buffer, keyed 0
            // to capacity minus 1. If a read throws partway, only the items added before it
            // remain.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for ( int i = 0; i < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; i++ )
            {
                Configuration.Injection.InjectionAngleItem _item = new Configuration.Injection.InjectionAngleItem();
                // Saida and Bancada are cast straight from the raw number, with no range check
                // against their enums.
                _item.Saida = (Configuration.Injection.InjectionAngleItem.InjSaida)buffer.ToUShort( ref offset );
                _item.Bancada = (Configuration.Injection.InjectionAngleItem.InjBancada)buffer.ToUShort( ref offset );
                // Angles are sent in tenths: raw 125 becomes 12.5. Because the source is unsigned,
                // the stored range is 0 to 6553.5.
                _item.Angulo = Convert.ToDouble( buffer.ToUShort( ref offset ) ) / 10;

                Ajuste.Config.InjAngleTable.Table.Add( i, _item );
            }
        }

        /// <summary>
        /// Same clear-then-fill pattern with two values per item, Saida then Angulo, for
        /// IGNANGLETABLECAPACITY items.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for ( int i = 0; i < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; i++ )
            {
                Configuration.Ignition.IgnitionAngleItem _item = new Configuration.Ignition.IgnitionAngleItem();
                _item.Saida = (Configuration.Ignition.IgnitionAngleItem.IgnSaida)buffer.ToUShort( ref offset );
                // This uses the same tenths scaling as the injection table, so raw 3605 becomes
                // 360.5.
                _item.Angulo = Convert.ToDouble( buffer.ToUShort( ref offset ) ) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add( i, _item );
            }
        }
        /// <summary>
        /// Reads WHEELGAPSETUPTABLECAPACITY items of three unsigned 16-bit values each. GapTeeth
        /// and TeethNextGap are stored unscaled.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for ( int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++ )
            {
                Configuration.WheelGapSetupItem _item = new Configuration.WheelGapSetupItem();
                _item.GapTeeth = buffer.ToUShort( ref offset );
                _item.TeethNextGap = buffer.ToUShort( ref offset );
                // Threshold is sent in thousandths: raw 1500 becomes 1.5, and the largest possible
                // value is 65.535.
                _item.Threshold = Convert.ToDouble( buffer.ToUShort( ref offset ) ) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add( i, _item );
            }
        }

        /// <summary>
        /// Needs at least 16 bits but reads only bits 0 to 13. Bits 14 and 15 are ignored.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray Flag = buffer.ToArray().ToReverseBitArray();

            if (Flag.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each bit selects value 0 or 1 of EditionModeEnum, except bits 7 and 8, which map to
            // PinModeEnum.
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(Flag[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(Flag[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(Flag[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(Flag[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(Flag[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(Flag[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(Flag[6] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(Flag[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(Flag[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(Flag[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(Flag[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(Flag[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(Flag[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(Flag[13] ? 1 : 0);
        }

        /// <summary>
        /// All 16 required bits are read, and most are single-bit fields.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray Flag = buffer.ToArray().ToReverseBitArray();

            if (Flag.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = Flag[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = Flag[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = Flag[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = Flag[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = Flag[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = Flag[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Flag[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(Flag[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(Flag[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Flag[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(Flag[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = Flag[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Flag[12] ? 1 : 0);

            byte[] twoStepInputModeValue = new byte[1];
            // TwoStepInputMode = Flag[13]*2 + Flag[14], so both set gives 3. It sits between
            // single-bit fields rather than at the end of the block.
            BitArray twoStepInputModeBits = new BitArray(new bool[] { Flag[14], Flag[13] });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = twoStepInputModeValue[0].TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = Flag[15];
        }

        /// <summary>
        /// Needs at least 32 bits but reads only bits 0 to 19. Bits 20 to 31 are ignored.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray Flag = buffer.ToArray().ToReverseBitArray();

            if(Flag.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] tpsTypeValue = new byte[1];
            // TpsType = Flag[0]*2 + Flag[1].
            BitArray tpsTypeBits = new BitArray(new bool[] { Flag[1], Flag[0] });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = tpsTypeValue[0].TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] throttleSpeedValue = new byte[1];
            // ThrottleSpeed = Flag[2]*4 + Flag[3]*2 + Flag[4]. For example, bits 2 to 4 as clear,
            // set, set give 3.
            BitArray throttleSpeedBits = new BitArray(new bool[] { Flag[4], Flag[3], Flag[2] });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = throttleSpeedValue[0].TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] pedalModeValue = new byte[1];
            // PedalMode = Flag[5]*2 + Flag[6]. The single bit 7 follows before PedalType takes
            // bits 8 and 9.
            BitArray pedalModeBits = new BitArray(new bool[] { Flag[6], Flag[5] });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = pedalModeValue[0].TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = Flag[7];

            byte[] pedalTypeValue = new byte[1];
            BitArray pedalTypeBits = new BitArray(new bool[] { Flag[9], Flag[8] });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = pedalTypeValue[0].TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

            byte[] throttle1TypeValue = new byte[1];
            // Throttle_1_Type and Throttle_2_Type share ThrottleTypeEnum but come from bits 10 to
            // 12 and bits 17 to 19, with calibration and wiring bits between them.
            BitArray throttle1TypeBits = new BitArray(new bool[] { Flag[12], Flag[11], Flag[10] });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = throttle1TypeValue[0].TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = Flag[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = Flag[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = Flag[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = Flag[16];

            byte[] throttle2TypeValue = new byte[1];
            BitArray throttle2TypeBits = new BitArray(new bool[] { Flag[19], Flag[18], Flag[17] });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = throttle2TypeValue[0].TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Needs at least 16 bits and reads bits 0 to 13, with IdleEnabled first.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray Flag = buffer.ToArray().ToReverseBitArray();

            if (Flag.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = Flag[0];
            
            byte[] actuatorTypeValue = new byte[1];
            // ActuatorType = Flag[1]*4 + Flag[2]*2 + Flag[3]. For example, only Flag[2] set gives
            // 2.
            BitArray actuatorTypeBits = new BitArray(new bool[] { Flag[3], Flag[2], Flag[1] });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = actuatorTypeValue[0].TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = Flag[4];

            byte[] stepMotorTypeValue = new byte[1];
            // StepMotorType is decoded from bits 5 to 7 the same way, with Flag[5] as the high
            // bit.
            BitArray stepMotorTypeBits = new BitArray(new bool[] { Flag[7], Flag[6], Flag[5] });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = stepMotorTypeValue[0].TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = Flag[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = Flag[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = Flag[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = Flag[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = Flag[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = Flag[13];
        }
    }
}
