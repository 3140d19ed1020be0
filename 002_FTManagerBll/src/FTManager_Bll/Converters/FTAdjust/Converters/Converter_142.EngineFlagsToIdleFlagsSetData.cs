/*
 * Decodes raw byte buffers into the configuration objects held by Ajuste.Config, writing over
 * their properties in place rather than replacing them. The flag-word methods each turn the buffer
 * into a BitArray with BitMisc.ToReverseBitArray and reject it if it has too few bits. They then
 * map single bits to booleans or two-way enums, and pack groups of two or three bits into a small
 * integer that is converted with TryParseEnum. The table methods empty a table and refill a fixed
 * number of slots, reading 16-bit values through a shared running offset and scaling some of them
 * into doubles.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {

        /// <summary>
        /// Requires at least 64 bits and fills Ajuste.Config.EngineFlags in place. Bits 19, 30, 31
        /// and 63 are never read.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index below refers to the order produced by ToReverseBitArray, not directly to
            // byte or bit positions in the buffer.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // This check keeps every index read below, up to 62, in range; a shorter buffer throws
            // before any property is changed.
            if (bits.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            EngineFlagsType f = Ajuste.Config.EngineFlags;
            // In each one-bit ternary a set bit selects the first enum member named, so bits[0]
            // true gives Rotativo and false gives Pistao.
            f.EngineType = bits[0] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            f.MainMap = bits[1] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            f.TpsIdleMap = bits[2] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            f.FastMap = bits[3] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;
            // A BitArray built from bool[] stores element 0 as bit 0 of the copied byte, so the
            // higher index becomes the low bit: value = bits[5] + 2*bits[4]; for example, bits[4]
            // true and bits[5] false gives 2.
            byte[] wheelSensor = new byte[1]; new BitArray(new[] { bits.Get(5), bits.Get(4) }).CopyTo(wheelSensor, 0);
            // The current WheelSensor value is passed as the second argument of TryParseEnum,
            // together with the decoded integer.
            f.WheelSensor = ((int)wheelSensor[0]).TryParseEnum(f.WheelSensor);
            f.WheelSensorEdge = bits[6] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;
            // Three-bit groups follow the same rule with the lowest index most significant: value
            // = bits[9] + 2*bits[8] + 4*bits[7]; for example, bits 7, 8, 9 = true, false, true
            // gives 5.
            byte[] camSensor = new byte[1]; new BitArray(new[] { bits.Get(9), bits.Get(8), bits.Get(7) }).CopyTo(camSensor, 0);
            f.CamSensor = ((int)camSensor[0]).TryParseEnum(f.CamSensor);
            f.CamSensorEdge = bits[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            f.Ignition_Enabled = bits[11];
            f.WastedSpark = bits[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            f.Coil = bits[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            f.Distributor = bits[14];
            byte[] ignOutputEdge = new byte[1]; new BitArray(new[] { bits.Get(17), bits.Get(16), bits.Get(15) }).CopyTo(ignOutputEdge, 0);
            f.IgnOutputEdge = ((int)ignOutputEdge[0]).TryParseEnum(f.IgnOutputEdge);
            f.RpmLoad_Enabled = bits[18];
            // Bit 19, between RpmLoad_Enabled and BankA_Enabled, is skipped.
            f.BankA_Enabled = bits[20];
            byte[] bankAMode = new byte[1]; new BitArray(new[] { bits.Get(23), bits.Get(22), bits.Get(21) }).CopyTo(bankAMode, 0);
            f.BankA_Mode = ((int)bankAMode[0]).TryParseEnum(f.BankA_Mode);
            f.BankB_Enabled = bits[24];
            byte[] bankBMode = new byte[1]; new BitArray(new[] { bits.Get(27), bits.Get(26), bits.Get(25) }).CopyTo(bankBMode, 0);
            f.BankB_Mode = ((int)bankBMode[0]).TryParseEnum(f.BankB_Mode);
            byte[] angleMode = new byte[1]; new BitArray(new[] { bits.Get(29), bits.Get(28) }).CopyTo(angleMode, 0);
            f.AngleMode = ((int)angleMode[0]).TryParseEnum(f.AngleMode);
            // Bits 30 and 31 are skipped. From here bits.Get(n) is used, which reads the same
            // element as bits[n].
            f.StartUpA = bits.Get(32);
            f.StartUpB = bits.Get(33);
            f.FirstPulseA = bits.Get(34);
            f.FirstPulseB = bits.Get(35);
            byte[] condMode = new byte[1]; new System.Collections.BitArray(new [] { bits.Get(37), bits.Get(36) }).CopyTo(condMode, 0);
            f.WheelCamSensorCondMode = ((int)condMode[0]).TryParseEnum(f.WheelCamSensorCondMode);
            f.InjCylTrim_HiMap_Enabled = bits.Get(38);
            byte[] wheelType = new byte[1]; new System.Collections.BitArray(new [] { bits.Get(41), bits.Get(40), bits.Get(39) }).CopyTo(wheelType, 0);
            f.WheelType = ((int)wheelType[0]).TryParseEnum(f.WheelType);
            f.HardCut_Enabled = bits.Get(42);
            byte[] hardCutMode = new byte[1]; new System.Collections.BitArray(new [] { bits.Get(44), bits.Get(43) }).CopyTo(hardCutMode, 0);
            f.HardCutMode = ((int)hardCutMode[0]).TryParseEnum(f.HardCutMode);
            f.CutOff_Enabled = bits.Get(45);
            f.IgnitionMaxTiming_Enabled = bits.Get(46);
            f.IgnitionMinTiming_Enabled = bits.Get(47);
            f.MSDCut_Enabled = bits.Get(48);
            byte[] msdCutType = new byte[1]; new System.Collections.BitArray(new [] { bits.Get(50), bits.Get(49) }).CopyTo(msdCutType, 0);
            f.MSDCutType = ((int)msdCutType[0]).TryParseEnum(f.MSDCutType);
            f.BankACylinderTrim_EN = bits.Get(51);
            f.BankBCylinderTrim_EN = bits.Get(52);
            f.OutputPins_EN = bits.Get(53);
            byte[] dwellMode = new byte[1]; new System.Collections.BitArray(new [] { bits.Get(55), bits.Get(54) }).CopyTo(dwellMode, 0);
            f.DwellMode = ((int)dwellMode[0]).TryParseEnum(f.DwellMode);
            f.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            f.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            f.VeldeNixBus = bits.Get(58);
            f.VeldeNix_EN = bits.Get(59);
            byte[] hardCutValueMode = new byte[1]; new System.Collections.BitArray(new[] { bits.Get(61), bits.Get(60) }).CopyTo(hardCutValueMode, 0);
            f.HardCut_ValueMode = ((int)hardCutValueMode[0]).TryParseEnum(f.HardCut_ValueMode);
            // Bit 62 is the highest index read, so bit 63 of the 64-bit minimum is left unused.
            f.CamSensor_SyncOnly = bits.Get(62);
        }

        /// <summary>
        /// Each slot consumes three consecutive ushorts (output, bank, angle), so the buffer is
        /// read as INJANGLETABLECAPACITY groups of three values in that order.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // s0 is passed by ref to every ToUShort call, so all reads share one running position
            // in the buffer, and the field order below defines the layout.
            var s0 = 0;
            // The table is emptied first so it ends up holding only the slots decoded from this
            // buffer, keyed 0 to capacity-1.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (var i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var item = new InjectionAngleItem();
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref s0);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref s0);
                // The angle is stored in tenths: a raw value of 905 becomes 90.5, and the ushort
                // range limits it to 0 through 6553.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref s0)) / 10;
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Like the injection table, but each slot is only two ushorts (output, then angle in
        /// tenths), read through the shared offset s0.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            var s0 = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (var i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref s0);
                // A raw value of 1234 becomes an angle of 123.4.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref s0)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Each wheel-gap slot reads three ushorts in order: gap teeth, teeth to the next gap, and
        /// a threshold stored in thousandths.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            var s0 = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (var i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref s0);
                item.TeethNextGap = buffer.ToUShort(ref s0);
                // The threshold is scaled by 1/1000, so a raw 1500 becomes 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref s0)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Requires at least 16 bits but reads only bits 0 to 12. Every one of these bits is a
        /// two-way choice: a set bit means Avancado, except bits 7 and 8, where a set bit means
        /// Manual instead of Auto.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            EditionModeFlagsType e = Ajuste.Config.EditionModeFlags;
            e.InjTableMode = bits[0] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.IgnTableMode = bits[1] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.InjFastInject = bits[2] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.InjAngleTableMode = bits[3] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.IgnAngleTableMode = bits[4] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.WheelTypeMode = bits[5] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.DataloggerMode = bits[6] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.InjPinMode = bits[7] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            e.IgnPinMode = bits[8] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            e.IdleEditionMode = bits[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.LambdaClosedLoopMode = bits[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.RpmSettingsMode = bits[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            e.WestgateControlMode = bits[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
        }

        /// <summary>
        /// Requires 16 bits and uses all of them: bits 0 to 12 and bit 15 each map to one value,
        /// and bits 13 and 14 together form a two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            LaunchControlFlagsType l = Ajuste.Config.LaunchControlFlags;
            l.TwoStepEnabled = bits[0];
            l.TwoStepEnabledOnStop = bits[1];
            l.TwoStepUseTPS = bits[2];
            l.BurnoutEnabled = bits[3];
            l.BurnoutRPMDisable = bits[4];
            l.ThreeStepEnabled = bits[5];
            l.TwoStepRetardAdvancedMode = bits[6] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            l.TwoSensorRef = bits[7] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            l.TwoStepSpeedReference = bits[8] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            l.ThreeStepRetardAdvancedMode = bits[9] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            l.ThreeStepInputMode = bits[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            l.ThreeStepUseTPS = bits[11];
            l.BurnoutRetardAdvancedMode = bits[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            // value = bits[14] + 2*bits[13]; for example, bit 13 set and bit 14 clear gives 2.
            byte[] twoStepInputMode = new byte[1]; new BitArray(new[] { bits.Get(14), bits.Get(13) }).CopyTo(twoStepInputMode, 0);
            l.TwoStepInputMode = ((int)twoStepInputMode[0]).TryParseEnum(l.TwoStepInputMode);
            l.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Requires at least 32 bits, although only bits 0 to 19 are read; the remaining bits leave
        /// the throttle settings untouched.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            ThrottleEtcFlagsType t = Ajuste.Config.ThrottleEtcFlags;
            // Bit 0 is the high bit of TpsType: bit 0 set and bit 1 clear gives 2.
            byte[] tpsType = new byte[1]; new System.Collections.BitArray(new[] { bits.Get(1), bits.Get(0) }).CopyTo(tpsType, 0);
            t.TpsType = ((int)tpsType[0]).TryParseEnum(t.TpsType);
            // value = bits[4] + 2*bits[3] + 4*bits[2], which gives 0 to 7.
            byte[] throttleSpeed = new byte[1]; new System.Collections.BitArray(new[] { bits.Get(4), bits.Get(3), bits.Get(2) }).CopyTo(throttleSpeed, 0);
            t.ThrottleSpeed = ((int)throttleSpeed[0]).TryParseEnum(t.ThrottleSpeed);
            byte[] pedalMode = new byte[1]; new System.Collections.BitArray(new[] { bits.Get(6), bits.Get(5) }).CopyTo(pedalMode, 0);
            t.PedalMode = ((int)pedalMode[0]).TryParseEnum(t.PedalMode);
            t.PedalCalibrated = bits[7];
            byte[] pedalType = new byte[1]; new System.Collections.BitArray(new[] { bits.Get(9), bits.Get(8) }).CopyTo(pedalType, 0);
            t.PedalType = ((int)pedalType[0]).TryParseEnum(t.PedalType);
            // Bits 10 to 12 hold Throttle_1_Type with bit 10 most significant. Throttle_2_Type
            // uses the same layout in bits 17 to 19.
            byte[] throttle1Type = new byte[1]; new System.Collections.BitArray(new[] { bits.Get(12), bits.Get(11), bits.Get(10) }).CopyTo(throttle1Type, 0);
            t.Throttle_1_Type = ((int)throttle1Type[0]).TryParseEnum(t.Throttle_1_Type);
            t.Throttle_1_Calibrated = bits[13];
            t.Throttle_2_Calibrated = bits[14];
            t.Motor_1_WireInverted = bits[15];
            t.Motor_2_WireInverted = bits[16];
            byte[] throttle2Type = new byte[1]; new System.Collections.BitArray(new[] { bits.Get(19), bits.Get(18), bits.Get(17) }).CopyTo(throttle2Type, 0);
            t.Throttle_2_Type = ((int)throttle2Type[0]).TryParseEnum(t.Throttle_2_Type);
        }

        /// <summary>
        /// Requires at least 16 bits but reads only bits 0 to 11, updating Ajuste.Config.IdleFlags
        /// in place.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            IdleFlagsType i = Ajuste.Config.IdleFlags;
            i.IdleEnabled = bits[0];
            // The actuator type comes from bits 1 to 3 with bit 1 most significant: bits 1, 2, 3 =
            // true, true, false gives 4 + 2 + 0 = 6.
            byte[] actuatorType = new byte[1]; new System.Collections.BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(actuatorType, 0);
            i.ActuatorType = ((int)actuatorType[0]).TryParseEnum(i.ActuatorType);
            i.ActuatorAutomatic = bits[4];
            // The step-motor type uses the same packing on bits 5 to 7: value = bits[7] +
            // 2*bits[6] + 4*bits[5].
            byte[] stepMotorType = new byte[1]; new System.Collections.BitArray(new[] { bits.Get(7), bits.Get(6), bits.Get(5) }).CopyTo(stepMotorType, 0);
            i.StepMotorType = ((int)stepMotorType[0]).TryParseEnum(i.StepMotorType);
            i.OpenTps_EN = bits[8];
            i.Eletro1Correction_EN = bits[9];
            i.Eletro2Correction_EN = bits[10];
            i.ACCorrection_EN = bits[11];
        }
    }
}
