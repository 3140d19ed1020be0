/*
 * Decodes raw configuration buffers into the sections of Ajuste.Config for the 1.6.0 format: the
 * engine, edition-mode, launch control, throttle and idle flag words, plus the injection angle,
 * ignition angle and wheel gap tables. Each flag method turns its buffer into a BitArray through
 * BitMisc.ToReverseBitArray and checks that enough bits exist. It then maps single bits to
 * booleans or two-way enums, and runs of two or three bits to small integers that are handed to
 * Extensions.TryParseEnum. Each table method walks its buffer with a running offset, reading
 * unsigned 16-bit values in a fixed per-entry order and scaling some of them to decimals. All of
 * them overwrite state in the shared Ajuste object, and none of them calls another.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
  /// <summary>
  /// Classe conversora implementando a interface IConverter para a versão 1.6.0.
  /// </summary>
  public partial class Converter_160 : IConverter {

    // 6.2 - Configurações do Engine
    #region 6.2 - Engine.Config

    private void EngineFlags_SetData(ByteArray buffer) {
      // Flags
      BitArray itensConf = BitMisc.ToReverseBitArray(buffer.ToArray());

      // The length check comes before any assignment, so a short buffer raises the exception and
      // leaves EngineFlags untouched. The limit of 64 covers the highest index read below, which
      // is 63.
      if (itensConf.Count < 64)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      // A set bit selects the first enum value named in each conditional and a clear bit selects
      // the second; for example, a set bit 0 gives Rotativo and a clear one gives Pistao.
      Ajuste.Config.EngineFlags.EngineType = itensConf[0] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
      Ajuste.Config.EngineFlags.MainMap = itensConf[1] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
      // Unlike its neighbours, a set bit here means Disabled and a clear bit means Enabled.
      Ajuste.Config.EngineFlags.TpsIdleMap = itensConf[2] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
      Ajuste.Config.EngineFlags.FastMap = itensConf[3] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;
      byte[] bytesWheelSensor = new byte[1];
      // Packs a two-bit field into one byte. A BitArray built from bools puts its first element in
      // the byte's lowest bit, so bit 5 gets weight 1 and bit 4 gets weight 2, making the lower
      // stream index the more significant one. With bit 4 set and bit 5 clear the byte is 2; with
      // both set it is 3.
      new BitArray(new[] { itensConf.Get(5), itensConf.Get(4) }).CopyTo(bytesWheelSensor, 0);
      // The decoded number is passed to Extensions.TryParseEnum together with the property's
      // current value, and the result replaces the property.
      Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum((int)bytesWheelSensor[0], Ajuste.Config.EngineFlags.WheelSensor);
      Ajuste.Config.EngineFlags.WheelSensorEdge = itensConf[6] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;
      byte[] bytesCamSensor = new byte[1];
      // The same packing applied to three bits: bit 9 weighs 1, bit 8 weighs 2 and bit 7 weighs 4,
      // so bits 7 and 9 set with bit 8 clear yield 5. The other two- and three-bit fields below
      // follow this pattern with their own indices.
      new BitArray(new[] { itensConf.Get(9), itensConf.Get(8), itensConf.Get(7) }).CopyTo(bytesCamSensor, 0);
      Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum((int)bytesCamSensor[0], Ajuste.Config.EngineFlags.CamSensor);
      Ajuste.Config.EngineFlags.CamSensorEdge = itensConf[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
      Ajuste.Config.EngineFlags.Ignition_Enabled = itensConf[11];
      Ajuste.Config.EngineFlags.WastedSpark = itensConf[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
      Ajuste.Config.EngineFlags.Coil = itensConf[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
      Ajuste.Config.EngineFlags.Distributor = itensConf[14];
      byte[] bytesIgnOutputEdge = new byte[1];
      new BitArray(new[] { itensConf.Get(17), itensConf.Get(16), itensConf.Get(15) }).CopyTo(bytesIgnOutputEdge, 0);
      Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum((int)bytesIgnOutputEdge[0], Ajuste.Config.EngineFlags.IgnOutputEdge);
      Ajuste.Config.EngineFlags.RpmLoad_Enabled = itensConf[18];
      Ajuste.Config.EngineFlags.BankA_Enabled = itensConf[20];
      byte[] bytesBankAMode = new byte[1];
      new BitArray(new[] { itensConf.Get(23), itensConf.Get(22), itensConf.Get(21) }).CopyTo(bytesBankAMode, 0);
      Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum((int)bytesBankAMode[0], Ajuste.Config.EngineFlags.BankA_Mode);
      Ajuste.Config.EngineFlags.BankB_Enabled = itensConf[24];
      byte[] bytesBankBMode = new byte[1];
      new BitArray(new[] { itensConf.Get(27), itensConf.Get(26), itensConf.Get(25) }).CopyTo(bytesBankBMode, 0);
      Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum((int)bytesBankBMode[0], Ajuste.Config.EngineFlags.BankB_Mode);
      byte[] bytesAngleMode = new byte[1];
      new BitArray(new[] { itensConf.Get(29), itensConf.Get(28) }).CopyTo(bytesAngleMode, 0);
      Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum((int)bytesAngleMode[0], Ajuste.Config.EngineFlags.AngleMode);
      // From here on bits are read with Get, which returns the same value as the indexer used
      // above.
      Ajuste.Config.EngineFlags.StartUpA = itensConf.Get(32);
      Ajuste.Config.EngineFlags.StartUpB = itensConf.Get(33);
      Ajuste.Config.EngineFlags.FirstPulseA = itensConf.Get(34);
      Ajuste.Config.EngineFlags.FirstPulseB = itensConf.Get(35);
      byte[] bytesWheelCamSensorCondMode = new byte[1];
      new BitArray(new[] { itensConf.Get(37), itensConf.Get(36) }).CopyTo(bytesWheelCamSensorCondMode, 0);
      Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum((int)bytesWheelCamSensorCondMode[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
      Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = itensConf.Get(38);
      byte[] bytesWheelType = new byte[1];
      new BitArray(new[] { itensConf.Get(41), itensConf.Get(40), itensConf.Get(39) }).CopyTo(bytesWheelType, 0);
      Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum((int)bytesWheelType[0], Ajuste.Config.EngineFlags.WheelType);
      Ajuste.Config.EngineFlags.HardCut_Enabled = itensConf.Get(42);
      byte[] bytesHardCutMode = new byte[1];
      new BitArray(new[] { itensConf.Get(44), itensConf.Get(43) }).CopyTo(bytesHardCutMode, 0);
      Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum((int)bytesHardCutMode[0], Ajuste.Config.EngineFlags.HardCutMode);
      Ajuste.Config.EngineFlags.CutOff_Enabled = itensConf.Get(45);
      Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = itensConf.Get(46);
      Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = itensConf.Get(47);
      Ajuste.Config.EngineFlags.MSDCut_Enabled = itensConf.Get(48);
      byte[] bytesMSDCutType = new byte[1];
      new BitArray(new[] { itensConf.Get(50), itensConf.Get(49) }).CopyTo(bytesMSDCutType, 0);
      Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum((int)bytesMSDCutType[0], Ajuste.Config.EngineFlags.MSDCutType);
      Ajuste.Config.EngineFlags.BankACylinderTrim_EN = itensConf.Get(51);
      Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = itensConf.Get(52);
      Ajuste.Config.EngineFlags.OutputPins_EN = itensConf.Get(53);
      byte[] bytesDwellMode = new byte[1];
      new BitArray(new[] { itensConf.Get(55), itensConf.Get(54) }).CopyTo(bytesDwellMode, 0);
      Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum((int)bytesDwellMode[0], Ajuste.Config.EngineFlags.DwellMode);
      Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = itensConf.Get(56);
      Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = itensConf.Get(57);
      Ajuste.Config.EngineFlags.VeldeNixBus = itensConf.Get(58);
      Ajuste.Config.EngineFlags.VeldeNix_EN = itensConf.Get(59);
      byte[] bytesHardCutValueMode = new byte[1];
      new BitArray(new[] { itensConf.Get(61), itensConf.Get(60) }).CopyTo(bytesHardCutValueMode, 0);
      Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum((int)bytesHardCutValueMode[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);
      Ajuste.Config.EngineFlags.CamSensor_SyncOnly = itensConf.Get(62);
      // Bit 63 is the last one read, and it is the one the 64-bit length check guarantees.
      Ajuste.Config.EngineFlags.CamSensor_DecoderMode = itensConf.Get(63) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;

    }

    /// <summary>
    /// Rebuilds the injection angle table from a buffer holding INJANGLETABLECAPACITY entries of
    /// three unsigned 16-bit values each: output, bank, and angle in tenths.
    /// </summary>
    private void InjAngleTable_SetData(ByteArray buffer) {
      // Running read offset. Each ToUShort call takes it by ref and moves it on, so entries are
      // read back to back with no per-entry index arithmetic.
      int iPos = 0;

      // Clearing first makes the table hold exactly the entries from this buffer, keyed 0 through
      // capacity minus one, with nothing left over from earlier contents.
      Ajuste.Config.InjAngleTable.Table.Clear();

      for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++) {
        // Object initializer assignments run in written order, which fixes the field order in the
        // buffer: output, then bank, then angle. The raw output and bank numbers are cast straight
        // to their enums, while the angle is divided by 10, so a raw 125 becomes 12.5.
        var item = new InjectionAngleItem
        {
          Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref iPos),
          Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref iPos),
          Angulo = Convert.ToDouble(buffer.ToUShort(ref iPos)) / 10.0
        };
        // The loop counter is the key, so entry i of the buffer lands at key i.
        Ajuste.Config.InjAngleTable.Table.Add(i, item);
      }
    }

    /// <summary>
    /// Same scheme as the injection angle table, but with two values per entry: output, then angle
    /// in tenths, so a raw 300 becomes 30.0.
    /// </summary>
    private void IgnAngleTable_SetData(ByteArray buffer) {
      int iPos = 0;

      Ajuste.Config.IgnAngleTable.Table.Clear();

      for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++) {
        var item = new IgnitionAngleItem
        {
          Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref iPos),
          Angulo = Convert.ToDouble(buffer.ToUShort(ref iPos)) / 10.0
        };
        Ajuste.Config.IgnAngleTable.Table.Add(i, item);
      }
    }

    /// <summary>
    /// Rebuilds the wheel gap table from WHEELGAPSETUPTABLECAPACITY entries of three unsigned
    /// 16-bit values, read in the order gap teeth, teeth to next gap, threshold.
    /// </summary>
    private void WheelGapTable_SetData(ByteArray buffer) {
      int iPos = 0;

      Ajuste.Config.WheelGapTable.Table.Clear();

      for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++) {
        // The two tooth counts are stored as read; the threshold is in thousandths, so a raw 1500
        // becomes 1.5.
        var item = new WheelGapSetupItem
        {
          GapTeeth = buffer.ToUShort(ref iPos),
          TeethNextGap = buffer.ToUShort(ref iPos),
          Threshold = Convert.ToDouble(buffer.ToUShort(ref iPos)) / 1000.0
        };
        Ajuste.Config.WheelGapTable.Table.Add(i, item);
      }
    }

    #endregion

    // 8.1 - Configurações de Flags
    #region Config.EditionModeFlags

    private void EditionModeFlags_SetData(ByteArray buffer) {
      // Edition mode word: each of bits 0 to 13 picks either a simple or advanced editing mode, or
      // an automatic or manual pin mode, for one area.
      BitArray itensConf = BitMisc.ToReverseBitArray(buffer.ToArray());

      // Sixteen bits are required although only indices 0 to 13 are read; the check still runs
      // before any property changes.
      if (itensConf.Count < 16)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.Config.EditionModeFlags.InjTableMode = itensConf[0] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.IgnTableMode = itensConf[1] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.InjFastInject = itensConf[2] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.InjAngleTableMode = itensConf[3] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.IgnAngleTableMode = itensConf[4] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.WheelTypeMode = itensConf[5] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.DataloggerMode = itensConf[6] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      // Bits 7 and 8 use PinModeEnum instead: a set bit means Manual and a clear bit means Auto.
      Ajuste.Config.EditionModeFlags.InjPinMode = itensConf[7] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
      Ajuste.Config.EditionModeFlags.IgnPinMode = itensConf[8] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
      Ajuste.Config.EditionModeFlags.IdleEditionMode = itensConf[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = itensConf[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.RpmSettingsMode = itensConf[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.WestgateControlMode = itensConf[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
      Ajuste.Config.EditionModeFlags.TractionControlMode = itensConf[13] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
    }

    #endregion

    #region Config.LaunchControlFlags

    /// <summary>
    /// Launch control word: bits 0 to 12 are single flags or two-way enums, bits 13 and 14 form the
    /// two-step input mode, and bit 15 is the two-step lock time flag.
    /// </summary>
    private void LaunchControlFlags_SetData(ByteArray buffer) {
      BitArray itensConf = BitMisc.ToReverseBitArray(buffer.ToArray());

      // Bit 15 is the highest index read, so 16 bits are exactly enough.
      if (itensConf.Count < 16)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.Config.LaunchControlFlags.TwoStepEnabled = itensConf[0];
      Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = itensConf[1];
      Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = itensConf[2];
      Ajuste.Config.LaunchControlFlags.BurnoutEnabled = itensConf[3];
      Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = itensConf[4];
      Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = itensConf[5];
      Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = itensConf[6] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
      Ajuste.Config.LaunchControlFlags.TwoSensorRef = itensConf[7] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
      Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = itensConf[8] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
      Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = itensConf[9] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
      Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = itensConf[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
      Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = itensConf[11];
      Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = itensConf[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
      byte[] bytesTwoStepInputMode = new byte[1];
      // Bit 14 is the low bit and bit 13 the high bit, so bit 13 alone gives 2 and bit 14 alone
      // gives 1.
      new BitArray(new[] { itensConf.Get(14), itensConf.Get(13) }).CopyTo(bytesTwoStepInputMode, 0);
      Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum((int)bytesTwoStepInputMode[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
      Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = itensConf.Get(15);
    }

    #endregion

    #region Config.ThrottleEtcFlags

    /// <summary>
    /// Throttle word: the TPS, pedal and throttle body types, the throttle speed and the pedal mode
    /// are packed multi-bit fields, while the calibration and motor wire flags are single bits.
    /// </summary>
    private void ThrottleEtcFlags_SetData(ByteArray buffer) {
      BitArray itensConf = BitMisc.ToReverseBitArray(buffer.ToArray());

      // Thirty-two bits are demanded, though bit 19 is the highest one read.
      if (itensConf.Count < 32)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      byte[] bytesTpsType = new byte[1];
      // Bits 0 and 1 form the TPS type, with bit 1 as the low bit: bit 0 set on its own gives 2.
      new BitArray(new[] { itensConf.Get(1), itensConf.Get(0) }).CopyTo(bytesTpsType, 0);
      Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum((int)bytesTpsType[0], Ajuste.Config.ThrottleEtcFlags.TpsType);
      byte[] bytesThrottleSpeed = new byte[1];
      // Throttle speed spans bits 2 to 4, weighted 4, 2 and 1; bits 2 and 4 set give 5.
      new BitArray(new[] { itensConf.Get(4), itensConf.Get(3), itensConf.Get(2) }).CopyTo(bytesThrottleSpeed, 0);
      Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum((int)bytesThrottleSpeed[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
      byte[] bytesPedalMode = new byte[1];
      new BitArray(new[] { itensConf.Get(6), itensConf.Get(5) }).CopyTo(bytesPedalMode, 0);
      Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum((int)bytesPedalMode[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);
      Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = itensConf[7];
      byte[] bytesPedalType = new byte[1];
      new BitArray(new[] { itensConf.Get(9), itensConf.Get(8) }).CopyTo(bytesPedalType, 0);
      Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum((int)bytesPedalType[0], Ajuste.Config.ThrottleEtcFlags.PedalType);
      byte[] bytesThrottle1Type = new byte[1];
      new BitArray(new[] { itensConf.Get(12), itensConf.Get(11), itensConf.Get(10) }).CopyTo(bytesThrottle1Type, 0);
      Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum((int)bytesThrottle1Type[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
      Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = itensConf[13];
      Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = itensConf[14];
      Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = itensConf[15];
      Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = itensConf[16];
      byte[] bytesThrottle2Type = new byte[1];
      new BitArray(new[] { itensConf.Get(19), itensConf.Get(18), itensConf.Get(17) }).CopyTo(bytesThrottle2Type, 0);
      Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum((int)bytesThrottle2Type[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
    }

    #endregion

    #region Config.IdleFlags

    /// <summary>
    /// Idle word: bit 0 enables idle control, bits 1 to 3 and 5 to 7 hold the actuator and step
    /// motor types, and bits 4 and 8 to 13 are single flags.
    /// </summary>
    private void IdleFlags_SetData(ByteArray buffer) {
      BitArray itensConf = BitMisc.ToReverseBitArray(buffer.ToArray());

      // The check comes before the writes, so a buffer of fewer than 16 bits changes nothing in
      // IdleFlags.
      if (itensConf.Count < 16)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.Config.IdleFlags.IdleEnabled = itensConf[0];
      byte[] bytesActuatorType = new byte[1];
      // Actuator type takes bits 1 to 3 with bit 3 as the lowest: only bit 1 set gives 4, and only
      // bit 3 set gives 1.
      new BitArray(new[] { itensConf.Get(3), itensConf.Get(2), itensConf.Get(1) }).CopyTo(bytesActuatorType, 0);
      Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum((int)bytesActuatorType[0], Ajuste.Config.IdleFlags.ActuatorType);
      Ajuste.Config.IdleFlags.ActuatorAutomatic = itensConf[4];
      byte[] bytesStepMotorType = new byte[1];
      new BitArray(new[] { itensConf.Get(7), itensConf.Get(6), itensConf.Get(5) }).CopyTo(bytesStepMotorType, 0);
      Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum((int)bytesStepMotorType[0], Ajuste.Config.IdleFlags.StepMotorType);
      Ajuste.Config.IdleFlags.OpenTps_EN = itensConf[8];
      Ajuste.Config.IdleFlags.Eletro1Correction_EN = itensConf[9];
      Ajuste.Config.IdleFlags.Eletro2Correction_EN = itensConf[10];
      Ajuste.Config.IdleFlags.ACCorrection_EN = itensConf[11];
      Ajuste.Config.IdleFlags.IgnitionExitRamp = itensConf[12];
      Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = itensConf[13];
    }

    #endregion
  }
}
