/*
 * Decodes raw configuration buffers into the sections of Ajuste.Config, one method per section.
 * The flag methods turn the buffer into a BitArray with BitMisc.ToReverseBitArray and map single
 * bits to booleans or two-valued enums. Runs of two or three bits are packed into a small integer
 * and converted with TryParseEnum. The table methods read consecutive ushort records into a fixed
 * number of items. Every method overwrites only its own section of the shared Ajuste.Config, so
 * they can be called independently and in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        #region [Declarations]
        #endregion

        #region [Funcs]
        /// <summary>
        /// Needs at least 64 bits. Bit positions refer to the array returned by
        /// BitMisc.ToReverseBitArray, not to raw byte order. Each multi-bit field is built from a
        /// descending run of indexes, so within a field the higher index becomes the least
        /// significant bit.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any assignment, so a short buffer throws with
            // EngineFlags untouched. Extra bits beyond the checked count are ignored.
            if (b.Count < 64) throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EngineFlags.EngineType = b[0] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = b[1] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            Ajuste.Config.EngineFlags.TpsIdleMap = b[2] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = b[3] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;
            // A BitArray built from a bool array puts element 0 in bit 0, and CopyTo into a byte
            // array fills the least significant bit first. Here the value is b[5] + 2·b[4]; with
            // b[4] set and b[5] clear the result is 2.
            byte[] wheelSensorValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(5), b.Get(4) }).CopyTo(wheelSensorValue, 0);
            // The property's current value is passed with the integer; the result is assigned back
            // to the same property, so it carries that enum type.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = b[6] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;
            // Three-bit field: value = b[9] + 2·b[8] + 4·b[7]. For example, b[7] and b[9] set with
            // b[8] clear gives 1 + 4 = 5.
            byte[] camSensorValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(9), b.Get(8), b.Get(7) }).CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = b[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            Ajuste.Config.EngineFlags.Ignition_Enabled = b[11];
            Ajuste.Config.EngineFlags.WastedSpark = b[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = b[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            Ajuste.Config.EngineFlags.Distributor = b[14];
            // Same three-bit packing as the cam sensor field, over bits 15 to 17 with b[17] as the
            // least significant bit.
            byte[] ignOutputEdgeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(17), b.Get(16), b.Get(15) }).CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = b[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = b[20];
            // BankA_Mode and BankB_Mode use the same three-bit layout, four positions apart (21 to
            // 23 and 25 to 27). Each is preceded by its own enable bit at 20 and 24.
            byte[] bankAModeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(23), b.Get(22), b.Get(21) }).CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = b[24];
            byte[] bankBModeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(27), b.Get(26), b.Get(25) }).CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            byte[] angleModeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(29), b.Get(28) }).CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);
            // From here on the code uses Get instead of the indexer; both read the same bit, so
            // the indexing is unchanged.
            Ajuste.Config.EngineFlags.StartUpA = b.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = b.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = b.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = b.Get(35);
            byte[] wheelCamSensorCondModeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(37), b.Get(36) }).CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = b.Get(38);
            byte[] wheelTypeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(41), b.Get(40), b.Get(39) }).CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = b.Get(42);
            byte[] hardCutModeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(44), b.Get(43) }).CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = b.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = b.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = b.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = b.Get(48);
            byte[] msdCutTypeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(50), b.Get(49) }).CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = b.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = b.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = b.Get(53);
            byte[] dwellModeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(55), b.Get(54) }).CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = b.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = b.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = b.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = b.Get(59);
            byte[] hardCutValueModeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(61), b.Get(60) }).CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardCutValueModeValue[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = b.Get(62);
            // The last bit, 63, is the highest index that the 64-bit check guarantees exists.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = b.Get(63) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// The table is cleared and rebuilt with exactly INJANGLETABLECAPACITY entries keyed 0
        /// upward. Each entry takes three consecutive ushorts: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // i is passed by ref to every ToUShort call, so each read continues from where the
            // previous one stopped and records are consumed back to back.
            int i = 0;
            // Clearing first means the Add calls below insert keys 0 onwards into an empty table.
            // If a read fails partway, the table holds only the entries added before the failure.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int t = 0; t < InjectionAngleTable.INJANGLETABLECAPACITY; t++)
            {
                InjectionAngleItem it = new InjectionAngleItem();
                // Casting a number to an enum performs no range check, so a value with no named
                // member is stored as an unnamed enum value rather than rejected.
                it.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref i);
                it.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref i);
                // The angle is sent in tenths: a raw 1234 becomes 123.4 and a raw 0 becomes 0.0.
                // Being a ushort, it can never be negative.
                it.Angulo = System.Convert.ToDouble(buffer.ToUShort(ref i)) / 10d;
                Ajuste.Config.InjAngleTable.Table.Add(t, it);
            }
        }

        /// <summary>
        /// Same rebuild pattern as the injection table, but each entry has only two ushorts, output
        /// and angle. That gives IGNANGLETABLECAPACITY entries keyed from 0.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int t = 0; t < IgnitionAngleTable.IGNANGLETABLECAPACITY; t++)
            {
                IgnitionAngleItem it = new IgnitionAngleItem();
                it.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref i);
                // Also scaled by ten, so a raw 155 yields an angle of 15.5.
                it.Angulo = System.Convert.ToDouble(buffer.ToUShort(ref i)) / 10d;
                Ajuste.Config.IgnAngleTable.Table.Add(t, it);
            }
        }

        /// <summary>
        /// Each entry has three ushorts: gap teeth, teeth to the next gap and a threshold. These
        /// are read for WHEELGAPSETUPTABLECAPACITY entries into a cleared table.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int t = 0; t < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; t++)
            {
                WheelGapSetupItem it = new WheelGapSetupItem();
                it.GapTeeth = buffer.ToUShort(ref i);
                it.TeethNextGap = buffer.ToUShort(ref i);
                // The threshold is sent in thousandths, so a raw 1500 becomes 1.5 and the largest
                // ushort, 65535, becomes 65.535.
                it.Threshold = System.Convert.ToDouble(buffer.ToUShort(ref i)) / 1000d;
                Ajuste.Config.WheelGapTable.Table.Add(t, it);
            }
        }

        /// <summary>
        /// Needs at least 16 bits, one per setting in positions 0 to 15. Each bit selects between
        /// two members of a mode enum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 16) throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            // A set bit selects Avancado and a clear bit selects Simples, through named members.
            Ajuste.Config.EditionModeFlags.InjTableMode = b[0] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = b[1] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjFastInject = b[2] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            // This form casts 1 or 0 straight to the enum, so it yields whichever member has that
            // numeric value instead of naming Avancado or Simples. The same cast form is used at
            // bits 10, 12 and 14.
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(b[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = b[4] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WheelTypeMode = b[5] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = b[6] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            // Bits 7 and 8 use a different enum: set means Manual, clear means Auto.
            Ajuste.Config.EditionModeFlags.InjPinMode = b[7] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = b[8] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IdleEditionMode = b[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(b[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = b[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(b[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = b[13] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)(b[14] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = b[15] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
        }

        /// <summary>
        /// Needs at least 16 bits. Bits 0 to 12 and 15 are single settings, some booleans and some
        /// two-member enums. Bits 13 and 14 form a two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 16) throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = b[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = b[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = b[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = b[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = b[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = b[5];
            // The two-step, three-step and burnout retard modes (bits 6, 9 and 12) share one enum,
            // with a set bit meaning Avancado.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = b[6] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = b[7] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = b[8] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = b[9] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = b[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = b[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = b[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            // The two-step input mode is b[14] + 2·b[13]; for example, only b[13] set gives 2. It
            // is converted the same way as the engine fields.
            byte[] twoStepInputModeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(14), b.Get(13) }).CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputModeValue[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = b[15];
        }

        /// <summary>
        /// Needs at least 32 bits. The layout alternates two- and three-bit enum fields with single
        /// calibration and wiring bits, and the highest bit read is 22.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 32) throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            // Two-bit field with b[1] as the least significant bit: b[0] set and b[1] clear gives
            // 2.
            byte[] tpsTypeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(1), b.Get(0) }).CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsTypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);
            // Three-bit field: throttle speed = b[4] + 2·b[3] + 4·b[2], so values run from 0 to 7
            // before TryParseEnum.
            byte[] throttleSpeedValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(4), b.Get(3), b.Get(2) }).CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = b[7];
            byte[] pedalTypeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(9), b.Get(8) }).CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            // Throttle 1 and throttle 2 types use the same three-bit packing, over bits 10 to 12
            // and 17 to 19.
            byte[] throttle1TypeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(12), b.Get(11), b.Get(10) }).CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = b[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = b[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = b[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = b[16];
            byte[] throttle2TypeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(19), b.Get(18), b.Get(17) }).CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            // The pedal mode at bits 20 to 22 is the last field read from this word.
            byte[] pedalModeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(22), b.Get(21), b.Get(20) }).CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
        }

        /// <summary>
        /// Needs at least 16 bits. Bit 0 is the idle enable, bits 1 to 3 and 5 to 7 are three-bit
        /// enum fields, and bits 8 to 14 are single boolean settings.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 16) throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.IdleFlags.IdleEnabled = b[0];
            // Actuator type = b[3] + 2·b[2] + 4·b[1]; for example, b[1] and b[2] set gives 6.
            byte[] actuatorTypeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(3), b.Get(2), b.Get(1) }).CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorTypeValue[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = b[4];
            // The step motor type uses the same packing over bits 5 to 7, with b[7] as the least
            // significant bit.
            byte[] stepMotorTypeValue = new byte[1]; new System.Collections.BitArray(new[] { b.Get(7), b.Get(6), b.Get(5) }).CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);
            // The remaining settings map one bit each to a boolean, with a set bit meaning true.
            Ajuste.Config.IdleFlags.OpenTps_EN = b[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = b[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = b[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = b[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = b[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = b[13];
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = b[14];
        }
        #endregion
    }
}
