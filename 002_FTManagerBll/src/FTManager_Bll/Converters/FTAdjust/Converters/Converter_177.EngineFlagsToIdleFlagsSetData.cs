/*
 * Unpacks raw ECU data buffers into the engine, injection, ignition, wheel-gap, edition-mode,
 * launch, throttle and idle settings of the Adjust object held in Ajuste. Flag blocks become a
 * BitArray that is read by index. Single bits become booleans or two-valued enums. Runs of two or
 * three bits are packed into a small integer and passed to TryParseEnum. Angle and wheel-gap
 * tables are rebuilt from scratch out of consecutive unsigned 16-bit values read through one
 * shared position cursor. Each method writes only its own part of Ajuste.Config, so they do not
 * depend on one another's order once Ajuste is set.
 */
using System;
using System.Collections;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {
        /// <summary>
        /// Target of every SetData method here; each one dereferences Ajuste.Config, so the Adjust
        /// passed to the constructor must be in place before any of them runs.
        /// </summary>
        public Adjust Ajuste { get; set; }


        /// <summary>
        /// Decodes a 64-bit engine flag block by reading bits 0 to 63 by index; how buffer bytes
        /// map to those indexes is decided by BitMisc.ToReverseBitArray.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check comes before any assignment, so a short buffer throws with no
            // EngineFlags field changed.
            if (bits.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Single-bit enum fields: a set bit casts to enum value 1 and a clear bit to 0.
            Ajuste.Config.EngineFlags.EngineType = (Configuration.Engine.EngineFlagsType.EngineTypeEnum)((bits[0]) ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (Configuration.Engine.EngineFlagsType.MainMapEnum)((bits[1]) ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (Configuration.Engine.EngineFlagsType.TpsIdleMapEnum)((bits[2]) ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (Configuration.Engine.EngineFlagsType.FastMapEnum)((bits[3]) ? 1 : 0);
            byte[] wheelSensorValue = new byte[1];
            // BitArray.CopyTo on a byte array puts the first element in the lowest bit, so the
            // lower bit index here becomes the high bit: bits[4]=true and bits[5]=false give 0b10
            // = 2.
            new BitArray(new bool[] { bits.Get(5), bits.Get(4) }).CopyTo(wheelSensorValue, 0);
            // The packed integer goes to TryParseEnum together with the property's current value,
            // and the result replaces WheelSensor.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum)((bits[6]) ? 1 : 0);
            byte[] camSensorValue = new byte[1];
            // Three-bit field with the same ordering: bits 7, 8 and 9 carry weights 4, 2 and 1, so
            // bits[7]=true, bits[8]=false and bits[9]=true yield 5.
            new BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) }).CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum)((bits[10]) ? 1 : 0);
            // Plain boolean settings such as this one take the bit exactly as read.
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (Configuration.Engine.EngineFlagsType.WastedSparkEnum)((bits[12]) ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (Configuration.Engine.EngineFlagsType.CoilEnum)((bits[13]) ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bits[14];
            byte[] ignOutputEdgeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) }).CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            // Bank A's enable is bit 20 and its mode bits 21 to 23; bank B follows the same
            // pattern in bits 24 to 27.
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            byte[] bankAModeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) }).CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            byte[] bankBModeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) }).CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            byte[] angleModeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(29), bits.Get(28) }).CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);
            // Everything from bit 32 onward relies on the 64-bit minimum checked above.
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);
            byte[] wheelCamSensorCondModeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(37), bits.Get(36) }).CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);
            byte[] wheelTypeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) }).CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);
            byte[] hardCutModeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(44), bits.Get(43) }).CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);
            byte[] msdCutTypeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(50), bits.Get(49) }).CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);
            byte[] dwellModeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(55), bits.Get(54) }).CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);
            byte[] hardCutValueModeValue = new byte[1];
            // Two-bit field with bit 60 as the high bit: only bits[60] set gives 2.
            new BitArray(new bool[] { bits.Get(61), bits.Get(60) }).CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardCutValueModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
            // Unlike the other single-bit enums, this one maps a set bit to 2 and a clear bit to
            // 1, so the value 0 never comes from the buffer.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum)((bits.Get(63)) ? 2 : 1);
        }

        /// <summary>
        /// Decodes the 16-bit second engine flag block into EngineFlags2, reading bits 0 to 6.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // As in the other flag decoders, the check precedes every write, so a short buffer
            // leaves EngineFlags2 untouched.
            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.EngineFlags2.BankAFastInj_EN = bits.Get(0);
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = bits.Get(1);
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = bits.Get(2);
            byte[] hardCutCustomIgnModeValue = new byte[1];
            // Two-bit field: bits[3] is the high bit and bits[4] the low bit, so with both set the
            // value is 3.
            new BitArray(new bool[] { bits.Get(4), bits.Get(3) }).CopyTo(hardCutCustomIgnModeValue, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)hardCutCustomIgnModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);
            byte[] hardCutRPMOptionValue = new byte[1];
            new BitArray(new bool[] { bits.Get(6), bits.Get(5) }).CopyTo(hardCutRPMOptionValue, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)hardCutRPMOptionValue[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }

        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY back-to-back records of
        /// three unsigned 16-bit values: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int pos = 0;

            // Clearing first leaves the table holding only the freshly read entries, keyed from 0
            // up to the capacity minus one; if a read throws part way, the entries added so far
            // stay in place.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int i = 0; i < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                Configuration.Injection.InjectionAngleItem item = new Configuration.Injection.InjectionAngleItem();

                // pos is passed by reference to every read and is not reset between items, so each
                // read continues where the previous one stopped.
                item.Saida = (Configuration.Injection.InjectionAngleItem.InjSaida)buffer.ToUShort(ref pos);
                item.Bancada = (Configuration.Injection.InjectionAngleItem.InjBancada)buffer.ToUShort(ref pos);
                // The angle is stored in tenths: a raw 1234 becomes 123.4.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10;

                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Same approach as the injection table, but each of the IGNANGLETABLECAPACITY records has
        /// two values, output and angle.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int pos = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                Configuration.Ignition.IgnitionAngleItem item = new Configuration.Ignition.IgnitionAngleItem();

                item.Saida = (Configuration.Ignition.IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref pos);
                // Tenths again: a raw 905 gives 90.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel-gap table from WHEELGAPSETUPTABLECAPACITY records of three values
        /// each: gap teeth, teeth to the next gap, and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int pos = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                Configuration.WheelGapSetupItem item = new Configuration.WheelGapSetupItem();

                item.GapTeeth = buffer.ToUShort(ref pos);
                item.TeethNextGap = buffer.ToUShort(ref pos);
                // The threshold is stored in thousandths: a raw 1500 becomes 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref pos)) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Maps each of the first 16 bits to one edition-mode setting; bits 7 and 8 use PinModeEnum
        /// and every other bit uses EditionModeEnum, with 1 for a set bit and 0 for a clear one.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.EditionModeFlags.InjTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[0]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[1]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[2]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[3]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[4]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[5]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[6]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjPinMode = (Configuration.FlagsType.EditionModeFlagsType.PinModeEnum)((bits[7]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (Configuration.FlagsType.EditionModeFlagsType.PinModeEnum)((bits[8]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[9]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[10]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[11]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[12]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[13]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[14]) ? 1 : 0);
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)((bits[15]) ? 1 : 0);
		}

        /// <summary>
        /// Decodes launch-control options: bits 0 to 5, 11 and 15 are plain booleans, bits 6 to 10
        /// and 12 select two-valued enums, and bits 13 and 14 form the two-bit TwoStepInputMode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)((bits[6]) ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum)((bits[7]) ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)((bits[8]) ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)((bits[9]) ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum)((bits[10]) ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)((bits[12]) ? 1 : 0);
            byte[] twoStepInputModeValue = new byte[1];
            // bits[13] is the high bit: bit 13 set and bit 14 clear give 2.
            new BitArray(new bool[] { bits.Get(14), bits.Get(13) }).CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputModeValue[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Decodes a 32-bit throttle block made mostly of packed multi-bit type and mode fields,
        /// each read with the lower bit index as the most significant bit.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This block needs at least 32 bits, against 16 for the smaller blocks; the check
            // still comes before any write.
            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            byte[] tpsTypeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(1), bits.Get(0) }).CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsTypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] throttleSpeedValue = new byte[1];
            // Bits 2 to 4 carry weights 4, 2 and 1: bits[2]=true, bits[3]=true and bits[4]=false
            // give 4 + 2 = 6.
            new BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) }).CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];
            byte[] pedalTypeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(9), bits.Get(8) }).CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] throttle1TypeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) }).CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            byte[] throttle2TypeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) }).CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            byte[] pedalModeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(22), bits.Get(21), bits.Get(20) }).CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
            byte[] throttleInputModeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(24), bits.Get(23) }).CopyTo(throttleInputModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = ((int)throttleInputModeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);
        }

        /// <summary>
        /// Decodes the 16-bit idle block: bit 0 turns idle control on, bits 1 to 3 and 5 to 7 hold
        /// the actuator and step-motor types, and bits 4 and 8 to 14 are single switches.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];
            byte[] actuatorTypeValue = new byte[1];
            // Bits 1 to 3 carry weights 4, 2 and 1, so only bits[1] set produces the value 4 for
            // TryParseEnum.
            new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorTypeValue[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];
            byte[] stepMotorTypeValue = new byte[1];
            new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) }).CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);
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
