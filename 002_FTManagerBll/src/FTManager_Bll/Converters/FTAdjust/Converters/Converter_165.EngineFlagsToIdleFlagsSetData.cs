/*
 * Unpacks raw configuration buffers into fields of the shared Ajuste.Config object, with one
 * method per block. The flag methods turn the buffer into a BitArray through
 * BitMisc.ToReverseBitArray and throw if it has fewer bits than the block needs. They then map
 * single bits straight to bools or to enum values 0 and 1. Where two or three bits form one field,
 * they rebuild a small integer and hand it to TryParseEnum. The table methods clear their target
 * table and read a fixed number of records as consecutive unsigned 16-bit values through one
 * running index, scaling angles by a tenth and wheel-gap thresholds by a thousandth.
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
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        /// <summary>
        /// Reads a 64-bit flag block. Single bits become bools or enums by value 0 or 1, and
        /// multi-bit fields are rebuilt with the lower-numbered bit as the most significant. Bits
        /// 19, 30 and 31 are not read. The final field breaks the 0/1 pattern: a set bit 63 gives
        /// CamSensor_DecoderMode the value 2, and a clear one gives 1.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every bit position used below is an index into this array, so what each position
            // holds follows the bit order that ToReverseBitArray produces.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any field is assigned, so a short buffer throws and
            // leaves EngineFlags untouched; a longer buffer passes and its extra bits are ignored.
            if (bits.Count < 8 * 8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The bool becomes 0 or 1 and is cast directly, so the enum member chosen is the one
            // with that numeric value.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] ? 1 : 0);
            // 4 e 5
            byte[] wheelSensor = new byte[1];
            // A BitArray built from a bool array puts its first element in the lowest bit when
            // copied to a byte, so bit 5 is the low bit and bit 4 the high bit: bit 4 set and bit
            // 5 clear gives 2, and both set gives 3.
            BitArray bt_wheelSensor = new BitArray(new[] { bits.Get(5), bits.Get(4) });
            // CopyTo packs the two bools into the single byte and leaves its other six bits zero,
            // so the value lies between 0 and 3.
            bt_wheelSensor.CopyTo(wheelSensor, 0);
            // The decoded integer is converted through TryParseEnum, which also receives the
            // property's current value; every multi-bit field in this file follows the same
            // pattern.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            //6
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] ? 1 : 0);
            // 7, 8 e 9
            byte[] camSensor = new byte[1];
            // Three-bit field with bit 9 lowest: bits 7, 8 and 9 equal to 1, 0 and 1 give 4 + 1 =
            // 5, and the range is 0 to 7.
            BitArray bt_CamSensor = new BitArray(new[] { bits.Get(9), bits.Get(8), bits.Get(7) });
            bt_CamSensor.CopyTo(camSensor, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            //10
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] ? 1 : 0);
            //11
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            //12
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] ? 1 : 0);
            //13
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] ? 1 : 0);
            //14
            Ajuste.Config.EngineFlags.Distributor = bits[14];
            //15, 16 e 17
            byte[] IgnOutputEdge = new byte[1];
            // Same three-bit packing, with bit 17 lowest and bit 15 highest.
            BitArray bt_IgnOutputEdge = new BitArray(new[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            bt_IgnOutputEdge.CopyTo(IgnOutputEdge, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)IgnOutputEdge[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);
            //18
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            //20
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            //21, 22 e 23
            byte[] BankA_Mode = new byte[1];
            // Bit 21 is the high bit and bit 23 the low bit of BankA_Mode, so bits 21 and 22 set
            // with 23 clear give 4 + 2 = 6. BankB_Mode below repeats this layout at bits 25 to 27.
            BitArray bt_BankA_Mode = new BitArray(new[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            bt_BankA_Mode.CopyTo(BankA_Mode, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)BankA_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);
            //24
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            //25, 26 e 27
            byte[] BankB_Mode = new byte[1];
            BitArray bt_BankB_Mode = new BitArray(new[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            bt_BankB_Mode.CopyTo(BankB_Mode, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)BankB_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            //28 e 29
            byte[] angleMode = new byte[1];
            // AngleMode spans bits 28 and 29; bits 30 and 31 are skipped, and the next fields
            // start at 32.
            BitArray bt_AngleMode = new BitArray(new[] { bits.Get(29), bits.Get(28) });
            bt_AngleMode.CopyTo(angleMode, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);
            // These four single bits are read with Get, which returns the same value as the
            // indexer used above.
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);
            //36 e 37
            byte[] WheelCamSensorCondMode = new byte[1];
            // Two-bit field with bit 37 lowest, giving values 0 to 3.
            BitArray bt_WheelCamSensorCondMode = new BitArray(new[] { bits.Get(37), bits.Get(36) });
            bt_WheelCamSensorCondMode.CopyTo(WheelCamSensorCondMode, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)WheelCamSensorCondMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            //38
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);
            //39, 40 e 41
            byte[] WheelType = new byte[1];
            // WheelType uses bits 39 to 41, with bit 41 lowest.
            BitArray bt_WheelType = new BitArray(new[] { bits.Get(41), bits.Get(40), bits.Get(39) });
            bt_WheelType.CopyTo(WheelType, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)WheelType[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);
            //42
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);
            //43 e 44
            byte[] HardCutMode = new byte[1];
            // HardCutMode is decoded from bits 43 and 44 only; HardCut_ValueMode further down is a
            // separate two-bit field at 60 and 61.
            BitArray bt_HardCutMode = new BitArray(new[] { bits.Get(44), bits.Get(43) });
            bt_HardCutMode.CopyTo(HardCutMode, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)HardCutMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);
            //45
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            //46
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            //47
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            //48
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);
            //49 e 50
            byte[] MSDCutType = new byte[1];
            // Bit 50 is the low bit of MSDCutType, so bit 49 alone set gives 2.
            BitArray bt_MSDCutType = new BitArray(new[] { bits.Get(50), bits.Get(49) });
            bt_MSDCutType.CopyTo(MSDCutType, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)MSDCutType[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);
            //51
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            //52
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            //53
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);
            //54 e 55
            byte[] dwellMode = new byte[1];
            // DwellMode has bit 55 as its low bit and bit 54 as its high bit, giving values 0 to
            // 3.
            BitArray bt_DwellMode = new BitArray(new[] { bits.Get(55), bits.Get(54) });
            bt_DwellMode.CopyTo(dwellMode, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
            //56
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            //57
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            //58
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            //59
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);
            //60 e 61
            byte[] hardCut_ValueMode = new byte[1];
            // HardCut_ValueMode uses bits 60 and 61 with 61 lowest; the two fields after it, at 62
            // and 63, close the 64-bit block.
            BitArray bt_hardCut_ValueMode = new BitArray(new[] { bits.Get(61), bits.Get(60) });
            bt_hardCut_ValueMode.CopyTo(hardCut_ValueMode, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardCut_ValueMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            //62
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
            //63
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)(bits.Get(63) ? 2 : 1);
        }

        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY consecutive records of
        /// three unsigned 16-bit values each: output, bank and angle. The buffer length is not
        /// checked here, so how a short buffer is handled depends on ByteArray.ToUShort.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // One cursor serves every read; because it is passed by ref, each ToUShort call
            // continues where the previous one stopped, so the order of the reads below must match
            // the record layout.
            int index = 0;
            // Clearing first leaves the table holding only this buffer's entries, keyed from 0 to
            // capacity minus one.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (var i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem item = new InjectionAngleItem();
                // The raw ushort is cast straight to the enum, so the enum value equals the stored
                // number.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);
                // Angles are stored in tenths, so a raw 905 becomes 90.5; converting to double
                // before dividing keeps the fraction that integer division would drop.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Follows the injection table pattern, but each record holds only two values, output and
        /// angle, with no bank.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (var i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);
                // This angle is also in tenths: a raw 150 gives 15.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads WHEELGAPSETUPTABLECAPACITY records of three ushorts each, for gap teeth, teeth to
        /// the next gap and threshold, with the same shared cursor and clear-then-add steps.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (var i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref index);
                item.TeethNextGap = buffer.ToUShort(ref index);
                // The threshold is stored in thousandths, so a raw 1500 becomes 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref index)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Decodes a 16-bit block in which every bit is its own field, each cast from 0 or 1 into
        /// EditionModeEnum or PinModeEnum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 16 bits are needed, and bits 0 to 15 are each read once, one per property.
            if (bits.Count < 8 * 2)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 7 and 8 use PinModeEnum, and every other position uses EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);
            //1
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);
            //2
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);
            //3
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);
            //4
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);
            //5
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);
            //6
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);
            //7
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bits[7] ? 1 : 0);
            //8
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bits[8] ? 1 : 0);
            //9
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bits[9] ? 1 : 0);
            //10
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bits[10] ? 1 : 0);
            //11
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bits[11] ? 1 : 0);
            //12
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[12] ? 1 : 0);
            //13
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[13] ? 1 : 0);
            //14
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)(bits[14] ? 1 : 0);
            //15
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[15] ? 1 : 0);
        }

        /// <summary>
        /// Decodes the launch-control block. Bits 0 to 12 are single-bit bools or 0/1 enums, bits
        /// 13 and 14 form one two-bit mode, and bit 15 is a final bool.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 8 * 2)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            //1
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            //2
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            //3
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            //4
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            //5
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            //6
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[6] ? 1 : 0);
            //7
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(bits[7] ? 1 : 0);
            //8
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits[8] ? 1 : 0);
            //9
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[9] ? 1 : 0);
            //10
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(bits[10] ? 1 : 0);
            //11
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            //12
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[12] ? 1 : 0);
            //13 E 14
            byte[] twoStepInputMode = new byte[1];
            // Bit 14 is the low bit and bit 13 the high bit, so bit 13 alone set gives
            // TwoStepInputMode the value 2.
            BitArray bt_TwoStepInputMode = new BitArray(new[] { bits.Get(14), bits.Get(13) });
            bt_TwoStepInputMode.CopyTo(twoStepInputMode, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputMode[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            // Bit 15 is the last bit the size check guarantees.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Decodes the throttle block; the check requires 32 bits, although only bits 0 to 19 are
        /// read.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 8 * 4)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] tpsType = new byte[1];
            // TpsType is the pair at bits 0 and 1 with bit 1 lowest; from here the fields run
            // upward from bit 0 with no gaps.
            BitArray bt_TpsType = new BitArray(new[] { bits.Get(1), bits.Get(0) });
            bt_TpsType.CopyTo(tpsType, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] throttleSpeed = new byte[1];
            // ThrottleSpeed takes bits 2 to 4 with bit 4 lowest, so bits 2 and 4 set give 4 + 1 =
            // 5.
            BitArray bt_ThrottleSpeed = new BitArray(new[] { bits.Get(4), bits.Get(3), bits.Get(2) });
            bt_ThrottleSpeed.CopyTo(throttleSpeed, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeed[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] pedalMode = new byte[1];
            // PedalMode takes bits 5 and 6, with bit 6 lowest.
            BitArray bt_PedalMode = new BitArray(new[] { bits.Get(6), bits.Get(5) });
            bt_PedalMode.CopyTo(pedalMode, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
            //7
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

            //8 E 9
            byte[] pedalType = new byte[1];
            BitArray bt_PedalType = new BitArray(new[] { bits.Get(9), bits.Get(8) });
            bt_PedalType.CopyTo(pedalType, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            //10, 11 E 12
            byte[] throttle_1_Type = new byte[1];
            // Throttle_1_Type takes bits 10 to 12 with bit 12 lowest; Throttle_2_Type below uses
            // the same three-bit layout at bits 17 to 19.
            BitArray bt_Throttle_1_Type = new BitArray(new[] { bits.Get(12), bits.Get(11), bits.Get(10) });
            bt_Throttle_1_Type.CopyTo(throttle_1_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle_1_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            //13
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            //14
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            //15
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            //16
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];

            //17, 18 E 19
            byte[] throttle_2_Type = new byte[1];
            BitArray bt_Throttle_2_Type = new BitArray(new[] { bits.Get(19), bits.Get(18), bits.Get(17) });
            bt_Throttle_2_Type.CopyTo(throttle_2_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle_2_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

        }

        /// <summary>
        /// Decodes the 16-bit idle block. Bit 0, bit 4 and bits 8 to 14 are bools, bits 1 to 3 and
        /// 5 to 7 are three-bit types, and bit 15 is not read.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 8 * 2)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];

            byte[] actuatorType = new byte[1];
            // ActuatorType has bit 3 lowest and bit 1 highest, giving values 0 to 7; bit 1 alone
            // set gives 4.
            BitArray bt_ActuatorType = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            bt_ActuatorType.CopyTo(actuatorType, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];

            byte[] stepMotorType = new byte[1];
            // StepMotorType is built the same way from bits 5 to 7, with bit 7 lowest.
            BitArray bt_StepMotorType = new BitArray(new[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            bt_StepMotorType.CopyTo(stepMotorType, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 14 are single enable flags, read in position order.
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bits[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bits[13];
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bits[14];
        }
    }
}
