/*
 * Fills sections of Ajuste.Config from raw byte buffers, one _SetData method per section. The flag
 * methods turn the buffer into a BitArray through BitMisc.ToReverseBitArray and throw if it holds
 * fewer bits than they index. They then copy single bits into booleans or two-valued enums, and
 * rebuild multi-bit fields by packing chosen bits into a byte. The table methods walk their buffer
 * with one running offset, reading unsigned 16-bit values and scaling some of them. They clear the
 * target table and refill it with one entry per index up to the table's capacity constant.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Engine;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        #region "Properties"
        #endregion
        #region "From BYTE ARRAY to Ajuste Config"
        #region "Engine Flags - Converter"
        /// <summary>
        /// Decodes the 64-bit engine flag block into Ajuste.Config.EngineFlags. Each multi-bit
        /// field is built by taking its bits from b in descending index order and packing them into
        /// one byte, then converting that number to its enum with TryParseEnum. The property's
        /// present value is passed as the second argument to that call.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index used below, up to 63, is read from this array. The length check that
            // follows therefore has to run before any field is touched.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());
            // An 8-byte buffer yields the 64 bits needed; anything shorter throws before
            // EngineFlags is modified.
            if (b.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // For these single-bit enums a set bit maps to underlying value 1 and a clear bit to
            // 0.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(b[0] == true ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(b[1] == true ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(b[2] == true ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(b[3] == true ? 1 : 0);
            // BitArray.CopyTo puts element 0 of the small array into the least significant bit of
            // the byte. Listing b[5] first and b[4] second therefore makes b[4] the high bit. For
            // example, b[4]=true and b[5]=false give the value 2.
            byte[] wheelSensorValue = new byte[1];
            var wheelSensorBits = new BitArray(new[] { b.Get(5), b.Get(4) });
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(b[6] == true ? 1 : 0);
            byte[] camSensorValue = new byte[1];
            // With three bits the lowest index of b weighs 4. For example, b[7]=true, b[8]=false
            // and b[9]=true give 4+0+1 = 5.
            var camSensorBits = new BitArray(new[] { b.Get(9), b.Get(8), b.Get(7) });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(b[10] == true ? 1 : 0);
            // Ignition_Enabled and Distributor are plain booleans taken straight from their bits,
            // not enums.
            Ajuste.Config.EngineFlags.Ignition_Enabled = b[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(b[12] == true ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(b[13] == true ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = b[14];
            byte[] ignOutputEdgeValue = new byte[1];
            var ignOutputEdgeBits = new BitArray(new[] { b.Get(17), b.Get(16), b.Get(15) });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);
            // Bit 19 lies between RpmLoad_Enabled and BankA_Enabled and is not read.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = b[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = b[20];
            byte[] bankAModeValue = new byte[1];
            // Bank A and bank B modes use the same three-bit layout and the same BankModeEnum,
            // four positions apart.
            var bankAModeBits = new BitArray(new[] { b.Get(23), b.Get(22), b.Get(21) });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = b[24];
            byte[] bankBModeValue = new byte[1];
            var bankBModeBits = new BitArray(new[] { b.Get(27), b.Get(26), b.Get(25) });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);
            byte[] angleModeValue = new byte[1];
            // Bits 28 and 29 form AngleMode. Bits 30 and 31 are not read, so the next field starts
            // at bit 32.
            var angleModeBits = new BitArray(new[] { b.Get(29), b.Get(28) });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);
            Ajuste.Config.EngineFlags.StartUpA = b.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = b.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = b.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = b.Get(35);
            byte[] wheelCamSensorCondModeValue = new byte[1];
            var wheelCamSensorCondModeBits = new BitArray(new[] { b.Get(37), b.Get(36) });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = b.Get(38);
            byte[] wheelTypeValue = new byte[1];
            // Bits 39 to 41 give WheelType, with bit 39 as the high bit, so values 0 to 7 are
            // possible before enum conversion.
            var wheelTypeBits = new BitArray(new[] { b.Get(41), b.Get(40), b.Get(39) });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = b.Get(42);
            byte[] hardCutModeValue = new byte[1];
            // The same bit-packing pattern is reused for HardCutMode, MSDCutType, DwellMode and
            // HardCut_ValueMode, each in two adjacent bits.
            var hardCutModeBits = new BitArray(new[] { b.Get(44), b.Get(43) });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = b.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = b.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = b.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = b.Get(48);
            byte[] msdCutTypeValue = new byte[1];
            var msdCutTypeBits = new BitArray(new[] { b.Get(50), b.Get(49) });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = b.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = b.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = b.Get(53);
            byte[] dwellModeValue = new byte[1];
            var dwellModeBits = new BitArray(new[] { b.Get(55), b.Get(54) });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = b.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = b.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = b.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = b.Get(59);
            byte[] hardCutValueModeValue = new byte[1];
            var hardCutValueModeBits = new BitArray(new[] { b.Get(61), b.Get(60) });
            hardCutValueModeBits.CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardCutValueModeValue[0]).TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = b.Get(62);
            // Unlike the other single-bit enums, this field maps a clear bit to 1 and a set bit to
            // 2, so the underlying value 0 never comes from the buffer.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)(b.Get(63) == true ? 2 : 1);
        }
        #endregion "Engine Flags - Converter"
        #region "Injection Angle Table - Converter"
        /// <summary>
        /// Rebuilds the injection angle table from a buffer of back-to-back entries. Each entry is
        /// three 16-bit reads: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            // The table is emptied first so the keys 0 to INJANGLETABLECAPACITY-1 are added to an
            // empty table. Entries from an earlier load do not survive.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem j = new InjectionAngleItem();
                // The same offset variable is passed by reference to every read, so the three
                // fields of an entry and the entries themselves come from consecutive positions.
                j.Saida = (InjectionAngleItem.InjSaida)(buffer.ToUShort(ref offset));
                j.Bancada = (InjectionAngleItem.InjBancada)(buffer.ToUShort(ref offset));
                // The angle is stored in tenths. A raw value of 3600 becomes 360.0 and 125 becomes
                // 12.5.
                j.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10D;
                Ajuste.Config.InjAngleTable.Table.Add(i, j);
            } // i
        }
        #endregion  "Injection Angle Table - Converter"
        #region "Ignition Angle Table - Converter"
        /// <summary>
        /// Same walk as the injection table, but each ignition entry is two 16-bit reads, output
        /// and angle, with no bank field.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem j = new IgnitionAngleItem();
                j.Saida = (IgnitionAngleItem.IgnSaida)(buffer.ToUShort(ref offset));
                // The angle is scaled by 1/10 here too; a raw 450 becomes 45.0.
                j.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10D;
                Ajuste.Config.IgnAngleTable.Table.Add(i, j);
            } // i
        }
        #endregion "Ignition Angle Table - Converter"
        #region "Wheel Gap Table - Converter"
        /// <summary>
        /// Rebuilds the wheel gap setup table. Each entry is three 16-bit reads: gap teeth, teeth
        /// to the next gap and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem j = new WheelGapSetupItem();
                // GapTeeth and TeethNextGap are stored as read, with no scaling.
                j.GapTeeth = buffer.ToUShort(ref offset);
                j.TeethNextGap = buffer.ToUShort(ref offset);
                // The threshold is kept in thousandths. A raw 1500 becomes 1.5 and 250 becomes
                // 0.25.
                j.Threshold = Convert.ToDouble(buffer.ToUShort(ref offset)) / 1000D;
                Ajuste.Config.WheelGapTable.Table.Add(i, j);
            } // i
        }
        #endregion "Wheel GapTable - Converter"
        #region "Edition Mode Flags - Converter"
        /// <summary>
        /// Decodes 16 edition mode bits, one per table or feature, into EditionModeFlags. Every
        /// field is a single bit.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            // The local is named BitArray, the same as the type. Member access such as BitArray[0]
            // resolves to this variable.
            var BitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Indices 0 to 15 are read below, so at least 16 bits, two bytes, are required.
            if (BitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[0] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[1] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(BitArray[2] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[3] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[4] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[5] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[6] == true ? 1 : 0);
            // The two pin mode fields use PinModeEnum rather than EditionModeEnum, but follow the
            // same 0/1 mapping.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(BitArray[7] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(BitArray[8] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[9] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[10] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[11] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[12] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[13] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)(BitArray[14] == true ? 1 : 0);
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (EditionModeFlagsType.EditionModeEnum)(BitArray[15] == true ? 1 : 0);
        }
        #endregion "Edition Mode Flags - Converter"
        #region "Launch Control Flags - Converter"
        /// <summary>
        /// Decodes 16 launch control bits. Most become booleans, a few become two-valued enums, and
        /// bits 13 and 14 form a two-bit input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var BitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (BitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Plain booleans are copied directly. The enum fields further down map a set bit to 1
            // and a clear bit to 0.
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = BitArray[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = BitArray[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = BitArray[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = BitArray[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = BitArray[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = BitArray[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(BitArray[6] == true ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(BitArray[7] == true ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(BitArray[8] == true ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(BitArray[9] == true ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(BitArray[10] == true ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = BitArray[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(BitArray[12] == true ? 1 : 0);
            byte[] twoStepInputModeValue = new byte[1];
            // In new BitArray(...) the name refers to the type, while BitArray.Get refers to the
            // local array. Bit 13 becomes the high bit, so bit 13 set and bit 14 clear give 2.
            var twoStepInputModeBits = new BitArray(new[] { BitArray.Get(14), BitArray.Get(13) });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputModeValue[0]).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            // Bit 15 is the last bit read, matching the 16-bit length check.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = BitArray[15];
        }
        #endregion "Launch Control Flags - Converter"
        #region "Throttle Etc Flags - Converter"
        /// <summary>
        /// Decodes the throttle and pedal flag block. The length check requires 32 bits, although
        /// only bits 0 to 4 and 7 to 22 are read.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var BitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (BitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // TpsType packs bits 1 and 0 with bit 0 as the high bit. Bit 0 set and bit 1 set give
            // 3.
            byte[] tpsTypeValue = new byte[1];
            var tpsTypeBits = new BitArray(new[] { BitArray.Get(1), BitArray.Get(0) });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] throttleSpeedValue = new byte[1];
            // ThrottleSpeed takes bits 2 to 4, with bit 2 weighing 4. Bits 5 and 6 after it are
            // not read.
            var throttleSpeedBits = new BitArray(new[] { BitArray.Get(4), BitArray.Get(3), BitArray.Get(2) });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = BitArray[7];
            byte[] pedalTypeValue = new byte[1];
            var pedalTypeBits = new BitArray(new[] { BitArray.Get(9), BitArray.Get(8) });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] throttle1TypeValue = new byte[1];
            // Throttle 1 and throttle 2 types share ThrottleTypeEnum and the same three-bit
            // layout, at bits 10 to 12 and 17 to 19.
            var throttle1TypeBits = new BitArray(new[] { BitArray.Get(12), BitArray.Get(11), BitArray.Get(10) });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            // Bits 13 to 16 are four independent booleans for calibration state and motor wire
            // inversion.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = BitArray[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = BitArray[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = BitArray[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = BitArray[16];
            byte[] throttle2TypeValue = new byte[1];
            var throttle2TypeBits = new BitArray(new[] { BitArray.Get(19), BitArray.Get(18), BitArray.Get(17) });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            byte[] pedalModeValue = new byte[1];
            var pedalModeBits = new BitArray(new[] { BitArray.Get(22), BitArray.Get(21), BitArray.Get(20) });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            // PedalMode at bits 20 to 22 is the last field decoded, so bits 23 to 31 of the block
            // are ignored.
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);
        }
        #endregion "Throttle Etc Flags - Converter"
        #region "Idle Flags - Converter"
        /// <summary>
        /// Decodes 16 idle control bits into IdleFlags. Two fields are three-bit numbers, actuator
        /// type and step motor type, and the rest are booleans.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var BitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (BitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.IdleFlags.IdleEnabled = BitArray[0];
            byte[] actuatorTypeValue = new byte[1];
            // Bits 1 to 3 form the actuator type with bit 1 as the high bit. Bits 1 and 3 set, bit
            // 2 clear give 4+1 = 5.
            var actuatorTypeBits = new BitArray(new[] { BitArray.Get(3), BitArray.Get(2), BitArray.Get(1) });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorTypeValue[0]).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = BitArray[4];
            byte[] stepMotorTypeValue = new byte[1];
            // The step motor type uses the next three bits, 5 to 7, in the same layout. Bit 4
            // between them is the ActuatorAutomatic boolean.
            var stepMotorTypeBits = new BitArray(new[] { BitArray.Get(7), BitArray.Get(6), BitArray.Get(5) });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);
            Ajuste.Config.IdleFlags.OpenTps_EN = BitArray[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = BitArray[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = BitArray[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = BitArray[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = BitArray[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = BitArray[13];
            // Bit 14 is the last one read, so bit 15 of the block is not used.
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = BitArray[14];
        }

        #endregion "Idle Flags - Converter"
        #endregion
    }
}
