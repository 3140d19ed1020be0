/*
 * Decodes raw configuration buffers into sections of Ajuste.Config, one method per section, each
 * writing its results straight into that section. The flag methods turn the buffer into a bit
 * array with BitMisc.ToReverseBitArray, throw InvalidOperationException when it has fewer bits
 * than the section needs, and map single bits to bools or to enums valued 0 or 1. A field spanning
 * two or three bits is rebuilt by packing its bits, highest index first, into a fresh BitArray and
 * copying that into one byte. That number and the property's current value then go to
 * TryParseEnum. The table methods clear a table and refill every slot from consecutive unsigned
 * 16-bit reads.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_127 : IConverter
    {

        /// <summary>
        /// Needs at least 64 bits. Bits 19, 30 and 31, and every bit above 53, are not read.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray aux = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check comes before any assignment, so a short buffer stops the decode with
            // no EngineFlags property changed.
            if (aux.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            // Each single bit becomes enum value 1 when set and 0 when clear.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(aux[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(aux[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(aux[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(aux[3] ? 1 : 0);
            //D4<->D5
            byte[] srcD5D4 = new byte[1];
            // Packing aux[5] first makes it bit 0 of the byte and aux[4] bit 1, so the higher
            // buffer bit is the low one: aux[4] set with aux[5] clear gives 2.
            BitArray D5D4 = new BitArray(new bool[] { aux.Get(5), aux.Get(4) });
            // CopyTo puts BitArray index 0 in the least significant bit of the byte; the remaining
            // high bits of the byte stay zero.
            D5D4.CopyTo(srcD5D4, 0);

            // The decoded number and the property's current value both go to TryParseEnum, whose
            // result becomes the new WheelSensor value.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)srcD5D4[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(aux[6] ? 1 : 0);
            //D7<->D9
            byte[] srcD9D8D7 = new byte[1];
            // In three-bit fields aux[9] weighs 1, aux[8] 2 and aux[7] 4, so aux[7] and aux[9] set
            // give 5.
            BitArray D9D8D7 = new BitArray(new bool[] { aux.Get(9), aux.Get(8), aux.Get(7) });
            D9D8D7.CopyTo(srcD9D8D7, 0);

            Ajuste.Config.EngineFlags.CamSensor = ((int)srcD9D8D7[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(aux[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = aux[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(aux[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(aux[13] ? 1 : 0);
            // Distributor and Ignition_Enabled are plain bools, unlike the neighbouring bits,
            // which are cast to enums.
            Ajuste.Config.EngineFlags.Distributor = aux[14];
            //D15<->D17
            byte[] srcD17D16D15 = new byte[1];
            BitArray D17D16D15 = new BitArray(new bool[] { aux.Get(17), aux.Get(16), aux.Get(15) });
            D17D16D15.CopyTo(srcD17D16D15, 0);

            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)srcD17D16D15[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = aux[18];
            //D19 Dummy

            Ajuste.Config.EngineFlags.BankA_Enabled = aux[20];
            //D21<->D23
            byte[] srcD23D22D21 = new byte[1];
            BitArray D23D22D21 = new BitArray(new bool[] { aux.Get(23), aux.Get(22), aux.Get(21) });
            D23D22D21.CopyTo(srcD23D22D21, 0);

            // BankA_Mode follows the same three-bit weighting: aux[23] weighs 1 and aux[21] weighs
            // 4, giving 0 to 7 before TryParseEnum.
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)srcD23D22D21[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = aux[24];
            //D25<->D27
            byte[] srcD27D26D25 = new byte[1];
            BitArray D27D26D25 = new BitArray(new bool[] { aux.Get(27), aux.Get(26), aux.Get(25) });
            D27D26D25.CopyTo(srcD27D26D25, 0);

            Ajuste.Config.EngineFlags.BankB_Mode = ((int)srcD27D26D25[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            //D28<->D29
            byte[] srcD29D28 = new byte[1];
            BitArray D29D28 = new BitArray(new bool[] { aux.Get(29), aux.Get(28) });
            D29D28.CopyTo(srcD29D28, 0);

            Ajuste.Config.EngineFlags.AngleMode = ((int)srcD29D28[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // Bits 30 and 31 are skipped; the second 32 bits start with the startup and
            // first-pulse flags.
            Ajuste.Config.EngineFlags.StartUpA = aux.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = aux.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = aux.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = aux.Get(35);
            //D36<->D37
            byte[] srcD37D36 = new byte[1];
            BitArray D37D36 = new BitArray(new bool[] { aux.Get(37), aux.Get(36) });
            D37D36.CopyTo(srcD37D36, 0);

            // For WheelCamSensorCondMode, aux[37] weighs 1 and aux[36] weighs 2, giving values 0
            // to 3.
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)srcD37D36[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = aux.Get(38);
            //D39<->D41
            byte[] srcD41D40D39 = new byte[1];
            BitArray D41D40D39 = new BitArray(new bool[] { aux.Get(41), aux.Get(40), aux.Get(39) });
            D41D40D39.CopyTo(srcD41D40D39, 0);

            // WheelType spans bits 39 to 41 with aux[41] as the low bit, so aux[39] and aux[40]
            // set give 6.
            Ajuste.Config.EngineFlags.WheelType = ((int)srcD41D40D39[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = aux.Get(42);
            //D43<->D44
            byte[] srcD44D43 = new byte[1];
            BitArray D44D43 = new BitArray(new bool[] { aux.Get(44), aux.Get(43) });
            D44D43.CopyTo(srcD44D43, 0);

            Ajuste.Config.EngineFlags.HardCutMode = ((int)srcD44D43[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = aux.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = aux.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = aux.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = aux.Get(48);
            //D49<->D50
            byte[] srcD50D49 = new byte[1];
            BitArray D50D49 = new BitArray(new bool[] { aux.Get(50), aux.Get(49) });
            D50D49.CopyTo(srcD50D49, 0);

            Ajuste.Config.EngineFlags.MSDCutType = ((int)srcD50D49[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = aux.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = aux.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = aux.Get(53);
        }

        /// <summary>
        /// Reads exactly INJANGLETABLECAPACITY entries of three 16-bit values each: output, bank
        /// and angle. The one index passed by ref to every ToUShort call keeps the reads in
        /// sequence through the buffer.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;

            // The table is emptied first and refilled with keys 0 to capacity minus 1, so no entry
            // from an earlier load remains.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem item = new InjectionAngleItem();

                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);

                // Angles are stored in tenths: a raw 1234 becomes 123.4.
                item.Angulo = (
                    Convert.ToDouble(buffer.ToUShort(ref index)) / 10
                );

                // Key i follows the order in which the entries appear in the buffer.
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Uses the same scheme as the injection table, but each entry has two values, output then
        /// angle, and the angle is again in tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);

                item.Angulo = (
                    Convert.ToDouble(buffer.ToUShort(ref index)) / 10
                );

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Each entry is three 16-bit values: gap teeth, teeth to the next gap, and a threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();

                item.GapTeeth = buffer.ToUShort(ref index);
                item.TeethNextGap = buffer.ToUShort(ref index);

                // The threshold is stored in thousandths: a raw 500 becomes 0.5.
                item.Threshold = (
                    Convert.ToDouble(buffer.ToUShort(ref index)) / 1000
                );

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Needs at least 16 bits but reads only bits 0 to 10; each set bit gives enum value 1.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray aux = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (aux.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(aux[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(aux[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(aux[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(aux[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(aux[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(aux[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(aux[6] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(aux[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(aux[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(aux[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(aux[10] ? 1 : 0);
        }
        /// <summary>
        /// Needs at least 16 bits and reads all of them, with bits 13 and 14 together forming
        /// TwoStepInputMode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray aux = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (aux.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = aux[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = aux[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = aux[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = aux[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = aux[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = aux[5];
            // Bits 6 to 12 mix bools with two-valued enums, and each enum is 1 when its bit is
            // set.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(aux[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(aux[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(aux[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(aux[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(aux[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = aux[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(aux[12] ? 1 : 0);
            //D13<->D14
            byte[] srcD14D13 = new byte[1];
            // Here aux[14] weighs 1 and aux[13] weighs 2, so aux[13] set with aux[14] clear gives
            // 2.
            BitArray D14D13 = new BitArray(new bool[] { aux.Get(14), aux.Get(13) });
            D14D13.CopyTo(srcD14D13, 0);

            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)srcD14D13[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = aux[15];
        }

        /// <summary>
        /// Needs at least 32 bits but reads only bits 0 to 19, most of them as two- or three-bit
        /// enum fields.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray aux = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (aux.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //D0<->D1
            byte[] srcD1D0 = new byte[1];
            // For TpsType, aux[1] weighs 1 and aux[0] weighs 2, so both set give 3.
            BitArray D1D0 = new BitArray(new bool[] { aux.Get(1), aux.Get(0) });
            D1D0.CopyTo(srcD1D0, 0);

            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)srcD1D0[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            //D2<->D4
            byte[] srcD4D3D2 = new byte[1];
            // For ThrottleSpeed, aux[4] weighs 1, aux[3] 2 and aux[2] 4, so only aux[2] set gives
            // 4.
            BitArray D4D3D2 = new BitArray(new bool[] { aux.Get(4), aux.Get(3), aux.Get(2) });
            D4D3D2.CopyTo(srcD4D3D2, 0);

            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)srcD4D3D2[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            //D5<->D6
            byte[] srcD6D5 = new byte[1];
            BitArray D6D5 = new BitArray(new bool[] { aux.Get(6), aux.Get(5) });
            D6D5.CopyTo(srcD6D5, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)srcD6D5[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = aux.Get(7);
            //D8<->D9
            byte[] srcD9D8 = new byte[1];
            BitArray D9D8 = new BitArray(new bool[] { aux.Get(9), aux.Get(8) });
            D9D8.CopyTo(srcD9D8, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)srcD9D8[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            //D10<->D12
            byte[] srcD12D11D10 = new byte[1];
            BitArray D12D11D10 = new BitArray(new bool[] { aux.Get(12), aux.Get(11), aux.Get(10) });
            D12D11D10.CopyTo(srcD12D11D10, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)srcD12D11D10[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = aux.Get(13);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = aux.Get(14);
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = aux.Get(15);
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = aux.Get(16);

            //D17<->D19
            byte[] srcD19D18D17 = new byte[1];
            BitArray D19D18D17 = new BitArray(new bool[] { aux.Get(19), aux.Get(18), aux.Get(17) });
            D19D18D17.CopyTo(srcD19D18D17, 0);

            // This is the last field read; bits 20 and above are left alone even though at least
            // 32 bits are required.
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)srcD19D18D17[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Needs at least 16 bits but reads only bits 0 to 11. Bits 0, 4 and 8 to 11 are plain
        /// bools; the rest form two three-bit fields.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray aux = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (aux.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = aux[0];
            //D1<->D3
            byte[] srcD3D2D1 = new byte[1];
            // For ActuatorType, aux[3] weighs 1, aux[2] 2 and aux[1] 4, giving 0 to 7 before
            // TryParseEnum.
            BitArray D3D2D1 = new BitArray(new bool[] { aux.Get(3), aux.Get(2), aux.Get(1) });
            D3D2D1.CopyTo(srcD3D2D1, 0);

            Ajuste.Config.IdleFlags.ActuatorType = ((int)srcD3D2D1[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = aux[4];
            //D5<->D7
            byte[] srcD7D6D5 = new byte[1];
            BitArray D7D6D5 = new BitArray(new bool[] { aux.Get(7), aux.Get(6), aux.Get(5) });
            D7D6D5.CopyTo(srcD7D6D5, 0);

            Ajuste.Config.IdleFlags.StepMotorType = ((int)srcD7D6D5[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = aux[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = aux[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = aux[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = aux[11];
        }
    }
}
