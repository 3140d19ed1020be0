/*
 * Decodes raw device buffers into the fields of Ajuste.Config, turning packed flag words into
 * booleans and enum values and fixed-capacity tables into keyed item lists. The flag methods first
 * turn the whole buffer into a BitArray with ToReverseBitArray and check a minimum bit count. They
 * then read single bits, or small groups of bits, at fixed positions. Each multi-bit group is
 * rebuilt by placing its bits, highest position first, into a fresh BitArray, copying that into
 * one byte and passing the byte to Extensions.TryParseEnum. The table methods clear their target
 * table and read consecutive ushort values through a shared read index, scaling angles and
 * thresholds to doubles.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_130 : IConverter
    {
        #region Property
        #endregion

        #region Buffer Methods
        /// <summary>
        /// Decodes the engine and ignition flag word. It needs at least 64 bits, and bits 19, 30,
        /// 31 and 54 to 63 are never read here.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every bit position below follows the order produced by ToReverseBitArray, with bit 0
            // as its first element. Changing that extension shifts every field decoded in this
            // file.
            var bits = buffer.ToArray().ToReverseBitArray();

            // Index 53 is the highest position read, so the 64-bit check guards every access below
            // against ArgumentOutOfRangeException.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Engine and Ignition Flags
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] ? 1 : 0);
            // Single-bit enums map false to value 0 and true to value 1 of their enum.
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] ? 1 : 0);
            var convertedValue05 = new byte[1];
            // BitArray.CopyTo packs element 0 into the least significant bit of the byte, so
            // bits[5] becomes bit 0 and bits[4] becomes bit 1. The lower buffer position is
            // therefore the high bit of the field. For example, bits[4]=true and bits[5]=false
            // give the value 2.
            new BitArray(new bool[] { bits[5], bits[4] }).CopyTo(convertedValue05, 0);

            // The raw 0 to 3 value is handed to TryParseEnum together with the property's current
            // value. What is stored for an undefined value therefore depends on that helper.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum(convertedValue05[0],
                Ajuste.Config.EngineFlags.WheelSensor);

            // Bit 6 follows the two-bit wheel sensor group at bits 4 and 5.
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] ? 1 : 0);

            var convertedValue09 = new byte[1];
            // Three bits give a value from 0 to 7. For example, bits[7]=1, bits[8]=0 and bits[9]=1
            // pack as 1 + 4 = 5.
            new BitArray(new bool[] { bits[9], bits[8], bits[7] }).CopyTo(convertedValue09, 0);

            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum(convertedValue09[0],
                Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] ? 1 : 0);
            // Plain boolean flags take the bit directly, with no enum cast.
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bits[14];
            var convertedValue17 = new byte[1];
            // Bits 15 to 17 form the ignition output edge value, with bits[15] as the most
            // significant bit.
            new BitArray(new bool[] { bits[17], bits[16], bits[15] }).CopyTo(convertedValue17, 0);

            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum(convertedValue17[0],
                Ajuste.Config.EngineFlags.IgnOutputEdge);

            // Bit 19 is skipped between this flag and BankA_Enabled.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            var convertedValue23 = new byte[1];
            // Bank A mode is a three-bit field at positions 21 to 23. Bank B uses the same layout
            // at 25 to 27.
            new BitArray(new bool[] { bits[23], bits[22], bits[21] }).CopyTo(convertedValue23, 0);

            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum(convertedValue23[0],
                Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            var convertedValue27 = new byte[1];
            new BitArray(new bool[] { bits[27], bits[26], bits[25] }).CopyTo(convertedValue27, 0);

            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum(convertedValue27[0],
                Ajuste.Config.EngineFlags.BankB_Mode);

            var convertedValue29 = new byte[1];
            // Angle mode is a two-bit field at positions 28 and 29. Bits 30 and 31 are left unread
            // before the start-up flags at 32.
            new BitArray(new bool[] { bits[29], bits[28] }).CopyTo(convertedValue29, 0);

            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum(convertedValue29[0],
                Ajuste.Config.EngineFlags.AngleMode);
            Ajuste.Config.EngineFlags.StartUpA = bits[32];
            Ajuste.Config.EngineFlags.StartUpB = bits[33];
            Ajuste.Config.EngineFlags.FirstPulseA = bits[34];
            Ajuste.Config.EngineFlags.FirstPulseB = bits[35];
            var convertedValue37 = new byte[1];
            new BitArray(new bool[] { bits[37], bits[36] }).CopyTo(convertedValue37, 0);

            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum(convertedValue37[0],
                Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits[38];
            var convertedValue41 = new byte[1];
            // Wheel type is a three-bit field at positions 39 to 41, giving values 0 to 7.
            new BitArray(new bool[] { bits[41], bits[40], bits[39] }).CopyTo(convertedValue41, 0);

            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum(convertedValue41[0],
                Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits[42];
            var convertedValue44 = new byte[1];
            // Hard cut mode is a two-bit field at positions 43 and 44.
            new BitArray(new bool[] { bits[44], bits[43] }).CopyTo(convertedValue44, 0);

            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum(convertedValue44[0],
                Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits[45];
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits[46];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits[47];
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits[48];
            var convertedValue50 = new byte[1];
            // MSD cut type is a two-bit field at positions 49 and 50.
            new BitArray(new bool[] { bits[50], bits[49] }).CopyTo(convertedValue50, 0);

            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum(convertedValue50[0],
                Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits[51];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits[52];
            // Bit 53 is the last position this method reads.
            Ajuste.Config.EngineFlags.OutputPins_EN = bits[53];
        }
        /// <summary>
        /// Rebuilds the injection angle table. Each entry is three consecutive ushorts, read in
        /// this order: output, bank, then angle in tenths.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // brcIndex is passed by ref, so each ToUShort call continues where the previous one
            // stopped. Entries are read back to back, with no gaps.
            int brcIndex = 0;

            // Clearing first means the table ends up holding only the INJANGLETABLECAPACITY
            // entries read from this buffer, keyed 0 onward.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem entry = new InjectionAngleItem();
                {
                    entry.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref brcIndex);
                    entry.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref brcIndex);
                    // The angle is stored in tenths. A raw value of 1235 becomes 123.5.
                    entry.Angulo = Convert.ToDouble(buffer.ToUShort(ref brcIndex)) / 10;
                };
                Ajuste.Config.InjAngleTable.Table.Add(i, entry);
            }
        }
        /// <summary>
        /// Rebuilds the ignition angle table from pairs of ushorts: the output, then the angle in
        /// tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int brcIndex = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem entry = new IgnitionAngleItem();
                {
                    entry.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref brcIndex);
                    // The angle uses the same tenths scaling as the injection table, so a raw
                    // value of 900 becomes 90.0.
                    entry.Angulo = Convert.ToDouble(buffer.ToUShort(ref brcIndex)) / 10;
                };
                Ajuste.Config.IgnAngleTable.Table.Add(i, entry);
            }
        }
        /// <summary>
        /// Rebuilds the wheel gap table. Each entry is three consecutive ushorts: gap teeth, teeth
        /// to the next gap, and a threshold in thousandths.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int brcIndex = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem entry = new WheelGapSetupItem();
                {
                    entry.GapTeeth = buffer.ToUShort(ref brcIndex);
                    entry.TeethNextGap = buffer.ToUShort(ref brcIndex);
                    // The threshold is stored in thousandths. A raw value of 1500 becomes 1.5.
                    entry.Threshold = Convert.ToDouble(buffer.ToUShort(ref brcIndex)) / 1000;
                };
                Ajuste.Config.WheelGapTable.Table.Add(i, entry);
            }
        }
        /// <summary>
        /// Decodes one 16-bit edition mode word. Bits 0 to 11 are read one per field, and bits 12
        /// to 15 are ignored.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);
            // Bits 7 and 8 are cast to PinModeEnum rather than EditionModeEnum, unlike the other
            // fields here.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bits[11] ? 1 : 0);
        }
        /// <summary>
        /// Decodes the launch control word. This is the only flag method here that reads all 16
        /// bits it requires.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            // The mode bits at 6 to 10 and 12 map false and true to enum values 0 and 1 of their
            // enum types.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[12] ? 1 : 0);

            var convertedValue14 = new byte[1];
            // The two-step input mode uses bits 13 and 14, with bits[13] as the high bit. For
            // example, bits[13]=1 and bits[14]=1 give the value 3.
            new BitArray(new bool[] { bits[14], bits[13] }).CopyTo(convertedValue14, 0);

            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum(convertedValue14[0],
                Ajuste.Config.LaunchControlFlags.TwoStepInputMode);


            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }
        /// <summary>
        /// Decodes the throttle and pedal flag word. It requires 32 bits but reads only positions 0
        /// to 19.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var convertedValue01 = new byte[1];
            // TPS type is a two-bit field at positions 0 and 1, with bits[0] as the high bit.
            new BitArray(new bool[] { bits[1], bits[0] }).CopyTo(convertedValue01, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum(convertedValue01[0],
                Ajuste.Config.ThrottleEtcFlags.TpsType);

            var convertedValue04 = new byte[1];
            // Throttle speed is a three-bit field at positions 2 to 4, giving values 0 to 7.
            new BitArray(new bool[] { bits[4], bits[3], bits[2] }).CopyTo(convertedValue04, 0);

            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum(convertedValue04[0],
                Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            var convertedValue06 = new byte[1];
            new BitArray(new bool[] { bits[6], bits[5] }).CopyTo(convertedValue06, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum(convertedValue06[0],
                Ajuste.Config.ThrottleEtcFlags.PedalMode);

            // The calibration and wire-inversion flags sit between the multi-bit fields as single
            // booleans at positions 7 and 13 to 16.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

            var convertedValue09 = new byte[1];
            new BitArray(new bool[] { bits[9], bits[8] }).CopyTo(convertedValue09, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum(convertedValue09[0],
                Ajuste.Config.ThrottleEtcFlags.PedalType);

            var convertedValue12 = new byte[1];
            new BitArray(new bool[] { bits[12], bits[11], bits[10] }).CopyTo(convertedValue12, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum(convertedValue12[0],
                Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            var convertedValue17 = new byte[1];
            // The second throttle type is the three-bit group at positions 17 to 19, with bits[17]
            // as the most significant bit.
            new BitArray(new bool[] { bits[19], bits[18], bits[17] }).CopyTo(convertedValue17, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum(convertedValue17[0],
                Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }
        /// <summary>
        /// Decodes the idle control word. It needs 16 bits and reads positions 0 to 11.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];

            var convertedValue01 = new byte[1];
            // The actuator type is the three-bit group at positions 1 to 3, with bits[1] as the
            // high bit. For example, only bits[3] set gives the value 1.
            new BitArray(new bool[] { bits[3], bits[2], bits[1] }).CopyTo(convertedValue01, 0);

            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum(convertedValue01[0],
                Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];

            var convertedValue05 = new byte[1];
            // The step motor type is the three-bit group at positions 5 to 7, packed the same way.
            new BitArray(new bool[] { bits[7], bits[6], bits[5] }).CopyTo(convertedValue05, 0);

            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum(convertedValue05[0],
                Ajuste.Config.IdleFlags.StepMotorType);
            // Bits 8 to 11 are independent correction and TPS enable flags.
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
        }
        #endregion
    }
}
