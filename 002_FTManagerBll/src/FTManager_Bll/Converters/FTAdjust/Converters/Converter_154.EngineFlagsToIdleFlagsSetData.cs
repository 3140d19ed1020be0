using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_154 : IConverter
    {

        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Fields are indexed in wire order after ToReverseBitArray, so ba[0] is the first flag
            // of the block. Every index below depends on that ordering, so moving or resizing one
            // field means renumbering only that field's indices, not its neighbours.
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 64 bits (8 bytes) are required because flags are read up to ba[62]. A
            // shorter buffer throws here before any setting is changed; a longer one has its extra
            // bits ignored.
            if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags.EngineType = ba[0] ?
                EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = ba[1] ?
                EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            Ajuste.Config.EngineFlags.TpsIdleMap = ba[2] ?
                EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = ba[3] ?
                EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;

            var bitValue1 = new byte[1];
            // BitArray.CopyTo packs element 0 into the lowest bit, so listing the higher wire bit
            // last makes ba[4] the most significant bit: ba[4]=1, ba[5]=0 gives 2. Reversing this
            // order would swap the bit weights and pick a different enum member.
            var bitArray1 = new BitArray(new[]
            {
                ba[5],
                ba[4],
            });
            bitArray1.CopyTo(bitValue1, 0);
            // TryParseEnum receives the current WheelSensor as its fallback, so a decoded number
            // that this call does not accept leaves the previous setting in place rather than
            // throwing.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)bitValue1[0]).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = ba[6] ?
                EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;

            var bitValue2 = new byte[1];
            // Three-bit field on ba[7]..ba[9], with ba[7] as the most significant bit, giving
            // values 0 to 7. For example ba[7]=1, ba[8]=0, ba[9]=1 gives 5.
            var bitArray2 = new BitArray(new[]
            {
                ba[9],
                ba[8],
                ba[7],
            });
            bitArray2.CopyTo(bitValue2, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)bitValue2[0]).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = ba[10] ?
                EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            Ajuste.Config.EngineFlags.Ignition_Enabled = ba[11];
            Ajuste.Config.EngineFlags.WastedSpark = ba[12] ?
                EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = ba[13] ?
                EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            Ajuste.Config.EngineFlags.Distributor = ba[14];

            var bitValue3 = new byte[1];
            var bitArray3 = new BitArray(new[]
            {
                ba[17],
                ba[16],
                ba[15],
            });
            bitArray3.CopyTo(bitValue3, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)bitValue3[0]).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = ba[18];
            // ba[19] is skipped and never read in this block.
            Ajuste.Config.EngineFlags.BankA_Enabled = ba[20];

            var bitValue4 = new byte[1];
            var bitArray4 = new BitArray(new[]
            {
                ba[23],
                ba[22],
                ba[21],
            });
            bitArray4.CopyTo(bitValue4, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bitValue4[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = ba[24];

            var bitValue5 = new byte[1];
            var bitArray5 = new BitArray(new[]
            {
                ba[27],
                ba[26],
                ba[25],
            });
            bitArray5.CopyTo(bitValue5, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bitValue5[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

            var bitValue6 = new byte[1];
            var bitArray6 = new BitArray(new[]
            {
                ba[29],
                ba[28],
            });
            bitArray6.CopyTo(bitValue6, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)bitValue6[0]).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            // ba[30] and ba[31] are skipped, so this group starts at ba[32], which is the first
            // bit of the fifth byte.
            Ajuste.Config.EngineFlags.StartUpA = ba[32];
            Ajuste.Config.EngineFlags.StartUpB = ba[33];
            Ajuste.Config.EngineFlags.FirstPulseA = ba[34];
            Ajuste.Config.EngineFlags.FirstPulseB = ba[35];

            var bitValue7 = new byte[1];
            var bitArray7 = new BitArray(new[]
            {
                ba[37],
                ba[36],
            });
            bitArray7.CopyTo(bitValue7, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)bitValue7[0]).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = ba[38];

            // Three-bit field on ba[39]..ba[41], ba[39] most significant. Note that the numbering
            // jumps from bitValue7 to bitValue10.
            var bitValue10 = new byte[1];
            var bitArray10 = new BitArray(new[]
            {
                ba[41],
                ba[40],
                ba[39],
            });
            bitArray10.CopyTo(bitValue10, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)bitValue10[0]).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = ba[42];

            var bitValue11 = new byte[1];
            var bitArray11 = new BitArray(new[]
            {
                ba[44],
                ba[43],
            });
            bitArray11.CopyTo(bitValue11, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)bitValue11[0]).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = ba[45];
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = ba[46];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = ba[47];
            Ajuste.Config.EngineFlags.MSDCut_Enabled = ba[48];

            var bitValue12 = new byte[1];
            var bitArray12 = new BitArray(new[]
            {
                ba[50],
                ba[49],
            });
            bitArray12.CopyTo(bitValue12, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)bitValue12[0]).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = ba[51];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = ba[52];
            Ajuste.Config.EngineFlags.OutputPins_EN = ba[53];

            var bitValue13 = new byte[1];
            var bitArray13 = new BitArray(new[]
            {
                ba[55],
                ba[54],
            });
            bitArray13.CopyTo(bitValue13, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)bitValue13[0]).TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = ba[56];
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = ba[57];
            Ajuste.Config.EngineFlags.VeldeNixBus = ba[58];
            Ajuste.Config.EngineFlags.VeldeNix_EN = ba[59];

            var bitValue14 = new byte[1];
            var bitArray14 = new BitArray(new[]
            {
                ba[61],
                ba[60],
            });
            bitArray14.CopyTo(bitValue14, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)bitValue14[0]).TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            // ba[63] is the last bit of the 64-bit minimum and is not read here.
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = ba[62];
        }

        /// <summary>
        /// Records are read in sequence through the shared index, which ToUShort advances. Each
        /// record is three ushorts: output, bank, then angle in tenths. A buffer holding fewer than
        /// INJANGLETABLECAPACITY records fails partway through, after the table has already been
        /// cleared.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;

            // The table is cleared first so that Add with keys 0..capacity-1 cannot collide with
            // keys left over from an earlier load.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var item = new InjectionAngleItem();
                // The casts do not check the raw value, so a number with no named enum member is
                // stored as it is.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);
                // The angle is sent as an unsigned count of tenths of a degree, so a raw 1235
                // becomes 123.5. Negative angles cannot be represented in this format.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Each record is two ushorts: output, then angle in tenths of a degree, so a raw 75
        /// becomes 7.5.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Each record is three ushorts: gap teeth, teeth to the next gap, and a threshold in
        /// thousandths.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref index);
                item.TeethNextGap = buffer.ToUShort(ref index);
                // The threshold is scaled by 1/1000, so a raw 1500 becomes 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref index)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This block is 16 bits long and bits 0..13 are used. A set bit selects PanelMode, or
            // Cylinder for the pin-mode flags, and a clear bit selects the other option.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = ba[0] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = ba[1] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjFastInject = ba[2] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = ba[3] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = ba[4] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WheelTypeMode = ba[5] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = ba[6] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            // Bits 7 and 8 map to PinModeEnum instead of EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjPinMode = ba[7] ?
                EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = ba[8] ?
                EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IdleEditionMode = ba[9] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = ba[10] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = ba[11] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControlMode = ba[12] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.TractionControlMode = ba[13] ?
                EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
        }

        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This block is 16 bits long and every bit from 0 to 15 is read.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = ba[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = ba[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = ba[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = ba[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = ba[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = ba[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = ba[6] ?
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = ba[7] ?
                LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;

            // A set bit here means RPM and a clear bit means Speed.
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = ba[8] ?
                LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = ba[9] ?
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = ba[10] ?
                LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = ba[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = ba[12] ?
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            var bitValue2 = new byte[1];
            // Two-bit field on ba[13]..ba[14], ba[13] most significant, giving values 0 to 3.
            var bitArray2 = new BitArray(new[]
            {
                ba[14],
                ba[13],
            });
            bitArray2.CopyTo(bitValue2, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)bitValue2[0]).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = ba[15];
        }

        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 32 bits are required, although only bits 0..19 are read.
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var bitValue1 = new byte[1];
            // The first field starts at bit 0: a two-bit TPS type with ba[0] as the most
            // significant bit.
            var bitArray1 = new BitArray(new[]
            {
                ba[1],
                ba[0],
            });
            bitArray1.CopyTo(bitValue1, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)bitValue1[0]).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

            var bitValue2 = new byte[1];
            // Three-bit field on ba[2]..ba[4], ba[2] most significant. For example ba[2]=1,
            // ba[3]=1, ba[4]=0 gives 6.
            var bitArray2 = new BitArray(new[]
            {
                ba[4],
                ba[3],
                ba[2],
            });
            bitArray2.CopyTo(bitValue2, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)bitValue2[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            var bitValue3 = new byte[1];
            var bitArray3 = new BitArray(new[]
            {
                ba[6],
                ba[5],
            });
            bitArray3.CopyTo(bitValue3, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)bitValue3[0]).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = ba[7];

            var bitValue4 = new byte[1];
            var bitArray4 = new BitArray(new[]
            {
                ba[9],
                ba[8],
            });
            bitArray4.CopyTo(bitValue4, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)bitValue4[0]).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

            var bitValue5 = new byte[1];
            // Three-bit field on ba[10]..ba[12]. Throttle 2 uses the same layout on
            // ba[17]..ba[19].
            var bitArray5 = new BitArray(new[]
            {
                ba[12],
                ba[11],
                ba[10],
            });
            bitArray5.CopyTo(bitValue5, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)bitValue5[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = ba[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = ba[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = ba[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = ba[16];

            var bitValue6 = new byte[1];
            var bitArray6 = new BitArray(new[]
            {
                ba[19],
                ba[18],
                ba[17],
            });
            bitArray6.CopyTo(bitValue6, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)bitValue6[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        private void IdleFlags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This block is 16 bits long; bits 0..12 are read and the rest are ignored.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = ba[0];

            var bitValue1 = new byte[1];
            // Three-bit actuator type on ba[1]..ba[3], ba[1] most significant. The stepper type
            // below follows the same layout on ba[5]..ba[7].
            var bitArray1 = new BitArray(new[]
            {
                ba[3],
                ba[2],
                ba[1],
            });
            bitArray1.CopyTo(bitValue1, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)bitValue1[0]).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = ba[4];

            var bitValue2 = new byte[1];
            var bitArray2 = new BitArray(new[]
            {
                ba[7],
                ba[6],
                ba[5],
            });
            bitArray2.CopyTo(bitValue2, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)bitValue2[0]).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = ba[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = ba[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = ba[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = ba[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = ba[12];
        }
    }
}
