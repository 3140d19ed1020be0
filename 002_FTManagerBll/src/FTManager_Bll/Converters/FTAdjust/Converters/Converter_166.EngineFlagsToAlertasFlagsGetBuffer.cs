/*
 * Turns sections of Ajuste.Config into ByteArray buffers: packed flag words, fixed-capacity angle
 * and wheel-gap tables, and an alert block. Each flag method fills a zeroed BitArray, one position
 * at a time, from a bool, an equality test, or the low bits of an enum's numeric value, and then
 * passes it to BitMisc.FromReverseBitArray. Each table method walks its table's keys and writes
 * scaled UInt16 values. It then pads up to the table's capacity by repeating the last entry. Each
 * method reads Ajuste.Config and returns a new ByteArray, and the order of its Add calls fixes the
 * layout of that buffer.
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

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_166 : IConverter
  {
    /// <summary>
    /// Packs the engine configuration into 64 flag positions. A position gets its value in one of
    /// three ways: an if/else on one enum member, a copied bool, or a slice of an enum's numeric
    /// value written most-significant bit first.
    /// </summary>
    private ByteArray EngineFlags_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      // All 64 positions start false, so a position that is never set is sent as 0.
      BitArray bits = new BitArray(64, false);
      // Only Pistao gives 0 here. Any other engine type, including values added to the enum later,
      // gives 1.
      if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
        bits.Set(0, false);
      else
        bits.Set(0, true);
      if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
        bits.Set(1, false);
      else
        bits.Set(1, true);
      if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
        bits.Set(2, false);
      else
        bits.Set(2, true);
      if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
        bits.Set(3, false);
      else
        bits.Set(3, true);
      // A BitArray built from an int puts the value's least significant bit at index 0.
      // Convert.ToInt16 on the boxed enum yields its numeric value and throws OverflowException
      // above 32767.
      BitArray wheelSensorBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.EngineFlags.WheelSensor)
      });
      // The two-bit field is written high bit first. WheelSensor 2 (binary 10) sets position 4
      // true and position 5 false, and 1 gives false and true. Bits above index 1 are dropped, so
      // 5 (101) encodes the same as 1.
      bits.Set(4, wheelSensorBits[1]);
      bits.Set(5, wheelSensorBits[0]);
      if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
        bits.Set(6, false);
      else
        bits.Set(6, true);
      BitArray camSensorBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.EngineFlags.CamSensor)
      });
      // Three-bit field, high bit first. CamSensor 6 (binary 110) gives positions 7 and 8 true and
      // position 9 false, and values of 8 or more lose their upper bits.
      bits.Set(7, camSensorBits[2]);
      bits.Set(8, camSensorBits[1]);
      bits.Set(9, camSensorBits[0]);
      if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
        bits.Set(10, false);
      else
        bits.Set(10, true);
      // Plain bools are copied as they are, with true giving 1.
      bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
      if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
        bits.Set(12, false);
      else
        bits.Set(12, true);
      if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
        bits.Set(13, false);
      else
        bits.Set(13, true);
      bits.Set(14, Ajuste.Config.EngineFlags.Distributor);
      BitArray ignOutputEdgeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.EngineFlags.IgnOutputEdge)
      });
      // IgnOutputEdge takes three positions, 15 to 17, high bit first, like the other three-bit
      // fields.
      bits.Set(15, ignOutputEdgeBits[2]);
      bits.Set(16, ignOutputEdgeBits[1]);
      bits.Set(17, ignOutputEdgeBits[0]);
      bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
      // Position 19 is set true whatever the configuration holds.
      bits.Set(19, true);
      bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
      BitArray bankAModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.EngineFlags.BankA_Mode)
      });
      // BankA_Mode and BankB_Mode use the same three-bit, high-first layout, in positions 21–23
      // and 25–27.
      bits.Set(21, bankAModeBits[2]);
      bits.Set(22, bankAModeBits[1]);
      bits.Set(23, bankAModeBits[0]);
      bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
      BitArray bankBModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.EngineFlags.BankB_Mode)
      });
      bits.Set(25, bankBModeBits[2]);
      bits.Set(26, bankBModeBits[1]);
      bits.Set(27, bankBModeBits[0]);
      // This BitArray is built from a byte, with the same bit order. Convert.ToByte throws
      // OverflowException for values outside 0..255, a narrower range than the Int16 conversions
      // above.
      BitArray angleModeBits = new BitArray(new byte[1]
      {
        Convert.ToByte((object) Ajuste.Config.EngineFlags.AngleMode)
      });
      bits.Set(28, angleModeBits[1]);
      bits.Set(29, angleModeBits[0]);
      // Positions 30 and 31 are already false from construction, so these calls only make the
      // zeros explicit.
      bits.Set(30, false);
      bits.Set(31, false);
      bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
      bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
      bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
      bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
      // WheelCamSensorCondMode is a two-bit field that goes into positions 36 and 37.
      BitArray wheelCamSensorCondModeBits = new BitArray(new byte[1]
      {
        Convert.ToByte((object) Ajuste.Config.EngineFlags.WheelCamSensorCondMode)
      });
      bits.Set(36, wheelCamSensorCondModeBits[1]);
      bits.Set(37, wheelCamSensorCondModeBits[0]);
      bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
      // WheelType 5 (binary 101) sets positions 39 and 41 true and position 40 false.
      BitArray wheelTypeBits = new BitArray(new byte[1]
      {
        Convert.ToByte((object) Ajuste.Config.EngineFlags.WheelType)
      });
      bits.Set(39, wheelTypeBits[2]);
      bits.Set(40, wheelTypeBits[1]);
      bits.Set(41, wheelTypeBits[0]);
      bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
      BitArray hardCutModeBits = new BitArray(new byte[1]
      {
        Convert.ToByte((object) Ajuste.Config.EngineFlags.HardCutMode)
      });
      bits.Set(43, hardCutModeBits[1]);
      bits.Set(44, hardCutModeBits[0]);
      bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
      bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
      bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
      bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
      BitArray msdCutTypeBits = new BitArray(new byte[1]
      {
        Convert.ToByte((object) Ajuste.Config.EngineFlags.MSDCutType)
      });
      bits.Set(49, msdCutTypeBits[1]);
      bits.Set(50, msdCutTypeBits[0]);
      bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
      bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
      bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
      BitArray dwellModeBits = new BitArray(new byte[1]
      {
        Convert.ToByte((object) Ajuste.Config.EngineFlags.DwellMode)
      });
      bits.Set(54, dwellModeBits[1]);
      bits.Set(55, dwellModeBits[0]);
      bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
      bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
      bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
      bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
      BitArray hardCutValueModeBits = new BitArray(new byte[1]
      {
        Convert.ToByte((object) Ajuste.Config.EngineFlags.HardCut_ValueMode)
      });
      bits.Set(60, hardCutValueModeBits[1]);
      bits.Set(61, hardCutValueModeBits[0]);
      bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
      // True only for Multiplos. Every other decoder mode gives false.
      bits.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);
      // The 64 positions are turned into bytes by BitMisc.FromReverseBitArray, and that conversion
      // decides where each position lands in the output. Positions here must stay in step with it.
      byte[] data = BitMisc.FromReverseBitArray(bits);
      byteArray.Add(data);
      return byteArray;
    }

    /// <summary>
    /// Writes the injection angle table as three UInt16 values per entry: Saida, Bancada and Angulo
    /// times 10. An entry with Saida 3, Bancada 1 and Angulo 12.5 becomes 3, 1, 125.
    /// Convert.ToUInt16(double) rounds to the nearest integer and throws OverflowException when the
    /// scaled angle rounds outside 0..65535, for example any angle below about -0.05.
    /// </summary>
    private ByteArray InjAngleTable_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      InjectionAngleItem injectionAngleItem1 = null;
      // Entries are written in the order Table.Keys yields them. The keys themselves are not
      // written, only the item fields.
      foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
      {
        InjectionAngleItem injectionAngleItem2 = Ajuste.Config.InjAngleTable.Table[key];
        byteArray.Add(Convert.ToUInt16((object) injectionAngleItem2.Saida));
        byteArray.Add(Convert.ToUInt16((object) injectionAngleItem2.Bancada));
        byteArray.Add(Convert.ToUInt16(injectionAngleItem2.Angulo * 10.0));
        // Keeps the last item written so the padding loop below can repeat it.
        injectionAngleItem1 = injectionAngleItem2;
      }
      // Padding repeats the last entry. With an empty table the last-entry reference stays null,
      // and zeros are written. A table already at or above capacity gets no padding
      // and is not truncated.
      for (int index = 0; index < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; ++index)
      {
        // If the capacity were 8 and the table held 5 entries, the loop would run 3 times, each
        // time copying the fifth entry. The buffer then always holds capacity × 3 values, unless
        // the table is larger.
        byteArray.Add(injectionAngleItem1 == null ? (UInt16)0 : Convert.ToUInt16((object) injectionAngleItem1.Saida));
        byteArray.Add(injectionAngleItem1 == null ? (UInt16)0 : Convert.ToUInt16((object) injectionAngleItem1.Bancada));
        byteArray.Add(injectionAngleItem1 == null ? (UInt16)0 : Convert.ToUInt16(injectionAngleItem1.Angulo * 10.0));
      }
      return byteArray;
    }

    /// <summary>
    /// Writes the ignition angle table as two UInt16 values per entry: Saida and Angulo times 10,
    /// rounded. Saida 2 with Angulo 15.0 becomes 2, 150. A scaled angle that rounds outside
    /// 0..65535 throws OverflowException.
    /// </summary>
    private ByteArray IgnAngleTable_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      IgnitionAngleItem ignitionAngleItem1 = null;
      // Entries follow the order of Table.Keys, and only their fields are written.
      foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
      {
        IgnitionAngleItem ignitionAngleItem2 = Ajuste.Config.IgnAngleTable.Table[key];
        byteArray.Add(Convert.ToUInt16((object) ignitionAngleItem2.Saida));
        byteArray.Add(Convert.ToUInt16(ignitionAngleItem2.Angulo * 10.0));
        ignitionAngleItem1 = ignitionAngleItem2;
      }
      // With no entry the padding step has no item to copy and writes zeros. Over-capacity tables
      // are sent whole.
      for (int index = 0; index < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; ++index)
      {
        // Padding copies of the last entry keep each slot two values wide, so a table at capacity
        // and a shorter padded table give the same length.
        byteArray.Add(ignitionAngleItem1 == null ? (UInt16)0 : Convert.ToUInt16((object) ignitionAngleItem1.Saida));
        byteArray.Add(ignitionAngleItem1 == null ? (UInt16)0 : Convert.ToUInt16(ignitionAngleItem1.Angulo * 10.0));
      }
      return byteArray;
    }

    /// <summary>
    /// Writes the wheel gap table as three UInt16 values per entry: GapTeeth, TeethNextGap and
    /// Threshold times 1000. A Threshold of 1.5 becomes 1500, and one above 65.5355 or below
    /// -0.0005 throws OverflowException from the rounding conversion.
    /// </summary>
    private ByteArray WheelGapTable_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      WheelGapSetupItem wheelGapSetupItem1 = null;
      foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
      {
        WheelGapSetupItem wheelGapSetupItem2 = Ajuste.Config.WheelGapTable.Table[key];
        byteArray.Add(Convert.ToUInt16(wheelGapSetupItem2.GapTeeth));
        byteArray.Add(Convert.ToUInt16(wheelGapSetupItem2.TeethNextGap));
        byteArray.Add(Convert.ToUInt16(wheelGapSetupItem2.Threshold * 1000.0));
        // The last item is kept for padding, as in the angle tables.
        wheelGapSetupItem1 = wheelGapSetupItem2;
      }
      // As in the angle tables, an empty table pads with zeros. A table at or over
      // WHEELGAPSETUPTABLECAPACITY gets no padding and is written whole.
      for (int index = 0; index < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; ++index)
      {
        byteArray.Add(wheelGapSetupItem1 == null ? (UInt16)0 : Convert.ToUInt16(wheelGapSetupItem1.GapTeeth));
        byteArray.Add(wheelGapSetupItem1 == null ? (UInt16)0 : Convert.ToUInt16(wheelGapSetupItem1.TeethNextGap));
        byteArray.Add(wheelGapSetupItem1 == null ? (UInt16)0 : Convert.ToUInt16(wheelGapSetupItem1.Threshold * 1000.0));
      }
      return byteArray;
    }

    /// <summary>
    /// Packs sixteen edit-mode choices into 16 positions. Each position is 0 when the setting is
    /// Simples, or Auto for the two pin modes, and 1 for any other value.
    /// </summary>
    private ByteArray EditionModeFlags_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      BitArray bits = new BitArray(16, false);
      if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(0, false);
      else
        bits.Set(0, true);
      if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(1, false);
      else
        bits.Set(1, true);
      if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(2, false);
      else
        bits.Set(2, true);
      if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(3, false);
      else
        bits.Set(3, true);
      if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(4, false);
      else
        bits.Set(4, true);
      if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(5, false);
      else
        bits.Set(5, true);
      if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(6, false);
      else
        bits.Set(6, true);
      // The pin-mode positions, 7 and 8, test PinModeEnum.Auto rather than Simples.
      if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
        bits.Set(7, false);
      else
        bits.Set(7, true);
      if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
        bits.Set(8, false);
      else
        bits.Set(8, true);
      if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(9, false);
      else
        bits.Set(9, true);
      if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(10, false);
      else
        bits.Set(10, true);
      if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(11, false);
      else
        bits.Set(11, true);
      if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(12, false);
      else
        bits.Set(12, true);
      if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(13, false);
      else
        bits.Set(13, true);
      if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(14, false);
      else
        bits.Set(14, true);
      if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
        bits.Set(15, false);
      else
        bits.Set(15, true);
      // All 16 positions are set, so no position keeps its default here.
      byte[] data = BitMisc.FromReverseBitArray(bits);
      byteArray.Add(data);
      return byteArray;
    }

    /// <summary>
    /// Packs the launch control settings into 16 positions. Bools are copied directly. Each
    /// equality test gives true only for the one named enum member and false for every other value.
    /// </summary>
    private ByteArray LaunchControlFlags_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      BitArray bits = new BitArray(16, false);
      bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
      bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
      bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
      bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
      bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
      bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
      bits.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
      bits.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
      bits.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
      bits.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
      bits.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
      bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
      bits.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
      // TwoStepInputMode is a two-bit field written high bit first into positions 13 and 14. Value
      // 2 gives true, false, and any bits above index 1 are dropped.
      BitArray twoStepInputModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.LaunchControlFlags.TwoStepInputMode)
      });
      bits.Set(13, twoStepInputModeBits[1]);
      bits.Set(14, twoStepInputModeBits[0]);
      bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);
      byte[] data = BitMisc.FromReverseBitArray(bits);
      byteArray.Add(data);
      return byteArray;
    }

    /// <summary>
    /// Packs the throttle and pedal settings into 32 positions. Only positions 0 to 19 are set, so
    /// positions 20 to 31 are always sent as 0.
    /// </summary>
    private ByteArray ThrottleEtcFlags_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      BitArray bits = new BitArray(32, false);
      BitArray tpsTypeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.ThrottleEtcFlags.TpsType)
      });
      bits.Set(0, tpsTypeBits[1]);
      bits.Set(1, tpsTypeBits[0]);
      BitArray throttleSpeedBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed)
      });
      // ThrottleSpeed takes three positions, high bit first. Value 4 (binary 100) sets position 2
      // true and positions 3 and 4 false.
      bits.Set(2, throttleSpeedBits[2]);
      bits.Set(3, throttleSpeedBits[1]);
      bits.Set(4, throttleSpeedBits[0]);
      BitArray pedalModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.ThrottleEtcFlags.PedalMode)
      });
      bits.Set(5, pedalModeBits[1]);
      bits.Set(6, pedalModeBits[0]);
      bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
      BitArray pedalTypeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.ThrottleEtcFlags.PedalType)
      });
      bits.Set(8, pedalTypeBits[1]);
      bits.Set(9, pedalTypeBits[0]);
      BitArray throttle1TypeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type)
      });
      // Throttle_1_Type and Throttle_2_Type each take three positions, at 10–12 and 17–19, which
      // are not next to each other.
      bits.Set(10, throttle1TypeBits[2]);
      bits.Set(11, throttle1TypeBits[1]);
      bits.Set(12, throttle1TypeBits[0]);
      bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
      bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
      bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
      bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
      BitArray throttle2TypeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type)
      });
      bits.Set(17, throttle2TypeBits[2]);
      bits.Set(18, throttle2TypeBits[1]);
      bits.Set(19, throttle2TypeBits[0]);
      byte[] data = BitMisc.FromReverseBitArray(bits);
      byteArray.Add(data);
      return byteArray;
    }

    /// <summary>
    /// Packs the idle settings into 16 positions. Position 15 is never set and stays 0.
    /// </summary>
    private ByteArray IdleFlags_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      BitArray bits = new BitArray(16, false);
      bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
      BitArray actuatorTypeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.IdleFlags.ActuatorType)
      });
      // ActuatorType is a three-bit field, high bit first, in positions 1 to 3. StepMotorType uses
      // positions 5 to 7 the same way.
      bits.Set(1, actuatorTypeBits[2]);
      bits.Set(2, actuatorTypeBits[1]);
      bits.Set(3, actuatorTypeBits[0]);
      bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
      BitArray stepMotorTypeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.IdleFlags.StepMotorType)
      });
      bits.Set(5, stepMotorTypeBits[2]);
      bits.Set(6, stepMotorTypeBits[1]);
      bits.Set(7, stepMotorTypeBits[0]);
      bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
      bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
      bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
      bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
      bits.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
      bits.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
      bits.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);
      byte[] data = BitMisc.FromReverseBitArray(bits);
      byteArray.Add(data);
      return byteArray;
    }

    /// <summary>
    /// Packs the auxiliary output settings into all 64 positions. Mode fields are two or three bits
    /// wide, high bit first. Equality tests give true only for the named member.
    /// </summary>
    private ByteArray AuxOutFlags_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      BitArray bits = new BitArray(64, false);
      BitArray eletroMode1Bits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.AuxOutFlags.EletroMode_1)
      });
      // EletroMode_1 value 3 (binary 11) sets positions 0 and 1 both true, and value 2 sets only
      // position 0.
      bits.Set(0, eletroMode1Bits[1]);
      bits.Set(1, eletroMode1Bits[0]);
      bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
      bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
      BitArray eletroMode2Bits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.AuxOutFlags.EletroMode_2)
      });
      bits.Set(4, eletroMode2Bits[1]);
      bits.Set(5, eletroMode2Bits[0]);
      bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
      bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
      BitArray fuelPumpModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.AuxOutFlags.FuelPumpMode)
      });
      bits.Set(8, fuelPumpModeBits[1]);
      bits.Set(9, fuelPumpModeBits[0]);
      bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
      BitArray acActuationBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.AuxOutFlags.AC_Actuation)
      });
      bits.Set(11, acActuationBits[1]);
      bits.Set(12, acActuationBits[0]);
      bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
      bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
      bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
      bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
      bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
      BitArray boostModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.AuxOutFlags.BOOST_Mode)
      });
      // BOOST_Mode takes positions 18 to 20, so only values 0 to 7 keep all their bits.
      bits.Set(18, boostModeBits[2]);
      bits.Set(19, boostModeBits[1]);
      bits.Set(20, boostModeBits[0]);
      bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
      // True only when the output signal is Invertida. NITRO_SinalSaida uses the same enum at
      // position 29.
      bits.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
      bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
      // True only for the Speed mode. Every other rev-limiter mode gives false.
      bits.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
      BitArray nitroModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.AuxOutFlags.NITRO_Mode)
      });
      bits.Set(25, nitroModeBits[2]);
      bits.Set(26, nitroModeBits[1]);
      bits.Set(27, nitroModeBits[0]);
      bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
      bits.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
      bits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
      bits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
      bits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
      bits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
      bits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
      bits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
      bits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
      bits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
      bits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
      bits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
      BitArray gearDetectionModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.AuxOutFlags.GearDetectionMode)
      });
      // GearDetectionMode is a three-bit field, high bit first, in positions 40 to 42.
      bits.Set(40, gearDetectionModeBits[2]);
      bits.Set(41, gearDetectionModeBits[1]);
      bits.Set(42, gearDetectionModeBits[0]);
      bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
      bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
      bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
      BitArray driveShaftTimeBasedRetardModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode)
      });
      // The two drive-shaft mode fields each take two positions, at 46–47 and 48–49.
      bits.Set(46, driveShaftTimeBasedRetardModeBits[1]);
      bits.Set(47, driveShaftTimeBasedRetardModeBits[0]);
      BitArray driveShaftTimeBasedRevLimiterModeBits = new BitArray(new int[1]
      {
        Convert.ToInt16((object) Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode)
      });
      bits.Set(48, driveShaftTimeBasedRevLimiterModeBits[1]);
      bits.Set(49, driveShaftTimeBasedRevLimiterModeBits[0]);
      bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
      bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
      // Positions 52 and 59 both test ShiftAlertModeEnum.PorMarcha, one for GearChangeOutMode and
      // one for ShiftAlertMode.
      bits.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
      bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
      bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
      bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
      bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
      bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
      bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
      bits.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
      bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
      bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
      bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
      // Here Subida gives true. The edge positions in EngineFlags_GetBuffer give false for Subida,
      // so the polarity differs between the two words.
      bits.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);
      byte[] data = BitMisc.FromReverseBitArray(bits);
      byteArray.Add(data);
      return byteArray;
    }

    /// <summary>
    /// Builds the alert block. The enabled-flags buffer comes first, then the actions-flags buffer,
    /// then twelve Int16 values in a fixed order. Dividing by 0.1 multiplies by 10 and dividing by
    /// 0.001 multiplies by 1000. Convert.ToInt16(double) rounds to the nearest value and throws
    /// OverflowException outside -32768..32767.
    /// </summary>
    private ByteArray AlertasFlags_GetBuffer()
    {
      ByteArray byteArray = new ByteArray();
      // The two flag buffers are appended first, so their lengths fix the offset of every value
      // after them.
      byteArray.Add(this.AlertEnabledFlags_GetBuffer());
      byteArray.Add(this.AlertActionsFlags_GetBuffer());
      // ExcessRPM is written without scaling, so a limit above 32767 throws.
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
      // InjectorOpenPrecent is scaled by 10, so 85.0 becomes 850.
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
      // Pressures are scaled by 1000, so 3.5 becomes 3500, and any pressure above 32.767 overflows
      // Int16 and throws.
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
      // The RPM paired with the minimum oil pressure is written unscaled, right after its
      // pressure.
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
      // HighEngineTemp is scaled by 10, so 105.0 becomes 1050.
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
      // DifFuelPress_Press and DifFuelPress_Error are both scaled by 1000 and written as a pair.
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
      byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));
      return byteArray;
    }
  }
}
