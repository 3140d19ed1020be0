/*
 * Decodes raw configuration blocks into the matching sections of Ajuste.Config. The flag methods
 * take a buffer and expand it with BitMisc.ToReverseBitArray. Each single bit then becomes a bool
 * or a two-way enum, and each group of adjacent bits is packed into a small integer and passed to
 * TryParseEnum. The table methods instead read consecutive ushort values into fixed-capacity
 * tables of angle or gap entries, scaling some of them into fractional doubles. Each method writes
 * only its own section of Ajuste.Config, so they do not depend on one another's results or on call
 * order.
 */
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

        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from one flag block, reading bit positions 0 through 62
        /// of the expanded array. Every property is overwritten on each call except where
        /// TryParseEnum is involved, which also receives the property's present value.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // All indices below are positions in the array BitMisc.ToReverseBitArray returns, so
            // the bit layout this method expects is tied to that helper's ordering.
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read is 62, so anything shorter than 64 bits is rejected before
            // any property is touched; longer buffers pass and their extra bits are ignored.
            if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For each two-way setting, a set bit selects the enum member written first in the
            // conditional and a clear bit selects the second; here a set bit means Rotativo.
            Ajuste.Config.EngineFlags.EngineType = ba[0] ?
                EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = ba[1] ?
                EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            Ajuste.Config.EngineFlags.TpsIdleMap = ba[2] ?
                EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = ba[3] ?
                EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;

            // Multi-bit fields are rebuilt by listing the source bits lowest-weight first, because
            // BitArray.CopyTo into a byte puts element 0 in the least significant bit. Here ba[5]
            // has weight 1 and ba[4] weight 2, so ba[4]=true and ba[5]=false gives 2.
            var wheelSensorValue = new byte[1];
            var wheelSensorBits = new BitArray(new[]
            {
                ba[5],
                ba[4],
            });
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // The decoded byte, 0 to 3 for this two-bit field, is widened to int and handed to
            // TryParseEnum together with the current WheelSensor value.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = ba[6] ?
                EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;

            // Three-bit field with ba[7] as the most significant bit, giving values 0 to 7; for
            // example ba[7]=true, ba[8]=false and ba[9]=true gives 4 + 1 = 5.
            var camSensorValue = new byte[1];
            var camSensorBits = new BitArray(new[]
            {
                ba[9],
                ba[8],
                ba[7],
            });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = ba[10] ?
                EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            // Ignition_Enabled and Distributor take the raw bit directly, with no enum mapping.
            Ajuste.Config.EngineFlags.Ignition_Enabled = ba[11];
            Ajuste.Config.EngineFlags.WastedSpark = ba[12] ?
                EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = ba[13] ?
                EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            Ajuste.Config.EngineFlags.Distributor = ba[14];

            // Three-bit field on ba[15]..ba[17], with ba[15] weighted 4, ba[16] weighted 2 and
            // ba[17] weighted 1.
            var ignOutputEdgeValue = new byte[1];
            var ignOutputEdgeBits = new BitArray(new[]
            {
                ba[17],
                ba[16],
                ba[15],
            });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = ba[18];
            // Each bank has an enable bit followed by a three-bit mode field: bank A uses ba[20]
            // and then ba[21]..ba[23], and bank B uses ba[24] and then ba[25]..ba[27].
            Ajuste.Config.EngineFlags.BankA_Enabled = ba[20];

            var bankAModeValue = new byte[1];
            var bankAModeBits = new BitArray(new[]
            {
                ba[23],
                ba[22],
                ba[21],
            });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            // Both bank modes are decoded into the same BankModeEnum type, so a given number means
            // the same mode for either bank.
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = ba[24];

            var bankBModeValue = new byte[1];
            var bankBModeBits = new BitArray(new[]
            {
                ba[27],
                ba[26],
                ba[25],
            });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

            // Two-bit field with ba[28] weighted 2 and ba[29] weighted 1, so the value ranges from
            // 0 to 3.
            var angleModeValue = new byte[1];
            var angleModeBits = new BitArray(new[]
            {
                ba[29],
                ba[28],
            });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            // The next bits, from ba[32] to ba[35], are copied straight into per-bank start-up and
            // first-pulse flags.
            Ajuste.Config.EngineFlags.StartUpA = ba[32];
            Ajuste.Config.EngineFlags.StartUpB = ba[33];
            Ajuste.Config.EngineFlags.FirstPulseA = ba[34];
            Ajuste.Config.EngineFlags.FirstPulseB = ba[35];

            // Two-bit field, ba[36] high and ba[37] low; ba[36]=false with ba[37]=true decodes to
            // 1.
            var wheelCamSensorCondModeValue = new byte[1];
            var wheelCamSensorCondModeBits = new BitArray(new[]
            {
                ba[37],
                ba[36],
            });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = ba[38];

            // Three-bit field on ba[39]..ba[41], ba[39] most significant. Note that the numbering
            // jumps from wheelCamSensorCondModeValue to wheelTypeValue.
            var wheelTypeValue = new byte[1];
            var wheelTypeBits = new BitArray(new[]
            {
                ba[41],
                ba[40],
                ba[39],
            });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = ba[42];

            // Mode field read right after the HardCut_Enabled bit: ba[43] high and ba[44] low.
            var hardCutModeValue = new byte[1];
            var hardCutModeBits = new BitArray(new[]
            {
                ba[44],
                ba[43],
            });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = ba[45];
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = ba[46];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = ba[47];
            Ajuste.Config.EngineFlags.MSDCut_Enabled = ba[48];

            // MSD cut type sits just after its enable bit: ba[49] high and ba[50] low.
            var msdCutTypeValue = new byte[1];
            var msdCutTypeBits = new BitArray(new[]
            {
                ba[50],
                ba[49],
            });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = ba[51];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = ba[52];
            Ajuste.Config.EngineFlags.OutputPins_EN = ba[53];

            // Dwell mode is a two-bit field, ba[54] high and ba[55] low, giving values 0 to 3.
            var dwellModeValue = new byte[1];
            var dwellModeBits = new BitArray(new[]
            {
                ba[55],
                ba[54],
            });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = ba[56];
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = ba[57];
            Ajuste.Config.EngineFlags.VeldeNixBus = ba[58];
            Ajuste.Config.EngineFlags.VeldeNix_EN = ba[59];

            // Value-mode field for the hard cut, ba[60] high and ba[61] low, stored separately
            // from the HardCutMode decoded from ba[43]..ba[44].
            var hardCutValueModeValue = new byte[1];
            var hardCutValueModeBits = new BitArray(new[]
            {
                ba[61],
                ba[60],
            });
            hardCutValueModeBits.CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardCutValueModeValue[0]).TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            // ba[62] is the last position this method reads.
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = ba[62];
        }

        /// <summary>
        /// Rebuilds the injection angle table with exactly INJANGLETABLECAPACITY entries, keyed 0
        /// to capacity-1. Each entry uses three consecutive ushort reads, output then bank then
        /// angle, and the shared index carries the read position from one call to the next.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;

            // Clearing first means the keys added in the loop go into an empty table, and no entry
            // from an earlier load survives.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var item = new InjectionAngleItem();
                // These casts go straight from the ushort to the enum type rather than through
                // TryParseEnum, so whatever number is read is stored as is.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);
                // The angle is stored in tenths; converting to double before dividing keeps the
                // fraction, so a raw 905 becomes 90.5 rather than the integer result 90.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Same scheme as the injection table, but each entry uses only two ushort reads, output
        /// then angle, and the table holds IGNANGLETABLECAPACITY entries.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);
                // Same tenths scaling as the injection angles: a raw 3600 becomes 360.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads WHEELGAPSETUPTABLECAPACITY entries of three ushorts each; the two tooth counts are
        /// kept as read, and only the threshold is scaled.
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
                // The threshold is stored in thousandths, so a raw 1250 becomes 1.25; the double
                // conversion keeps the fraction.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref index)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Maps fourteen bits, ba[0] to ba[13], to edit-mode settings. The length check requires 16
        /// bits so that every index read is present.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For EditionModeEnum properties, a set bit means Avancado and a clear bit means
            // Simples.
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
            // ba[7] and ba[8] use PinModeEnum instead, where a set bit means Manual and a clear
            // bit means Auto.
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

        /// <summary>
        /// Decodes 16 launch-control bits. Most of them are single bools or two-way enums, and the
        /// only multi-bit field is the two-step input mode in ba[13]..ba[14].
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = ba[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = ba[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = ba[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = ba[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = ba[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = ba[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = ba[6] ?
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            // A set bit selects AcimaCal and a clear bit AbaixoCal.
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = ba[7] ?
                LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;

            // A set bit selects the rear-wheel speed reference and a clear bit the front wheel.
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = ba[8] ?
                LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = ba[9] ?
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = ba[10] ?
                LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = ba[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = ba[12] ?
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            // Two-bit field, ba[13] high and ba[14] low; for example ba[13]=true and ba[14]=true
            // decodes to 3.
            var twoStepInputModeValue = new byte[1];
            var twoStepInputModeBits = new BitArray(new[]
            {
                ba[14],
                ba[13],
            });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputModeValue[0]).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = ba[15];
        }

        /// <summary>
        /// Decodes throttle and pedal settings from bits 0 to 19. The check demands at least 32
        /// bits, so a shorter buffer is rejected even if it holds those twenty.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The first field starts at ba[0], with ba[0] high and ba[1] low.
            var tpsTypeValue = new byte[1];
            var tpsTypeBits = new BitArray(new[]
            {
                ba[1],
                ba[0],
            });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

            // Three-bit speed field, ba[2] weighted 4, ba[3] weighted 2 and ba[4] weighted 1;
            // ba[2]=true with the others clear gives 4.
            var throttleSpeedValue = new byte[1];
            var throttleSpeedBits = new BitArray(new[]
            {
                ba[4],
                ba[3],
                ba[2],
            });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            var pedalModeValue = new byte[1];
            var pedalModeBits = new BitArray(new[]
            {
                ba[6],
                ba[5],
            });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = ba[7];

            var pedalTypeValue = new byte[1];
            var pedalTypeBits = new BitArray(new[]
            {
                ba[9],
                ba[8],
            });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

            // Both throttle types use ThrottleTypeEnum. Throttle 1 comes from ba[10]..ba[12] and
            // throttle 2 from ba[17]..ba[19], each with its lowest index as the most significant
            // bit.
            var throttle1TypeValue = new byte[1];
            var throttle1TypeBits = new BitArray(new[]
            {
                ba[12],
                ba[11],
                ba[10],
            });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // The calibration and wire-inversion bits for both throttles sit together between the
            // two type fields, at ba[13] to ba[16].
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = ba[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = ba[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = ba[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = ba[16];

            var throttle2TypeValue = new byte[1];
            var throttle2TypeBits = new BitArray(new[]
            {
                ba[19],
                ba[18],
                ba[17],
            });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Decodes the idle-control block from bits 0 to 12, with two three-bit type fields placed
        /// among single enable bits. The check requires at least 16 bits.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = ba[0];

            // Actuator type is a three-bit field, ba[1] high and ba[3] low; ba[1]=false,
            // ba[2]=true and ba[3]=true decodes to 3.
            var actuatorTypeValue = new byte[1];
            var actuatorTypeBits = new BitArray(new[]
            {
                ba[3],
                ba[2],
                ba[1],
            });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorTypeValue[0]).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = ba[4];

            // Step-motor type uses ba[5] as the high bit and ba[7] as the low bit, so values range
            // from 0 to 7.
            var stepMotorTypeValue = new byte[1];
            var stepMotorTypeBits = new BitArray(new[]
            {
                ba[7],
                ba[6],
                ba[5],
            });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);

            // The rest of the idle bits, ba[8] to ba[12], are copied directly into bool
            // properties.
            Ajuste.Config.IdleFlags.OpenTps_EN = ba[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = ba[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = ba[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = ba[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = ba[12];
        }
    }
}
