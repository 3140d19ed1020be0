/*
 * Serializes blocks of the Ajuste.Config settings into ByteArray buffers, one private method per
 * block. Each flags method starts from an all-false BitArray of fixed width. It sets each position
 * either from a boolean or from the low bits of a numeric setting, then appends the packed bytes
 * to a fresh ByteArray. The gear ramp method instead appends scaled Int16 pairs and pads them to
 * the table's capacity. None of the methods writes to the configuration or to any field, and each
 * one returns its own new ByteArray.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  /// <summary>
  /// Converter_164
  /// </summary>
  /// <version>164</version>
  public partial class Converter_164 : IConverter
  {

    #region getBufferMethods

    /// <summary>
    /// Packs one enable bit per alert into positions 0 to 18, in the same alert order as the 3-bit
    /// groups in AlertActionsFlags_GetBuffer: ExcessRPM first, EGT_CylOverheat last. Any positions
    /// beyond 18 up to AlertEnabledFlagsType.SIZE_BITS stay false. SIZE_BITS must be at least 19,
    /// or BitArray.Set throws ArgumentOutOfRangeException.
    /// </summary>
    private ByteArray AlertEnabledFlags_GetBuffer()
    {
      ByteArray array = new ByteArray();
      BitArray flags = new BitArray(Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

      flags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
      flags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
      flags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
      flags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
      flags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
      flags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
      flags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
      flags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
      flags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
      flags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
      flags.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
      flags.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
      flags.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
      flags.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
      flags.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
      flags.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
      flags.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
      flags.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
      flags.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);

      // Conversion to bytes is left to BitMisc.FromReverseBitArray, as in every flags method here
      // except InjLambdaSensorsFlags_GetBuffer. The returned ByteArray holds just this one block.
      var buf = BitMisc.FromReverseBitArray(flags);
      array.Add(buf);

      return array;
    }

    /// <summary>
    /// Encodes a 3-bit action code for each of the 19 alerts, writing the most significant bit
    /// first. For ExcessRPM = 4 (binary 100), tmp[2] is true, so flags[0] is true and flags[1] and
    /// flags[2] are false. Only the three low bits of each value are kept, so a value of 9 (1001)
    /// is stored as 001.
    /// </summary>
    private ByteArray AlertActionsFlags_GetBuffer()
    {
      ByteArray array = new ByteArray();
      var flags = new BitArray(Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);
      // Convert.ToInt16 takes the setting's numeric value, which widens to int. The
      // BitArray(int[]) constructor then exposes its 32 bits, with tmp[0] as the least significant
      // bit.
      var tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
      flags.Set(0, tmp[2]);
      flags.Set(1, tmp[1]);
      flags.Set(2, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
      flags.Set(3, tmp[2]);
      flags.Set(4, tmp[1]);
      flags.Set(5, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
      flags.Set(6, tmp[2]);
      flags.Set(7, tmp[1]);
      flags.Set(8, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
      flags.Set(9, tmp[2]);
      flags.Set(10, tmp[1]);
      flags.Set(11, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
      flags.Set(12, tmp[2]);
      flags.Set(13, tmp[1]);
      flags.Set(14, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
      flags.Set(15, tmp[2]);
      flags.Set(16, tmp[1]);
      flags.Set(17, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
      flags.Set(18, tmp[2]);
      flags.Set(19, tmp[1]);
      flags.Set(20, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
      flags.Set(21, tmp[2]);
      flags.Set(22, tmp[1]);
      flags.Set(23, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
      flags.Set(24, tmp[2]);
      flags.Set(25, tmp[1]);
      flags.Set(26, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
      flags.Set(27, tmp[2]);
      flags.Set(28, tmp[1]);
      flags.Set(29, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
      // Positions 30 and 31 are skipped and stay false, so the groups from EGT_HI onward start at
      // 32.
      flags.Set(32, tmp[2]);
      flags.Set(33, tmp[1]);
      flags.Set(34, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
      flags.Set(35, tmp[2]);
      flags.Set(36, tmp[1]);
      flags.Set(37, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
      flags.Set(38, tmp[2]);
      flags.Set(39, tmp[1]);
      flags.Set(40, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
      flags.Set(41, tmp[2]);
      flags.Set(42, tmp[1]);
      flags.Set(43, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
      flags.Set(44, tmp[2]);
      flags.Set(45, tmp[1]);
      flags.Set(46, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
      flags.Set(47, tmp[2]);
      flags.Set(48, tmp[1]);
      flags.Set(49, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
      flags.Set(50, tmp[2]);
      flags.Set(51, tmp[1]);
      flags.Set(52, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
      flags.Set(53, tmp[2]);
      flags.Set(54, tmp[1]);
      flags.Set(55, tmp[0]);
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
      // The last group ends at position 58, so SIZE_BITS must be at least 59. Positions from 59 up
      // to SIZE_BITS - 1 stay false.
      flags.Set(56, tmp[2]);
      flags.Set(57, tmp[1]);
      flags.Set(58, tmp[0]);

      var buf = BitMisc.FromReverseBitArray(flags);
      array.Add(buf);

      return array;
    }

    /// <summary>
    /// Builds a 16-bit wheel word. Each tire type is one bit that is true only for Slick, so every
    /// other tire type value encodes as false. Positions 6, 7, 14 and 15 are never set and stay
    /// false.
    /// </summary>
    private ByteArray WheelFlags_GetBuffer()
    {
      ByteArray array = new ByteArray();
      BitArray flags = new BitArray(16, false);

      flags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
      flags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

      // TractionType keeps its two low bits, high bit first. A value of 2 (10) sets position 2 and
      // clears position 3.
      BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
      flags.Set(2, tmp[1]);
      flags.Set(3, tmp[0]);

      flags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);

      flags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

      // Each data source is a 3-bit field, high bit first: positions 8 to 10 for the front, 11 to
      // 13 for the rear. A value of 3 (011) gives false, true, true at 8, 9, 10.
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
      flags.Set(8, tmp[2]);
      flags.Set(9, tmp[1]);
      flags.Set(10, tmp[0]);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
      flags.Set(11, tmp[2]);
      flags.Set(12, tmp[1]);
      flags.Set(13, tmp[0]);

      var buf = BitMisc.FromReverseBitArray(flags);
      array.Add(buf);

      return array;
    }

    /// <summary>
    /// Writes two Int16 values per ramp entry, Atraso scaled by 10 and Tempo scaled by 100. Entries
    /// follow the order in which the table's Keys collection enumerates them, and the keys
    /// themselves are not written. For Atraso 1.5 and Tempo 0.25, the entry is written as 15 then
    /// 25.
    /// </summary>
    private ByteArray GearRamps_GetBuffer()
    {
      ByteArray array = new ByteArray();
      Configuration.Gear.GearRampItem i = null;
      foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
      {
        i = Ajuste.Config.GearRamps.Table[key];
        // Convert.ToInt16 rounds a fractional product to the nearest integer, with ties going to
        // even. It throws OverflowException if the scaled value falls outside -32768 to 32767.
        array.Add(Convert.ToInt16(i.Atraso * 10));
        array.Add(Convert.ToInt16(i.Tempo * 100));
      }
      // Pads with extra items up to GEARRAMPTABLECAPACITY entries, so a table that is not full
      // still yields a fixed-size block. With a capacity of 10 and 7 entries, 3 padding entries
      // follow. If the table holds the capacity or more, this loop adds nothing.
      for (int key = 0; key < Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; key++)
      {
        // Padding values are whatever the GearRampItem constructor leaves in Atraso and Tempo,
        // scaled the same way as real entries.
        i = new Configuration.Gear.GearRampItem();
        array.Add(Convert.ToInt16(i.Atraso * 10));
        array.Add(Convert.ToInt16(i.Tempo * 100));
      }

      return array;
    }

    /// <summary>
    /// Fills a 16-bit word with four settings. Position 0 holds Enabled. Positions 1 and 2 hold the
    /// two low bits of StartMode, high bit first. Position 3 is true only when OutputMode is
    /// Invertida. Positions 4 to 15 stay false.
    /// </summary>
    private ByteArray ProNitroFlags_GetBuffer()
    {
      ByteArray array = new ByteArray();
      BitArray flags = new BitArray(16, false);

      flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

      BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
      flags.Set(1, tmp[1]);
      flags.Set(2, tmp[0]);

      flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

      var buf = BitMisc.FromReverseBitArray(flags);
      array.Add(buf);

      return array;
    }

    /// <summary>
    /// Packs these settings into a 64-bit word in which every position from 0 to 63 is assigned.
    /// Booleans take one position each. Mode values take two or three positions, high bit first, so
    /// AuxLambdaType = 5 (101) sets positions 1 and 3 and clears 2. Bits of a mode value beyond its
    /// field width are dropped.
    /// </summary>
    private ByteArray AuxOutFlags2_GetBuffer()
    {
      ByteArray array = new ByteArray();
      BitArray flags = new BitArray(64, false);

      flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

      BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
      flags.Set(1, tmp[2]);
      flags.Set(2, tmp[1]);
      flags.Set(3, tmp[0]);

      flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
      flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
      flags.Set(6, tmp[1]);
      flags.Set(7, tmp[0]);

      flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
      flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
      flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
      flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
      flags.Set(12, tmp[1]);
      flags.Set(13, tmp[0]);

      flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
      flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
      flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
      flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
      flags.Set(18, tmp[1]);
      flags.Set(19, tmp[0]);

      flags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
      flags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
      flags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
      flags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
      flags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
      flags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
      flags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
      flags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
      flags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
      flags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
      flags.Set(30, tmp[1]);
      flags.Set(31, tmp[0]);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
      flags.Set(32, tmp[1]);
      flags.Set(33, tmp[0]);

      flags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
      flags.Set(35, tmp[1]);
      flags.Set(36, tmp[0]);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
      flags.Set(37, tmp[1]);
      flags.Set(38, tmp[0]);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
      flags.Set(39, tmp[1]);
      flags.Set(40, tmp[0]);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
      flags.Set(41, tmp[1]);
      flags.Set(42, tmp[0]);

      flags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
      flags.Set(44, tmp[1]);
      flags.Set(45, tmp[0]);

      flags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
      flags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
      flags.Set(48, tmp[1]);
      flags.Set(49, tmp[0]);

      // GearChangeOut_DurationMode is reduced to one bit, true only for KeepActive and false for
      // every other value.
      flags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
      flags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
      flags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
      flags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

      // After AuxLambdaType, this is the only 3-bit field in the word, at positions 54 to 56.
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
      flags.Set(54, tmp[2]);
      flags.Set(55, tmp[1]);
      flags.Set(56, tmp[0]);

      flags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
      flags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
      flags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
      flags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
      flags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
      flags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
      flags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

      var buf = BitMisc.FromReverseBitArray(flags);
      array.Add(buf);

      return array;
    }

    /// <summary>
    /// Sets Inj_Lambda_O2_Cil1 to Inj_Lambda_O2_Cil16 at positions 0 to 15, then Left_Bank,
    /// Right_Bank and Exhaust at 16 to 18. Positions 19 to 31 stay false. Unlike the other flags
    /// methods, this one packs the bytes itself instead of calling BitMisc.FromReverseBitArray.
    /// </summary>
    private ByteArray InjLambdaSensorsFlags_GetBuffer()
    {
      ByteArray array = new ByteArray();
      BitArray flags = new BitArray(32, false);

      flags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
      flags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
      flags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
      flags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
      flags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
      flags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
      flags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
      flags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
      flags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
      flags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
      flags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
      flags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
      flags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
      flags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
      flags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
      flags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
      flags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
      flags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
      flags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

      // flags.Count / 8 is 4. BitArray.CopyTo into a byte array puts position 0 in the least
      // significant bit of buf[0] and position 8 in the least significant bit of buf[1], and so
      // on. With only Cil1 and Cil9 set, buf is { 1, 1, 0, 0 }.
      byte[] buf = new byte[(flags.Count/8)];
      flags.CopyTo(buf, 0);

      array.Add(buf);

      return array;
    }

    /// <summary>
    /// Builds the 32-bit WstgtFlags word. Mode is a 3-bit field at positions 1 to 3.
    /// SystemPressure, ValveType and ValveSpeed are 2-bit fields filling positions 10 to 15. Every
    /// field is written high bit first.
    /// </summary>
    private ByteArray WstgtFlags_GetBuffer()
    {
      ByteArray array = new ByteArray();
      BitArray flags = new BitArray(32, false);
      flags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

      BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
      flags.Set(1, tmp[2]);
      flags.Set(2, tmp[1]);
      flags.Set(3, tmp[0]);

      flags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
      flags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
      flags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
      flags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
      flags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
      flags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

      tmp= new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
      flags.Set(10, tmp[1]);
      flags.Set(11, tmp[0]);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
      flags.Set(12, tmp[1]);
      flags.Set(13, tmp[0]);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
      flags.Set(14, tmp[1]);
      flags.Set(15, tmp[0]);

      //Bits de reserva. BIT19..BIT16 = 0

      flags.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
      // Position 20, set just above, is true only when ControlType is PID; any other control type
      // leaves it false.
      flags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
      flags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

      // ControlReaction is a 6-bit field at positions 23 to 28, high bit first. A value of 37
      // (100101) sets 23, 26 and 28 and clears 24, 25 and 27. Values of 64 or more lose their
      // upper bits.
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
      flags.Set(23, tmp[5]);
      flags.Set(24, tmp[4]);
      flags.Set(25, tmp[3]);
      flags.Set(26, tmp[2]);
      flags.Set(27, tmp[1]);
      flags.Set(28, tmp[0]);

      // After ALS_En at position 29, positions 30 and 31 stay false.
      flags.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

      var buf = BitMisc.FromReverseBitArray(flags);
      array.Add(buf);

      return array;
    }

    /// <summary>
    /// Produces the same 32-bit layout as WstgtFlags_GetBuffer, but reads from
    /// Ajuste.Config.Wstgt2Flags. The two methods keep separate copies of the layout, so a position
    /// added or moved in one is not reflected in the other.
    /// </summary>
    private ByteArray Wstgt2Flags_GetBuffer()
    {
      ByteArray array = new ByteArray();
      BitArray flags = new BitArray(32, false);
      flags.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

      BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
      flags.Set(1, tmp[2]);
      flags.Set(2, tmp[1]);
      flags.Set(3, tmp[0]);

      flags.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
      flags.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
      flags.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
      flags.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
      flags.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
      flags.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
      flags.Set(10, tmp[1]);
      flags.Set(11, tmp[0]);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
      flags.Set(12, tmp[1]);
      flags.Set(13, tmp[0]);

      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
      flags.Set(14, tmp[1]);
      flags.Set(15, tmp[0]);

      //Bits de reserva. BIT19..BIT16 = 0

      flags.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
      // Position 20 above is compared against WstgtFlagsType.ControlTypeEnum, the same enum the
      // first block uses, and is true only for PID.
      flags.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
      flags.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

      // This is the same 6-bit ControlReaction field at positions 23 to 28, with the same
      // truncation of values of 64 or more.
      tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
      flags.Set(23, tmp[5]);
      flags.Set(24, tmp[4]);
      flags.Set(25, tmp[3]);
      flags.Set(26, tmp[2]);
      flags.Set(27, tmp[1]);
      flags.Set(28, tmp[0]);

      flags.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

      // Positions 30 and 31 stay false here as well before the word is packed.
      var buf = BitMisc.FromReverseBitArray(flags);
      array.Add(buf);

      return array;
    }

    #endregion

  }

}
