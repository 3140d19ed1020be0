/*
 * Decodes raw configuration buffers into the matching sections of Ajuste.Config, one section per
 * method. The flag methods turn the buffer into a BitArray with BitMisc.ToReverseBitArray and
 * check its minimum length. They then copy single bits into bool properties or 0/1 enum values,
 * and rebuild fields of two or three bits into a small integer before turning it into an enum. The
 * table methods clear a table and refill it to its fixed capacity by reading consecutive ushort
 * values. Each method writes only its own section of the shared Ajuste.Config, and none of them
 * calls another.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.IdleFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        #region Content Must Be Same
        #endregion


        /// <summary>
        /// Unpacks a 64-bit flag word into Ajuste.Config.EngineFlags. Bit indices below count
        /// positions in the array that BitMisc.ToReverseBitArray returns, so they depend on that
        /// helper's ordering rather than on the buffer's raw byte order.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any property is assigned, so a short buffer leaves
            // EngineFlags unchanged. Buffers longer than 64 bits pass, and the extra bits are
            // never read.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");


            // A single-bit enum field becomes value 1 when the bit is set and value 0 when it is
            // clear.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] ? 1 : 0);

            // Multi-bit fields are rebuilt by listing the source bits from highest index to
            // lowest. BitArray.CopyTo puts element 0 in the least significant bit of the byte, so
            // here bits[5] is worth 1 and bits[4] is worth 2. For example, bits[4] set and bits[5]
            // clear gives 2.
            byte[] wheelSensorValue = new byte[1];
            BitArray wheelSensorBits = new BitArray(new bool[]
            {
                bits.Get(5),
                bits.Get(4)
            });
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // Extensions.TryParseEnum receives the rebuilt number and the property's present
            // value. The same pattern repeats for every multi-bit field in this file.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum((int)wheelSensorValue[0], Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] ? 1 : 0);


            byte[] camSensorValue = new byte[1];
            // Three-bit fields give weights 1, 2 and 4 to the listed bits. Here bits[9] is worth
            // 1, bits[8] is worth 2 and bits[7] is worth 4, so bits 7, 8 and 9 set to 1, 0 and 1
            // give 4 + 1 = 5, a range of 0 to 7.
            BitArray camSensorBits = new BitArray(new bool[]
            {
                bits.Get(9),
                bits.Get(8),
                bits.Get(7)
            });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum((int)camSensorValue[0], Ajuste.Config.EngineFlags.CamSensor);


            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bits[14];

            byte[] ignOutputEdgeValue = new byte[1];
            BitArray ignOutputEdgeBits = new BitArray(new bool[]
            {
                bits.Get(17),
                bits.Get(16),
                bits.Get(15)
            });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum((int)ignOutputEdgeValue[0], Ajuste.Config.EngineFlags.IgnOutputEdge);


            // RpmLoad_Enabled takes bit 18, BankA_Enabled takes bit 20, and bit 19 is not read in
            // this method.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];


            // BankA_Mode is bits 21 to 23, with bit 21 as the most significant; BankB below uses
            // the same layout at bits 25 to 27.
            byte[] bankAModeValue = new byte[1];
            BitArray bankAModeBits = new BitArray(new bool[]
            {
                bits.Get(23),
                bits.Get(22),
                bits.Get(21)
            });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum((int)bankAModeValue[0], Ajuste.Config.EngineFlags.BankA_Mode);


            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];

            byte[] bankBModeValue = new byte[1];
            BitArray bankBModeBits = new BitArray(new bool[]
            {
                bits.Get(27),
                bits.Get(26),
                bits.Get(25)
            });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum((int)bankBModeValue[0], Ajuste.Config.EngineFlags.BankB_Mode);


            // AngleMode occupies bits 28 and 29. Bits 30 and 31 are not read, and the next field
            // starts at bit 32.
            byte[] angleModeValue = new byte[1];
            BitArray angleModeBits = new BitArray(new bool[]
            {
                bits.Get(29),
                bits.Get(28)
            });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum((int)angleModeValue[0], Ajuste.Config.EngineFlags.AngleMode);

            // From here on the fields come from the second 32 bits. That is why the check above
            // requires 64 bits rather than 32.
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);

            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);



            // Bits 36 and 37 form a two-bit value with bit 36 as the high bit, so bit 36 alone set
            // gives 2.
            byte[] wheelCamSensorCondModeValue = new byte[1];
            BitArray wheelCamSensorCondModeBits = new BitArray(new bool[]
            {
                bits.Get(37),
                bits.Get(36)
            });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum((int)wheelCamSensorCondModeValue[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);


            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);



            // WheelType is a three-bit field in bits 39 to 41, weighted 4, 2 and 1 in that order.
            byte[] wheelTypeValue = new byte[1];
            BitArray wheelTypeBits = new BitArray(new bool[]
            {
                bits.Get(41),
                bits.Get(40),
                bits.Get(39)
            });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum((int)wheelTypeValue[0], Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);


            // HardCutMode is bits 43 and 44, with bit 43 worth 2 and bit 44 worth 1.
            byte[] hardCutModeValue = new byte[1];
            BitArray hardCutModeBits = new BitArray(new bool[]
            {
                bits.Get(44),
                bits.Get(43)
            });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum((int)hardCutModeValue[0], Ajuste.Config.EngineFlags.HardCutMode);


            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);



            // MSDCutType is bits 49 and 50, decoded the same way with bit 49 as the high bit.
            byte[] msdCutTypeValue = new byte[1];
            BitArray msdCutTypeBits = new BitArray(new bool[]
            {
                bits.Get(50),
                bits.Get(49)
            });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum((int)msdCutTypeValue[0], Ajuste.Config.EngineFlags.MSDCutType);


            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);



            // DwellMode is bits 54 and 55, with bit 54 as the high bit.
            byte[] dwellModeValue = new byte[1];
            BitArray dwellModeBits = new BitArray(new bool[]
            {
                bits.Get(55),
                bits.Get(54)
            });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum((int)dwellModeValue[0], Ajuste.Config.EngineFlags.DwellMode);


            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);



            // HardCut_ValueMode is bits 60 and 61, with bit 60 as the high bit.
            byte[] hardCutValueModeValue = new byte[1];
            BitArray hardCutValueModeBits = new BitArray(new bool[]
            {
                bits.Get(61),
                bits.Get(60)
            });
            hardCutValueModeBits.CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum((int)hardCutValueModeValue[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);


            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
            // Unlike the other one-bit enums, this one maps a set bit to 2 and a clear bit to 1,
            // so it never receives 0 from this method.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)(bits.Get(63) ? 2 : 1);

        }

        /// <summary>
        /// Unpacks Ajuste.Config.EngineFlags2. The check requires at least 16 bits, but only bits 0
        /// to 6 are read.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags2.BankAFastInj_EN = bits.Get(0);
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = bits.Get(1);
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = bits.Get(2);

            // HardCut_CustomIgnMode is bits 3 and 4 with bit 3 as the high bit, so bit 3 set and
            // bit 4 clear gives 2.
            byte[] hardCutCustomIgnModeValue = new byte[1];
            BitArray hardCutCustomIgnModeBits = new BitArray(new bool[]
            {
                bits.Get(4),
                bits.Get(3)
            });
            hardCutCustomIgnModeBits.CopyTo(hardCutCustomIgnModeValue, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = Extensions.TryParseEnum((int)hardCutCustomIgnModeValue[0], Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);



            // HardCut_RPMOption is bits 5 and 6 with bit 5 as the high bit.
            byte[] hardCutRPMOptionValue = new byte[1];
            BitArray hardCutRPMOptionBits = new BitArray(new bool[]
            {
                bits.Get(6),
                bits.Get(5)
            });
            hardCutRPMOptionBits.CopyTo(hardCutRPMOptionValue, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = Extensions.TryParseEnum((int)hardCutRPMOptionValue[0], Ajuste.Config.EngineFlags2.HardCut_RPMOption);


        }

        /// <summary>
        /// Rebuilds the injection angle table with exactly INJANGLETABLECAPACITY entries, keyed 0
        /// to capacity minus one. Each entry reads three ushort values in the order output, bank
        /// and angle. There is no length check here, so the buffer must hold every entry.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // nextByte is passed by reference to every ToUShort call, so all reads in the loop
            // share one cursor and the field order above fixes the buffer layout.
            int nextByte = 0;

            // Clearing first matters because the loop adds the same keys 0 to capacity minus one
            // on every call. Without it, a second call would add keys that are already present.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem item = new InjectionAngleItem();
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref nextByte);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref nextByte);
                // The raw value is in tenths: 905 becomes 90.5, and the largest ushort, 65535,
                // becomes 6553.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref nextByte)) / 10.0;
                Ajuste.Config.InjAngleTable.Table.Add(key: i, value: item);
            }
        }
        /// <summary>
        /// Rebuilds the ignition angle table with IGNANGLETABLECAPACITY entries. Each entry reads
        /// two ushort values, output then angle, through the same shared cursor.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int nextByte = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref nextByte);
                // Angles use the same tenths scaling as the injection table, so 3600 becomes
                // 360.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref nextByte)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(key: i, value: item);
            }
        }
        /// <summary>
        /// Rebuilds the wheel gap table with WHEELGAPSETUPTABLECAPACITY entries. Each entry reads
        /// three ushort values in the order gap teeth, teeth to next gap and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int nextByte = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref nextByte);
                item.TeethNextGap = buffer.ToUShort(ref nextByte);
                // The threshold is stored in thousandths: 1250 becomes 1.25, and 500 becomes 0.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref nextByte)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(key: i, value: item);
            }
        }

        /// <summary>
        /// Unpacks Ajuste.Config.EditionModeFlags. All 16 checked bits are used, one property per
        /// bit, and each becomes enum value 0 or 1.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);

            // Bits 7 and 8 are cast to PinModeEnum instead of EditionModeEnum. The 0/1 mapping is
            // the same, but the values belong to a different enum type.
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
        /// <summary>
        /// Unpacks Ajuste.Config.LaunchControlFlags from 16 bits. It mixes plain bool flags with
        /// one-bit enum values of several types, plus one two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");


            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            // The same one-bit LaunchAdvancedModeEnum mapping is used for the two-step, three-step
            // and burnout modes, at bits 6, 9 and 12.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchAdvancedModeEnum)(bits[6] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (TwoSensorRefEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchSpeedReferenceModeEnum)(bits[8] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchAdvancedModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (ThreeInputModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];


            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchAdvancedModeEnum)(bits[12] ? 1 : 0);


            // TwoStepInputMode is bits 13 and 14, with bit 13 worth 2 and bit 14 worth 1. Both set
            // gives 3.
            byte[] twoStepInputModeValue = new byte[1];
            BitArray twoStepInputModeBits = new BitArray(new bool[]
            {
                bits.Get(14),
                bits.Get(13)
            });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum((int)twoStepInputModeValue[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Bit 15 is the last bit the 16-bit check guarantees.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];

        }

        /// <summary>
        /// Unpacks Ajuste.Config.ThrottleEtcFlags. The check requires 32 bits, while the highest
        /// index read is 24.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // TpsType is bits 0 and 1, with bit 0 as the high bit, giving 0 to 3.
            byte[] tpsTypeValue = new byte[1];
            BitArray tpsTypeBits = new BitArray(new bool[]
            {
                bits.Get(1),
                bits.Get(0)
            });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum((int)tpsTypeValue[0], Ajuste.Config.ThrottleEtcFlags.TpsType);


            byte[] throttleSpeedValue = new byte[1];
            // ThrottleSpeed is bits 2 to 4, weighted 4, 2 and 1. Bits 2 and 4 set give 4 + 1 = 5.
            BitArray throttleSpeedBits = new BitArray(new bool[]
            {
                bits.Get(4),
                bits.Get(3),
                bits.Get(2)
            });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum((int)throttleSpeedValue[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            // PedalCalibrated comes from bit 7. Bits 5 and 6 are not read in this method.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];


            byte[] pedalTypeValue = new byte[1];
            BitArray pedalTypeBits = new BitArray(new bool[]
            {
                bits.Get(9),
                bits.Get(8)
            });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum((int)pedalTypeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalType);


            // Throttle_1_Type is bits 10 to 12, and Throttle_2_Type below uses the same layout at
            // bits 17 to 19, each weighted 4, 2 and 1 from the lowest index.
            byte[] throttle1TypeValue = new byte[1];
            BitArray throttle1TypeBits = new BitArray(new bool[]
            {
                bits.Get(12),
                bits.Get(11),
                bits.Get(10)
            });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum((int)throttle1TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];

            byte[] throttle2TypeValue = new byte[1];
            BitArray throttle2TypeBits = new BitArray(new bool[]
            {
                bits.Get(19),
                bits.Get(18),
                bits.Get(17)
            });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum((int)throttle2TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);


            // PedalMode is bits 20 to 22, with bit 20 worth 4 and bit 22 worth 1.
            byte[] pedalModeValue = new byte[1];
            BitArray pedalModeBits = new BitArray(new bool[]
            {
                bits.Get(22),
                bits.Get(21),
                bits.Get(20)
            });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum((int)pedalModeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);


            // ThrottleInputMode is bits 23 and 24, with bit 23 as the high bit.
            byte[] throttleInputModeValue = new byte[1];
            BitArray throttleInputModeBits = new BitArray(new bool[]
            {
                bits.Get(24),
                bits.Get(23)
            });
            throttleInputModeBits.CopyTo(throttleInputModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = Extensions.TryParseEnum((int)throttleInputModeValue[0], Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);
        }

        /// <summary>
        /// Unpacks Ajuste.Config.IdleFlags from 16 bits: bool flags plus two three-bit enum fields.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];
            byte[] actuatorTypeValue = new byte[1];
            // ActuatorType is bits 1 to 3, with bit 1 worth 4, bit 2 worth 2 and bit 3 worth 1.
            // Only bit 2 set gives 2.
            BitArray actuatorTypeBits = new BitArray(new bool[]
            {
                bits.Get(3),
                bits.Get(2),
                bits.Get(1)
            });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum((int)actuatorTypeValue[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];


            // StepMotorType is bits 5 to 7, decoded the same way with bit 5 as the most
            // significant.
            byte[] stepMotorTypeValue = new byte[1];
            BitArray stepMotorTypeBits = new BitArray(new bool[]
            {
                bits.Get(7),
                bits.Get(6),
                bits.Get(5)
            });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum((int)stepMotorTypeValue[0], Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bits[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bits[13];
            // This is the last field read; bit 15 is covered by the length check but not used.
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bits[14];
        }
    }
}
