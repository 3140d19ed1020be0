using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        #region Configuration

        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index below refers to the bit order ToReverseBitArray produces, not to raw
            // byte positions, so any change to that helper moves every field this class decodes.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Bits 0 to 63 are all read below, so a buffer under 8 bytes is rejected here before
            // any field has been written; a longer buffer is accepted and its extra bits are
            // ignored.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] ? 1 : 0);
            byte[] bytes = new byte[1];
            // The bool array lists the higher-numbered bit first; BitArray.CopyTo puts element 0
            // in the lowest bit of the byte, so bit 5 becomes value 1 and bit 4 becomes value 2.
            // With bit 4 set and bit 5 clear the field reads 2.
            var tmp1 = new System.Collections.BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            tmp1.CopyTo(bytes, 0);
            // TryParseEnum receives the property's current value along with the decoded number, so
            // a code that has no enum member can leave the setting as it was instead of storing an
            // undefined value.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)bytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] ? 1 : 0);
            byte[] bytes_1 = new byte[1];
            // Same reversed packing over three bits: bit 9 is weight 1, bit 8 weight 2, bit 7
            // weight 4, so bits 7 and 9 set give 5. Any value from 0 to 7 can come out, and it is
            // handed to TryParseEnum with the current CamSensor as the fallback.
            var tmp2 = new System.Collections.BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) });
            tmp2.CopyTo(bytes_1, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)bytes_1[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bits[14];

            byte[] bytes2 = new byte[1];
            // tmp2 is reassigned here but packs into its own byte array, so CamSensor has already
            // been set and is not affected.
            tmp2 = new System.Collections.BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            tmp2.CopyTo(bytes2, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)bytes2[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];

            // Bit 19 and bits 30 and 31 are never read in this block.
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            byte[] bytes_3 = new byte[1];
            var tmp3 = new System.Collections.BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            tmp3.CopyTo(bytes_3, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bytes_3[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            byte[] bytes_4 = new byte[1];
            var tmp4 = new System.Collections.BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            tmp4.CopyTo(bytes_4, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bytes_4[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] bytes_2 = new byte[1];
            var tmp5 = new System.Collections.BitArray(new bool[] { bits.Get(29), bits.Get(28) });
            tmp5.CopyTo(bytes_2, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)bytes_2[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // The remaining fields are read with Get, which behaves the same as the indexer.
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);

            byte[] bytes_5 = new byte[1];
            var tmp6 = new System.Collections.BitArray(new bool[] { bits.Get(37), bits.Get(36) });
            tmp6.CopyTo(bytes_5, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)bytes_5[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);
            byte[] bytes_6 = new byte[1];
            var tmp7 = new System.Collections.BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) });
            tmp7.CopyTo(bytes_6, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)bytes_6[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);
            byte[] bytes_7 = new byte[1];
            var tmp8 = new System.Collections.BitArray(new bool[] { bits.Get(44), bits.Get(43) });
            tmp8.CopyTo(bytes_7, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)bytes_7[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);
            byte[] bytes_8 = new byte[1];
            var tmp9 = new System.Collections.BitArray(new bool[] { bits.Get(50), bits.Get(49) });
            tmp9.CopyTo(bytes_8, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)bytes_8[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);

            byte[] bytes_9 = new byte[1];
            var tmp10 = new System.Collections.BitArray(new bool[] { bits.Get(55), bits.Get(54) });
            tmp10.CopyTo(bytes_9, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)bytes_9[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);

            byte[] bytes_10 = new byte[1];
            var tmp11 = new System.Collections.BitArray(new bool[] { bits.Get(61), bits.Get(60) });
            tmp11.CopyTo(bytes_10, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)bytes_10[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
            // Unlike the other one-bit enums, this one maps to 2 when the bit is set and 1 when it
            // is clear, so it never becomes 0.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)(bits.Get(63) ? 2 : 1);
        }

        private void EngineFlags2_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only bits 0 to 6 are decoded, but the block must still have at least 16 bits,
            // meaning 2 bytes.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags2.BankAFastInj_EN = bits.Get(0);
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = bits.Get(1);
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = bits.Get(2);
            byte[] bytes = new byte[1];
            var tmp1 = new System.Collections.BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            tmp1.CopyTo(bytes, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);
            byte[] bytes_1 = new byte[1];
            var tmp2 = new System.Collections.BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            tmp2.CopyTo(bytes_1, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)bytes_1[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }

        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int start = 0;
            // The table is cleared first so that Add with keys 0 up to the capacity cannot hit a
            // duplicate key on a second load. If the buffer runs short during the loop, the table
            // is left holding only the entries read so far.
            Ajuste.Config.InjAngleTable.Table.Clear();
            // Each entry uses three consecutive ushorts (6 bytes), so the buffer has to hold 6
            // times INJANGLETABLECAPACITY bytes; ToUShort moves start forward by itself.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var tmp = new InjectionAngleItem();
                // The raw ushort is cast to the enum without a range check, so a code with no
                // matching member is kept as an undefined enum value.
                tmp.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref start);
                tmp.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref start);
                // The angle is stored in tenths, so a raw value of 1805 gives 180.5. Because the
                // value is unsigned, negative angles cannot be represented.
                tmp.Angulo = buffer.ToUShort(ref start) / 10.0d;
                Ajuste.Config.InjAngleTable.Table.Add(i, tmp);
            }
        }

        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int start = 0;
            // This is cleared for the same reason as the injection table: fixed keys 0 up to the
            // capacity would otherwise collide on reload.
            Ajuste.Config.IgnAngleTable.Table.Clear();
            // Each entry is two ushorts (4 bytes): the output first, then the angle in tenths of a
            // degree.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var tmp = new IgnitionAngleItem();
                tmp.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref start);
                tmp.Angulo = buffer.ToUShort(ref start) / 10.0d;
                Ajuste.Config.IgnAngleTable.Table.Add(i, tmp);
            }
        }

        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int start = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            // Each entry is three ushorts (6 bytes): the gap tooth, the number of teeth to the
            // next gap, and the threshold.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var tmp = new WheelGapSetupItem();
                tmp.GapTeeth = buffer.ToUShort(ref start);
                tmp.TeethNextGap = buffer.ToUShort(ref start);
                // The threshold is stored in thousandths, so a raw value of 1500 gives 1.5 and the
                // largest possible value is 65.535.
                tmp.Threshold = buffer.ToUShort(ref start) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(i, tmp);
            }
        }

        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // All 16 bits are used, one per field: a set bit selects enum value 1 and a clear bit
            // selects 0.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bits[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[13] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)(bits[14] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[15] ? 1 : 0);
        }

        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Bits 13 and 14 form a two-bit field below; every other bit is a single flag.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[12] ? 1 : 0);
            byte[] bytes = new byte[1];
            // Bit 14 is weight 1 and bit 13 is weight 2, so both bits set give 3.
            var tmp1 = new System.Collections.BitArray(new bool[] { bits.Get(14), bits.Get(13) });
            tmp1.CopyTo(bytes, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The block must hold at least 32 bits, but nothing past bit 22 is decoded, and bits 5
            // and 6 are not read either.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] bytes = new byte[1];
            var tmp1 = new System.Collections.BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            tmp1.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)bytes[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] bytes_1 = new byte[1];
            // This three-bit field can decode values from 0 to 7; TryParseEnum keeps the current
            // ThrottleSpeed when the value has no matching member.
            var tmp2 = new System.Collections.BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) });
            tmp2.CopyTo(bytes_1, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)bytes_1[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];
            byte[] bytes_2 = new byte[1];
            var tmp3 = new System.Collections.BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            tmp3.CopyTo(bytes_2, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)bytes_2[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] bytes_3 = new byte[1];
            var tmp4 = new System.Collections.BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) });
            tmp4.CopyTo(bytes_3, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)bytes_3[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            byte[] bytes_4 = new byte[1];
            var tmp5 = new System.Collections.BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) });
            tmp5.CopyTo(bytes_4, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)bytes_4[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            byte[] bytes_5 = new byte[1];
            // Bits 20 to 22 are packed in the same reversed order, with bit 22 as weight 1.
            var tmp6 = new System.Collections.BitArray(new bool[] { bits.Get(22), bits.Get(21), bits.Get(20) });
            tmp6.CopyTo(bytes_5, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)bytes_5[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
        }

        private void IdleFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Bit 15 is not read; bits 0 to 14 are the only ones decoded.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];
            byte[] bytes = new byte[1];
            // In the same reversed packing, bit 3 is weight 1, bit 2 weight 2 and bit 1 weight 4.
            var tmp1 = new System.Collections.BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            tmp1.CopyTo(bytes, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)bytes[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];
            byte[] bytes_1 = new byte[1];
            var tmp2 = new System.Collections.BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            tmp2.CopyTo(bytes_1, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)bytes_1[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bits[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bits[13];
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bits[14];
        }

        #endregion
    }
}
