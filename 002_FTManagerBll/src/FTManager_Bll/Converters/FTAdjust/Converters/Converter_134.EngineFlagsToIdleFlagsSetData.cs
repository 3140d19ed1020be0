/*
 * Unpacks raw configuration buffers into the shared Ajuste.Config object. Flag words go through
 * BitMisc.ToReverseBitArray and are read position by position, and fixed-capacity angle and gap
 * tables are read as runs of 16-bit values. Each flag method checks a minimum bit count before
 * writing anything, then assigns its fields. Single bits map to booleans or to enum values 0/1.
 * Fields of two or three bits are rebuilt into a small integer and handed to TryParseEnum. Each
 * method writes only its own section of Ajuste.Config and reads only its own buffer, so none
 * depends on another having run first.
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

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_134 : IConverter
    {
        #region Propriedades


        #endregion


        /// <summary>
        /// Expects a buffer yielding at least 64 bits. Positions 19, 30, 31 and 56–63 are never
        /// read, but they still count toward that minimum.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index used below is a position in this converted array, so the field layout
            // depends on the bit order ToReverseBitArray produces.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check comes before any assignment, so a short buffer throws and leaves every
            // EngineFlags field as it was.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Single-bit enum fields: a cleared bit gives enum value 0 and a set bit gives 1.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] ? 1 : 0);
            byte[] wheelSensorValue = new byte[1]; 
            // Multi-bit fields are rebuilt by listing the source bits from the last position to
            // the first. The BitArray(bool[]) element 0 becomes the least significant bit when
            // copied into a byte, so bits[5] is the low bit and bits[4] the high bit. Example:
            // bits[4]=true, bits[5]=false gives 0b10 = 2.
            BitArray wheelSensorBits = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            // The one-byte target starts at zero, so only the two low bits can be set and the
            // value stays within 0–3.
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // The rebuilt integer is converted by TryParseEnum, with the current WheelSensor value
            // passed as its second argument.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] ? 1 : 0);
            byte[] camSensorValue = new byte[1]; 
            // Three-bit field, range 0–7, with bits[7] as the high bit and bits[9] as the low bit.
            // Example: bits[7]=false, bits[8]=true, bits[9]=true gives 0b011 = 3.
            BitArray camSensorBits = new BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] ? 1 : 0);
            // Some flags are stored as plain booleans straight from the bit, with no enum
            // conversion.
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bits[14];
            byte[] ignOutputEdgeValue = new byte[1]; 
            // Same three-bit pattern over positions 15–17, with bits[15] as the most significant.
            BitArray ignOutputEdgeBits = new BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);
            // Position 19 sits between this flag and BankA_Enabled and is not read.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            byte[] bankAModeValue = new byte[1]; 
            // Bank mode fields use three bits each: 21–23 for bank A, and 25–27 for bank B further
            // down.
            BitArray bankAModeBits = new BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            byte[] bankBModeValue = new byte[1]; 
            BitArray bankBModeBits = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            byte[] angleModeValue = new byte[1]; 
            // Two-bit field from positions 28 (high) and 29 (low). Positions 30 and 31 are
            // skipped, and reading resumes at 32.
            BitArray angleModeBits = new BitArray(new bool[] { bits.Get(29), bits.Get(28) });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);
            // Reading resumes at position 32, the first bit of the second 32-bit half of the
            // array.
            Ajuste.Config.EngineFlags.StartUpA = bits[32];
            Ajuste.Config.EngineFlags.StartUpB = bits[33];
            Ajuste.Config.EngineFlags.FirstPulseA = bits[34];
            Ajuste.Config.EngineFlags.FirstPulseB = bits[35];
            byte[] wheelCamSensorCondModeValue = new byte[1]; 
            BitArray wheelCamSensorCondModeBits = new BitArray(new bool[] { bits.Get(37), bits.Get(36) });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits[38];
            byte[] wheelTypeValue = new byte[1]; 
            // Wheel type uses three bits, 39–41, read high to low as 39, 40, 41.
            BitArray wheelTypeBits = new BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits[42];
            byte[] hardCutModeValue = new byte[1]; 
            BitArray hardCutModeBits = new BitArray(new bool[] { bits.Get(44), bits.Get(43) });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits[45];
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits[46];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits[47];
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits[48];
            byte[] msdCutTypeValue = new byte[1]; 
            // Two-bit field with bits[49] high and bits[50] low, so values run 0–3.
            BitArray msdCutTypeBits = new BitArray(new bool[] { bits.Get(50), bits.Get(49) });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits[51];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits[52];
            Ajuste.Config.EngineFlags.OutputPins_EN = bits[53];
            byte[] dwellModeValue = new byte[1];
            // Dwell mode, bits 54 (high) and 55 (low), is the last field read. Positions 56–63
            // remain unused.
            BitArray dwellModeBits = new BitArray(new bool[] { bits.Get(55), bits.Get(54) });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
        }



        /// <summary>
        /// Replaces InjAngleTable with exactly INJANGLETABLECAPACITY entries. Each entry is three
        /// consecutive 16-bit reads in the order output, bank, angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // One index is shared by reference across every read in the loop, so each ToUShort
            // call continues from the position where the previous call left it.
            int index = 0;
            // Clearing first means the table afterwards holds only the entries read here, keyed 0
            // to capacity − 1.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var item = new InjectionAngleItem();
                // The raw 16-bit numbers are cast directly to the enum types, with no range check
                // at this point.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);
                // The angle is stored in tenths: a raw value of 905 becomes 90.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0D;
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Same scheme as InjAngleTable_SetData, except each entry has two 16-bit values: output,
        /// then angle in tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0D;
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Each wheel gap entry is three 16-bit values. The first two are stored as read, and the
        /// third is scaled down by 1000.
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
                // Threshold is stored in thousandths: a raw value of 1250 becomes 1.25.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref index)) / 1000.0D;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }


        /// <summary>
        /// Requires 16 bits but reads only positions 0–12. Every field is a single bit mapped to
        /// enum value 0 or 1.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);
            // The pin-mode fields use PinModeEnum; the other fields here use EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bits[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(bits[12] ? 1 : 0);
        }

        /// <summary>
        /// Reads all 16 required bits. Positions 0–12 are single-bit booleans or 0/1 enums, 13–14
        /// form a two-bit field, and 15 is a boolean.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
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
            // bits[13] is the high bit and bits[14] the low bit. Example: bits[13]=true,
            // bits[14]=false gives 2.
            BitArray twoStepInputModeBits = new BitArray(new bool[] { bits.Get(14), bits.Get(13) });
            twoStepInputModeBits.CopyTo(bytes, 0);
            // The current TwoStepInputMode is passed to TryParseEnum alongside the rebuilt value.
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Requires 32 bits but reads only positions 0–19. Most fields here are packed two- or
        /// three-bit values, with four calibration and wire-inversion booleans at 13–16.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] bytes = new byte[1]; 
            // TPS type comes from positions 0 (high) and 1 (low). Example: bits[0]=true,
            // bits[1]=true gives 3.
            BitArray tpsTypeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            tpsTypeBits.CopyTo(bytes, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)bytes[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] throttleSpeedValue = new byte[1]; 
            // Three-bit field over positions 2–4, with bits[2] most significant, giving values
            // 0–7.
            BitArray throttleSpeedBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            byte[] pedalModeValue = new byte[1]; 
            BitArray pedalModeBits = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];
            byte[] pedalTypeValue = new byte[1]; 
            BitArray pedalTypeBits = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] throttle1TypeValue = new byte[1]; 
            BitArray throttle1TypeBits = new BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            byte[] throttle2TypeValue = new byte[1]; 
            // The second throttle type mirrors the first at positions 17–19, with bits[17] as the
            // high bit.
            BitArray throttle2TypeBits = new BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Requires 16 bits and reads positions 0–11. It interleaves boolean flags with two
        /// three-bit fields, actuator type and step motor type.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];
            byte[] bytes = new byte[1]; 
            // Actuator type uses positions 1–3, with bits[1] high. Example: bits[1]=true,
            // bits[2]=false, bits[3]=true gives 0b101 = 5.
            BitArray actuatorTypeBits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            actuatorTypeBits.CopyTo(bytes, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)bytes[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];
            byte[] stepMotorTypeValue = new byte[1]; 
            // Step motor type uses positions 5–7 and follows the same high-to-low order, with
            // bits[5] most significant.
            BitArray stepMotorTypeBits = new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);
            // The remaining idle flags, positions 8–11, are read directly as booleans. Positions
            // 12–15 are not read.
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
        }
    }
}
