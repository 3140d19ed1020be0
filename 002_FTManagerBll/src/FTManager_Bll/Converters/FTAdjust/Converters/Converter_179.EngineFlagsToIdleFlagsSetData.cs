/*
 * Decodes raw configuration blocks into the flag groups and lookup tables of this.Ajuste.Config,
 * with one private method per block that overwrites only the properties it reads. The flag methods
 * turn the buffer into a BitArray through BitMisc.ToReverseBitArray and throw
 * InvalidOperationException when it yields fewer bits than the block needs. They then read single
 * bits as booleans or 0/1 enum values, and pack runs of two or three adjacent bits into a small
 * number that is handed to TryParseEnum. The table methods instead read consecutive unsigned
 * 16-bit fields through a shared position cursor and rebuild a fixed-capacity table from scratch.
 * Each method writes a different section of the configuration, so none of them depends on another
 * having run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        #region · Propriedades ·
        #endregion

        #region · Métodos ·
        /// <summary>
        /// Needs at least 64 bits once converted; any bits past index 63 are ignored. Bits 19, 30
        /// and 31 are never read, so whatever they hold has no effect on the configuration.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // The length check runs on the converted BitArray rather than on the raw buffer, so
            // the minimum is counted in bits.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Single-bit enum fields map a set bit to 1 and a clear bit to 0, then cast straight
            // to the enum with no range check.
            this.Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] == true ? 1 : 0);
            this.Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] == true ? 1 : 0);
            this.Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] == true ? 1 : 0);
            this.Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] == true ? 1 : 0);
            Byte[] val1 = new Byte[1];
            // Packs two source bits into one number. The new BitArray holds bits[5] at index 0 and
            // bits[4] at index 1, and CopyTo writes index 0 into the lowest bit of val1[0], so the
            // lower-numbered source bit is the more significant one. Example: bits[4]=true and
            // bits[5]=false give 2; both set give 3; the range is 0..3.
            BitArray bit1 = new BitArray(new Boolean[] { bits.Get(5), bits.Get(4) });
            bit1.CopyTo(val1, 0);
            // TryParseEnum receives the packed byte and, as its second argument, the property's
            // current value; the property takes whatever the call returns.
            this.Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(val1[0], this.Ajuste.Config.EngineFlags.WheelSensor);
            this.Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] == true ? 1 : 0);
            Byte[] val2 = new Byte[1];
            // Same packing with three bits: the value is bits[7]*4 + bits[8]*2 + bits[9]. Example:
            // bits[7] and bits[9] set, bits[8] clear gives 4 + 1 = 5; the range is 0..7.
            BitArray bit2 = new BitArray(new Boolean[] { bits.Get(9), bits.Get(8), bits.Get(7) });
            bit2.CopyTo(val2, 0);
            this.Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum<EngineFlagsType.CamSensorEnum>(val2[0], this.Ajuste.Config.EngineFlags.CamSensor);
            this.Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] == true ? 1 : 0);
            this.Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            this.Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] == true ? 1 : 0);
            this.Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] == true ? 1 : 0);
            this.Ajuste.Config.EngineFlags.Distributor = bits[14];
            Byte[] val3 = new Byte[1];
            // IgnOutputEdge follows the same three-bit rule over bits 15..17, with bit 15 worth 4
            // and bit 17 worth 1.
            BitArray bit3 = new BitArray(new Boolean[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            bit3.CopyTo(val3, 0);
            this.Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(val3[0], this.Ajuste.Config.EngineFlags.IgnOutputEdge);
            this.Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            // Bit 19 is skipped; BankA_Enabled comes from bit 20, and the BankA mode field starts
            // right after it at 21.
            this.Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            Byte[] val4 = new Byte[1];
            // BankA_Mode and BankB_Mode share BankModeEnum but read different bit runs (21..23 and
            // 25..27), each with its lowest index as the most significant bit.
            BitArray bit4 = new BitArray(new Boolean[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            bit4.CopyTo(val4, 0);
            this.Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>(val4[0], this.Ajuste.Config.EngineFlags.BankA_Mode);
            this.Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            Byte[] val5 = new Byte[1];
            BitArray bit5 = new BitArray(new Boolean[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            bit5.CopyTo(val5, 0);
            this.Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>(val5[0], this.Ajuste.Config.EngineFlags.BankB_Mode);
            Byte[] val6 = new Byte[1];
            BitArray bit6 = new BitArray(new Boolean[] { bits.Get(29), bits.Get(28) });
            bit6.CopyTo(val6, 0);
            this.Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum<EngineFlagsType.AngleModeEnum>(val6[0], this.Ajuste.Config.EngineFlags.AngleMode);
            // Bits 30 and 31 are not read. From here on the code uses bits.Get(n), which reads the
            // same bit as the bits[n] indexer used above.
            this.Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            this.Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);
            this.Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            this.Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);
            Byte[] val9 = new Byte[1];
            BitArray bit9 = new BitArray(new Boolean[] { bits.Get(37), bits.Get(36) });
            bit9.CopyTo(val9, 0);
            this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(val9[0], this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);
            Byte[] val9b = new Byte[1];
            // WheelType takes three bits, 39..41, giving 0..7 before parsing; example: only bit 40
            // set gives 2.
            BitArray bit9b = new BitArray(new Boolean[] { bits.Get(41), bits.Get(40), bits.Get(39) });
            bit9b.CopyTo(val9b, 0);
            this.Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum<EngineFlagsType.WheelTypeEnum>(val9b[0], this.Ajuste.Config.EngineFlags.WheelType);
            this.Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);
            Byte[] val11 = new Byte[1];
            BitArray bit11 = new BitArray(new Boolean[] { bits.Get(44), bits.Get(43) });
            bit11.CopyTo(val11, 0);
            this.Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum<EngineFlagsType.HardCutModeEnum>(val11[0], this.Ajuste.Config.EngineFlags.HardCutMode);
            this.Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            this.Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);
            Byte[] val16 = new Byte[1];
            BitArray bit16 = new BitArray(new Boolean[] { bits.Get(50), bits.Get(49) });
            bit16.CopyTo(val16, 0);
            this.Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(val16[0], this.Ajuste.Config.EngineFlags.MSDCutType);
            this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            this.Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);
            Byte[] val22 = new Byte[1];
            BitArray bit22 = new BitArray(new Boolean[] { bits.Get(55), bits.Get(54) });
            bit22.CopyTo(val22, 0);
            this.Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum<EngineFlagsType.DwellModeEnum>(val22[0], this.Ajuste.Config.EngineFlags.DwellMode);
            this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            this.Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            this.Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);
            Byte[] val29c = new Byte[1];
            BitArray bit29c = new BitArray(new Boolean[] { bits.Get(61), bits.Get(60) });
            bit29c.CopyTo(val29c, 0);
            this.Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(val29c[0], this.Ajuste.Config.EngineFlags.HardCut_ValueMode);
            this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
            // Unlike the other one-bit enums, this one maps a set bit to 2 and a clear bit to 1,
            // so CamSensor_DecoderMode is never given the value 0 here.
            this.Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)(bits.Get(63) == true ? 2 : 1);
        }
        /// <summary>
        /// Needs at least 16 bits, but only bits 0..6 are used: three booleans followed by two
        /// 2-bit fields that use the same most-significant-first packing as EngineFlags_SetData.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.Config.EngineFlags2.BankAFastInj_EN = bits.Get(0);
            this.Ajuste.Config.EngineFlags2.BankBFastInj_EN = bits.Get(1);
            this.Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = bits.Get(2);
            Byte[] val3 = new Byte[1];
            // HardCut_CustomIgnMode = bits[3]*2 + bits[4]; example: bits[3] set, bits[4] clear
            // gives 2.
            BitArray bit3 = new BitArray(new Boolean[] { bits.Get(4), bits.Get(3) });
            bit3.CopyTo(val3, 0);
            this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = Extensions.TryParseEnum<EngineFlags2Type.HardCut_CustomIgnModeEnum>(val3[0], this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);
            Byte[] val4 = new Byte[1];
            BitArray bit4 = new BitArray(new Boolean[] { bits.Get(6), bits.Get(5) });
            bit4.CopyTo(val4, 0);
            this.Ajuste.Config.EngineFlags2.HardCut_RPMOption = Extensions.TryParseEnum<EngineFlags2Type.HardCut_RPMOptionEnum>(val4[0], this.Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }
        /// <summary>
        /// Reads INJANGLETABLECAPACITY records of three 16-bit fields each. The cursor pos is
        /// passed by reference and advanced by every ToUShort call, so the order of the three reads
        /// (Saida, Bancada, Angulo) is the layout of each record and must not be rearranged. No
        /// length check is made before the loop.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int pos = 0;
            // The table is cleared before anything is read, so it ends up holding only records
            // from this buffer, keyed 0..capacity-1 with no duplicate keys.
            this.Ajuste.Config.InjAngleTable.Table.Clear();
            for (int indice = 0; indice < InjectionAngleTable.INJANGLETABLECAPACITY; indice++)
            {
                InjectionAngleItem item = new InjectionAngleItem();
                // Saida and Bancada are cast straight from the raw 16-bit value to their enums,
                // with no check that the value is defined.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref pos);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref pos);
                // The angle is stored in tenths: a raw value of 125 becomes 12.5, and 3600 becomes
                // 360.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10.0;
                this.Ajuste.Config.InjAngleTable.Table.Add(indice, item);
            }
        }
        /// <summary>
        /// Same pattern as InjAngleTable_SetData, but each record has only two fields, the output
        /// and the angle in tenths, so the cursor moves by two reads per item.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int pos = 0;
            this.Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int indice = 0; indice < IgnitionAngleTable.IGNANGLETABLECAPACITY; indice++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref pos);
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10.0;
                this.Ajuste.Config.IgnAngleTable.Table.Add(indice, item);
            }
        }
        /// <summary>
        /// Each record holds three 16-bit fields; the first two are copied unchanged as tooth
        /// counts, and the third is scaled to a fractional threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int pos = 0;
            this.Ajuste.Config.WheelGapTable.Table.Clear();
            for (int indice = 0; indice < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; indice++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref pos);
                item.TeethNextGap = buffer.ToUShort(ref pos);
                // The threshold is stored in thousandths: a raw value of 1500 becomes 1.5, and 250
                // becomes 0.25.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref pos)) / 1000.0;
                this.Ajuste.Config.WheelGapTable.Table.Add(indice, item);
            }
        }
        /// <summary>
        /// Uses exactly bits 0..15, one flag each, with set mapped to 1 and clear to 0. Bits 7 and
        /// 8 go into PinModeEnum; all the others go into EditionModeEnum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[0] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[2] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[3] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[5] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[6] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bits[7] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bits[8] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bits[9] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bits[10] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bits[11] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[12] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[13] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)(bits[14] == true ? 1 : 0);
            this.Ajuste.Config.EditionModeFlags.EGate_ControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[15] == true ? 1 : 0);
        }
        /// <summary>
        /// Needs at least 16 bits. Bits 0..12 and 15 are single flags or 0/1 enums; bits 13..14
        /// form the only two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[6] == true ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(bits[7] == true ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits[8] == true ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[9] == true ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(bits[10] == true ? 1 : 0);
            this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[12] == true ? 1 : 0);
            Byte[] val13 = new Byte[1];
            // TwoStepInputMode = bits[13]*2 + bits[14]; example: bits[13] set and bits[14] clear
            // gives 2.
            BitArray bit13 = new BitArray(new Boolean[] { bits.Get(14), bits.Get(13) });
            bit13.CopyTo(val13, 0);
            this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(val13[0], this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }
        /// <summary>
        /// Needs at least 32 bits. Bits 5, 6 and 27..31 are not read. The fields are packed back to
        /// back, with two- and three-bit runs whose lowest index is the most significant bit.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Byte[] val1 = new Byte[1];
            // TpsType = bits[0]*2 + bits[1]; example: only bit 1 set gives 1.
            BitArray bit1 = new BitArray(new Boolean[] { bits.Get(1), bits.Get(0) });
            bit1.CopyTo(val1, 0);
            this.Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(val1[0], this.Ajuste.Config.ThrottleEtcFlags.TpsType);
            Byte[] val2 = new Byte[1];
            // ThrottleSpeed = bits[2]*4 + bits[3]*2 + bits[4]; example: bits[2] and bits[3] set
            // gives 6.
            BitArray bit2 = new BitArray(new Boolean[] { bits.Get(4), bits.Get(3), bits.Get(2) });
            bit2.CopyTo(val2, 0);
            this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(val2[0], this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];
            Byte[] val3 = new Byte[1];
            BitArray bit3 = new BitArray(new Boolean[] { bits.Get(9), bits.Get(8) });
            bit3.CopyTo(val3, 0);
            this.Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(val3[0], this.Ajuste.Config.ThrottleEtcFlags.PedalType);
            Byte[] val4 = new Byte[1];
            BitArray bit4 = new BitArray(new Boolean[] { bits.Get(12), bits.Get(11), bits.Get(10) });
            bit4.CopyTo(val4, 0);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(val4[0], this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            Byte[] val14 = new Byte[1];
            // Throttle_2_Type uses the same ThrottleTypeEnum as Throttle_1_Type, but from bits
            // 17..19 instead of 10..12.
            BitArray bit14 = new BitArray(new Boolean[] { bits.Get(19), bits.Get(18), bits.Get(17) });
            bit14.CopyTo(val14, 0);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(val14[0], this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            Byte[] val15 = new Byte[1];
            BitArray bit15 = new BitArray(new Boolean[] { bits.Get(22), bits.Get(21), bits.Get(20) });
            bit15.CopyTo(val15, 0);
            this.Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(val15[0], this.Ajuste.Config.ThrottleEtcFlags.PedalMode);
            Byte[] val16 = new Byte[1];
            BitArray bit16 = new BitArray(new Boolean[] { bits.Get(24), bits.Get(23) });
            bit16.CopyTo(val16, 0);
            this.Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleInputModeEnum>(val16[0], this.Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);
            Byte[] val17 = new Byte[1];
            BitArray bit17 = new BitArray(new Boolean[] { bits.Get(26), bits.Get(25) });
            bit17.CopyTo(val17, 0);
            this.Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSENTModelEnum>(val17[0], this.Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel);
        }
        /// <summary>
        /// Needs at least 16 bits; bits 0..14 are used and bit 15 is ignored.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.Config.IdleFlags.IdleEnabled = bits[0];
            Byte[] val1 = new Byte[1];
            // ActuatorType = bits[1]*4 + bits[2]*2 + bits[3]; example: only bit 3 set gives 1, and
            // only bit 1 set gives 4.
            BitArray bit1 = new BitArray(new Boolean[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            bit1.CopyTo(val1, 0);
            this.Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(val1[0], this.Ajuste.Config.IdleFlags.ActuatorType);
            this.Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];
            Byte[] val2 = new Byte[1];
            // StepMotorType takes bits 5..7 by the same rule, so bit 4 (ActuatorAutomatic) between
            // the two fields is read on its own.
            BitArray bit2 = new BitArray(new Boolean[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            bit2.CopyTo(val2, 0);
            this.Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(val2[0], this.Ajuste.Config.IdleFlags.StepMotorType);
            this.Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            this.Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            this.Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            this.Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
            this.Ajuste.Config.IdleFlags.IgnitionExitRamp = bits[12];
            this.Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bits[13];
            this.Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bits[14];
        }
        #endregion
    }
}
