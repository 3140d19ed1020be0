/*
 * Decodes raw configuration buffers into the flag groups and the injection-angle, ignition-angle
 * and wheel-gap tables held in Ajuste.Config. Each flags method turns the buffer into a bit
 * sequence with BitMisc.ToReverseBitArray and throws before writing anything if the sequence is
 * shorter than that group's width. It then copies single bits into booleans or two-valued enums,
 * and packs runs of two or three bits into a small integer that is handed to TryParseEnum. The
 * table methods instead empty their target table and read fixed-width ushort fields in sequence
 * through one shared cursor, scaling angles and thresholds to doubles. Each method writes a
 * different member of Ajuste.Config, so their relative call order does not affect the result.
 */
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

        /// <summary>
        /// Decodes the 64-bit engine flag block into Ajuste.Config.EngineFlags, reading bit
        /// positions 0 to 63 of the converted buffer in a fixed layout where each property owns a
        /// fixed position or run of positions.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check comes before any assignment, so a buffer that is too short throws
            // and leaves every EngineFlags property at its previous value.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Single-bit fields map a set bit to enum value 1 and a clear bit to 0.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] ? 1 : 0);
            byte[] wheelSensorValue = new byte[1];
            // BitArray.CopyTo into a byte array stores element 0 in the lowest bit, so listing bit
            // 5 first makes it weight 1 and bit 4 weight 2. For example, bit 4 set and bit 5 clear
            // gives 2, and both set give 3.
            var wheelSensorBits = new System.Collections.BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // The decoded integer is passed to TryParseEnum together with the property's current
            // value, and the call's result becomes the new value.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] ? 1 : 0);
            byte[] camSensorValue = new byte[1];
            // Three-bit run with the same ordering: bit 9 has weight 1, bit 8 weight 2 and bit 7
            // weight 4. For example, bits 7, 8 and 9 set, clear and set give 4 + 1 = 5.
            var camSensorBits = new System.Collections.BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bits[14];

            byte[] ignOutputEdgeValue = new byte[1];
            // Bit 15 is the most significant of this three-bit run and bit 17 the least, matching
            // the other multi-bit fields where the lower position carries the higher weight.
            var ignOutputEdgeBits = new System.Collections.BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];

            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            byte[] bankAModeValue = new byte[1];
            // Bank A mode takes positions 21 to 23; bit 21 has weight 4, so bits 21 and 23 set
            // yield 5.
            var bankAModeBits = new System.Collections.BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            byte[] bankBModeValue = new byte[1];
            // Bank B repeats bank A's layout shifted by four positions: enable at 24 and mode at
            // 25 to 27, with bit 25 as weight 4.
            var bankBModeBits = new System.Collections.BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] angleModeValue = new byte[1];
            var angleModeBits = new System.Collections.BitArray(new bool[] { bits.Get(29), bits.Get(28) });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // From here on bits.Get(n) is used instead of the indexer; both read the same element,
            // so the layout continues unchanged.
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);

            byte[] wheelCamSensorCondModeValue = new byte[1];
            var wheelCamSensorCondModeBits = new System.Collections.BitArray(new bool[] { bits.Get(37), bits.Get(36) });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);
            byte[] wheelTypeValue = new byte[1];
            // Wheel type uses positions 39 to 41, with bit 39 as weight 4 and bit 41 as weight 1.
            var wheelTypeBits = new System.Collections.BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);
            byte[] hardCutModeValue = new byte[1];
            var hardCutModeBits = new System.Collections.BitArray(new bool[] { bits.Get(44), bits.Get(43) });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);
            byte[] msdCutTypeValue = new byte[1];
            var msdCutTypeBits = new System.Collections.BitArray(new bool[] { bits.Get(50), bits.Get(49) });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);

            byte[] dwellModeValue = new byte[1];
            var dwellModeBits = new System.Collections.BitArray(new bool[] { bits.Get(55), bits.Get(54) });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);

            byte[] hardCutValueModeValue = new byte[1];
            // Positions 60 and 61 form the hard-cut value mode; bit 60 set alone decodes to 2.
            var hardCutValueModeBits = new System.Collections.BitArray(new bool[] { bits.Get(61), bits.Get(60) });
            hardCutValueModeBits.CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardCutValueModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
            // Unlike the single-bit enums above, this flag maps a set bit to 2 and a clear bit to
            // 1, so the decoded value is never 0.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)(bits.Get(63) ? 2 : 1);
        }

        /// <summary>
        /// Decodes the second engine flag block, which must provide at least 16 bits; positions 0
        /// to 6 are read, in the same layout style as the first block.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags2.BankAFastInj_EN = bits.Get(0);
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = bits.Get(1);
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = bits.Get(2);
            byte[] hardCutCustomIgnModeValue = new byte[1];
            // Bit 4 has weight 1 and bit 3 weight 2, so only bit 3 set decodes to 2.
            var hardCutCustomIgnModeBits = new System.Collections.BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            hardCutCustomIgnModeBits.CopyTo(hardCutCustomIgnModeValue, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)hardCutCustomIgnModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);
            byte[] hardCutRPMOptionValue = new byte[1];
            // Bits 5 and 6 follow the same pattern: bit 5 has weight 2, and both set give 3.
            var hardCutRPMOptionBits = new System.Collections.BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            hardCutRPMOptionBits.CopyTo(hardCutRPMOptionValue, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)hardCutRPMOptionValue[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }

        /// <summary>
        /// Rebuilds the injection angle table from consecutive ushort triples of output, bank and
        /// angle. Each ToUShort call advances start past the value it read, so the field order here
        /// must match the buffer layout exactly.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int start = 0;
            // Emptying the table first means it holds only the entries from this buffer, keyed 0
            // to INJANGLETABLECAPACITY - 1.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var tmp = new InjectionAngleItem();
                tmp.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref start);
                tmp.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref start);
                // The angle is stored in tenths; a raw value of 3605 becomes 360.5.
                tmp.Angulo = buffer.ToUShort(ref start) / 10.0d;
                Ajuste.Config.InjAngleTable.Table.Add(i, tmp);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table from consecutive ushort pairs of output and angle,
        /// using the same advancing cursor as the injection table.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int start = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var tmp = new IgnitionAngleItem();
                tmp.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref start);
                // The angle is in tenths, the same as the injection table: a raw 125 becomes 12.5.
                tmp.Angulo = buffer.ToUShort(ref start) / 10.0d;
                Ajuste.Config.IgnAngleTable.Table.Add(i, tmp);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table from consecutive ushort triples of gap teeth, teeth to the
        /// next gap and threshold, read in that order through the shared cursor.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int start = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var tmp = new WheelGapSetupItem();
                tmp.GapTeeth = buffer.ToUShort(ref start);
                tmp.TeethNextGap = buffer.ToUShort(ref start);
                // The threshold is stored in thousandths; a raw 1500 becomes 1.5.
                tmp.Threshold = buffer.ToUShort(ref start) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(i, tmp);
            }
        }

        /// <summary>
        /// Decodes all 16 bits of the edition mode block, one bit per property, into two-valued
        /// enums where a set bit gives 1.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);
            // Positions 7 and 8 decode into PinModeEnum rather than EditionModeEnum, but they use
            // the same rule of 1 for a set bit and 0 for a clear one.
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
        /// Decodes the 16-bit launch control block, mixing plain booleans, two-valued enums and one
        /// two-bit input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            // Set bit gives enum value 1 and clear gives 0; the same mapping applies to the other
            // advanced-mode and reference enums in this block.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[12] ? 1 : 0);
            byte[] twoStepInputModeValue = new byte[1];
            // The two-step input mode spans positions 13 and 14; bit 14 has weight 1 and bit 13
            // weight 2, so both set give 3.
            var twoStepInputModeBits = new System.Collections.BitArray(new bool[] { bits.Get(14), bits.Get(13) });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputModeValue[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Decodes the throttle and pedal flag block, which must provide at least 32 bits, although
        /// only positions up to 22 are read.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] tpsTypeValue = new byte[1];
            // Bit 1 has weight 1 and bit 0 weight 2, so bit 0 set alone gives TPS type 2.
            var tpsTypeBits = new System.Collections.BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsTypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] throttleSpeedValue = new byte[1];
            // Throttle speed uses positions 2 to 4, with bit 2 as weight 4. For example, bits 2, 3
            // and 4 clear, set and set give 2 + 1 = 3.
            var throttleSpeedBits = new System.Collections.BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];
            byte[] pedalTypeValue = new byte[1];
            var pedalTypeBits = new System.Collections.BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] throttle1TypeValue = new byte[1];
            // Throttle 1 type uses positions 10 to 12, and throttle 2 type at positions 17 to 19
            // repeats the same three-bit pattern; in both, the lowest position is weight 4.
            var throttle1TypeBits = new System.Collections.BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            byte[] throttle2TypeValue = new byte[1];
            var throttle2TypeBits = new System.Collections.BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            byte[] pedalModeValue = new byte[1];
            // Pedal mode uses positions 20 to 22; only bit 20 set gives 4.
            var pedalModeBits = new System.Collections.BitArray(new bool[] { bits.Get(22), bits.Get(21), bits.Get(20) });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
        }

        /// <summary>
        /// Decodes the 16-bit idle flag block, mapping positions 0 to 14 to the idle enable,
        /// actuator, step motor and correction settings.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];
            byte[] actuatorTypeValue = new byte[1];
            // Actuator type spans positions 1 to 3, with bit 1 as weight 4 and bit 3 as weight 1.
            // For example, bits 1 and 2 set give 6.
            var actuatorTypeBits = new System.Collections.BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorTypeValue[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];
            byte[] stepMotorTypeValue = new byte[1];
            // Step motor type spans positions 5 to 7 with the same weighting, so only bit 7 set
            // gives 1.
            var stepMotorTypeBits = new System.Collections.BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);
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
