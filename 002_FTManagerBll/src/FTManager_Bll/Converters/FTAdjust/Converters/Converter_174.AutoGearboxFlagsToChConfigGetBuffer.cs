/*
 * Turns the gearbox, lockup, auxiliary-output, gear-change and sensor settings held in
 * Ajuste.Config into ByteArray buffers. Boolean settings go into System.Collections.BitArray
 * groups of 16, 32 or 64 bits, set index by index, and BitMisc.FromReverseBitArray converts each
 * group into bytes. Numeric fields are appended as fixed-width integers through Convert, which
 * throws rather than wraps when a value does not fit. Multi-bit mode values are split so that the
 * higher bit position lands at the lower array index. InSensorGetBuffer builds one sensor record
 * by combining ChConfig_GetBuffer and LineaTable_GetBuffer with its own fields. In every method
 * the order of Set indices and Add calls fixes the byte layout, so moving either one changes the
 * output.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
  public partial class Converter_174 : IConverter {

  /// <summary>
  /// Packs five gearbox flags into indices 0–4 of a 16-bit group, and indices 5–15 keep the
  /// BitArray default of false. Only the bit GetBit returns for position 0 of Drive1to4_Mode is
  /// written, so other positions of that mode value never reach the buffer.
  /// </summary>
  private ByteArray AutoGearboxFlags_GetBuffer() {
      ByteArray buffer = new ByteArray();
      var converterHelper = new BitArray(16);

      converterHelper.Set(0, this.Ajuste.Config.AutoGearboxFlags.Enabled);
      converterHelper.Set(1, this.Ajuste.Config.AutoGearboxFlags.Transbrake_En);
      converterHelper.Set(2, this.Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
      converterHelper.Set(3, BitMisc.GetBit(this.Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
      converterHelper.Set(4, this.Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

      // FromReverseBitArray converts the group in its index order, so moving a Set call to another
      // index moves that flag to a different place in the output bytes.
      var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
      buffer.Add(converterBytes);
      return buffer;
    }

    /// <summary>
    /// Writes one output-channel record: a 16-bit flag group with Enabled at index 0 and Inverted
    /// at index 1, then Frequency, then the ramp time, each as a signed 16-bit value, in that
    /// order.
    /// </summary>
    private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut) {
      ByteArray buffer = new ByteArray();
      var converterHelper = new BitArray(16);

      converterHelper.Set(0, autoGearboxOut.Enabled);
      converterHelper.Set(1, autoGearboxOut.Inverted);

      var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
      buffer.Add(converterBytes);

      // If Frequency carries a fraction, Convert.ToInt16 rounds it to the nearest integer. Values
      // outside -32768..32767 throw OverflowException instead of wrapping.
      buffer.Add(System.Convert.ToInt16(autoGearboxOut.Frequency));
      // Seconds are scaled to milliseconds: a RampTime of 0.25 gives 250, and 0.0126 gives 12.6,
      // which rounds to 13. A ramp time above 32.767 s does not fit Int16, so Convert throws.
      buffer.Add(System.Convert.ToInt16(autoGearboxOut.RampTime / 0.001)); // s
      return buffer;
    }

    /// <summary>
    /// Emits one 16-bit flag group per map item, in item order. The buffer grows by one group for
    /// each element of Items and stays empty when Items has no elements. Solenoid_1 to Solenoid_8
    /// take indices 0–7, and indices 8–15 stay false. A null Items throws at the Length access.
    /// </summary>
    private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap) {
      ByteArray buffer = new ByteArray();

      for (int i = 0; i < autoGearboxOutMap.Items.Length; i++) {
        // A fresh BitArray for each item means no solenoid bits carry over from the previous item.
        var converterHelper = new BitArray(16);

        converterHelper.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
        converterHelper.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
        converterHelper.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
        converterHelper.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
        converterHelper.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
        converterHelper.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
        converterHelper.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
        converterHelper.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

        var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
        buffer.Add(converterBytes);

      }
      return buffer;
    }

    /// <summary>
    /// Uses the same per-item solenoid layout as AutoGearboxOutMap_GetBuffer, applied to the
    /// intermediate map type. A change to the bit positions here would make the two encoders
    /// differ.
    /// </summary>
    private ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap) {
      ByteArray buffer = new ByteArray();

      for (int i = 0; i < autoGearboxOutMap.Items.Length; i++) {
        var converterHelper = new BitArray(16);

        converterHelper.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
        converterHelper.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
        converterHelper.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
        converterHelper.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
        converterHelper.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
        converterHelper.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
        converterHelper.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
        converterHelper.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

        var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
        buffer.Add(converterBytes);

      }
      return buffer;
    }

    /// <summary>
    /// A third copy of the solenoid-per-item encoding, here for the transbrake map. No item count
    /// is written into this buffer, so the number of items shows only in the buffer's size.
    /// </summary>
    private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb) {
      ByteArray buffer = new ByteArray();

      for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++) {
        var converterHelper = new BitArray(16);

        converterHelper.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
        converterHelper.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
        converterHelper.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
        converterHelper.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
        converterHelper.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
        converterHelper.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
        converterHelper.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
        converterHelper.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);


        var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
        buffer.Add(converterBytes);

      }
      return buffer;
    }

    /// <summary>
    /// Writes three lockup flags at indices 0–2 of a 16-bit group, and the remaining indices stay
    /// false.
    /// </summary>
    private ByteArray LockupFlags_GetBuffer() {
      ByteArray buffer = new ByteArray();
      var converterHelper = new BitArray(16);

      converterHelper.Set(0, this.Ajuste.Config.LockupFlags.Enabled);
      converterHelper.Set(1, this.Ajuste.Config.LockupFlags.OutInverted);
      converterHelper.Set(2, this.Ajuste.Config.LockupFlags.LockupOnBrake);

      var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
      buffer.Add(converterBytes);
      return buffer;
    }

  /// <summary>
  /// Packs the auxiliary-output flags into one 64-bit group and assigns every index from 0 to 63.
  /// Two-bit modes such as MapOut_2_Mode, GearChange_CutMode, GearController_CutMode and ALS_EnMode
  /// put GetBit position 1 at the lower index and position 0 at the next one. Other mode and source
  /// fields contribute only their position-0 bit.
  /// </summary>
  private ByteArray AuxOutFlags5_GetBuffer() {
      ByteArray buffer = new ByteArray();
      var converterHelper = new BitArray(64);

      converterHelper.Set(0, this.Ajuste.Config.AuxOutFlags5.MapOut_2_En);
      converterHelper.Set(1, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
      converterHelper.Set(2, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
      converterHelper.Set(3, this.Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
      converterHelper.Set(4, this.Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);

      converterHelper.Set(5, this.Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
      converterHelper.Set(6, this.Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
      converterHelper.Set(7, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
      converterHelper.Set(8, this.Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
      converterHelper.Set(9, this.Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);

      converterHelper.Set(10, this.Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
      converterHelper.Set(11, this.Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
      converterHelper.Set(12, this.Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
      converterHelper.Set(13, this.Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
      converterHelper.Set(14, this.Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);

      // Indices 15–19 each take only the position-0 bit of a source selection.
      converterHelper.Set(15, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
      converterHelper.Set(16, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));

      converterHelper.Set(17, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
      converterHelper.Set(18, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
      converterHelper.Set(19, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.AccSource, 0));

      // Both cut modes are two bits wide, with position 1 at the even index and position 0 at the
      // odd index after it. TwoStepCutMode at index 24 has only position 0.
      converterHelper.Set(20, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
      converterHelper.Set(21, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
      converterHelper.Set(22, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
      converterHelper.Set(23, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
      converterHelper.Set(24, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
      converterHelper.Set(25, this.Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
      converterHelper.Set(26, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
      converterHelper.Set(27, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
      converterHelper.Set(28, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));

      converterHelper.Set(29, this.Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
      converterHelper.Set(30, this.Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
      converterHelper.Set(31, this.Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);

      converterHelper.Set(32, this.Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
      converterHelper.Set(33, this.Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
      converterHelper.Set(34, this.Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
      converterHelper.Set(35, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
      converterHelper.Set(36, this.Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
      converterHelper.Set(37, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
      converterHelper.Set(38, this.Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
      // Eletro2_Source_old2 contributes two bits here: position 1 at index 39 and position 0 at
      // index 40.
      converterHelper.Set(39, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
      converterHelper.Set(40, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
      converterHelper.Set(41, this.Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
      converterHelper.Set(42, this.Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
      converterHelper.Set(43, this.Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
      converterHelper.Set(44, this.Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
      converterHelper.Set(45, this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
      converterHelper.Set(46, this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
      converterHelper.Set(47, this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
      converterHelper.Set(48, this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
      converterHelper.Set(49, this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
      converterHelper.Set(50, this.Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
      converterHelper.Set(51, this.Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
      converterHelper.Set(52, this.Ajuste.Config.AuxOutFlags5.P2P_En);
      converterHelper.Set(53, this.Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
      converterHelper.Set(54, this.Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);

      // This mode is split with a BitArray built from an int array instead of BitMisc.GetBit. In
      // such an array, index 0 is the least significant bit of the int. A mode of 2 (binary 10)
      // gives protectHelper[1] true and protectHelper[0] false, so index 55 becomes true and index
      // 56 false. Mode values outside the Int16 range make Convert.ToInt16 throw.
      var protectHelper = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });

      converterHelper.Set(55, protectHelper[1]);
      converterHelper.Set(56, protectHelper[0]);

      // ALS enable and its two-bit enable mode take indices 57–59, with mode position 1 first.
      // Indices 60–63 then alternate an enable flag with the position-0 bit of its mode, for brake
      // and then clutch.
      converterHelper.Set(57, this.Ajuste.Config.AuxOutFlags5.ALS_En);
      converterHelper.Set(58, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
      converterHelper.Set(59, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));

      converterHelper.Set(60, this.Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
      converterHelper.Set(61, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
      converterHelper.Set(62, this.Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
      converterHelper.Set(63, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

      var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
      buffer.Add(converterBytes);
      return buffer;
    }

    /// <summary>
    /// A second 64-bit auxiliary group that, like AuxOutFlags5, assigns all 64 indices. Multi-bit
    /// modes are laid out with the highest GetBit position first. ALS_Opening_Mode,
    /// Lambda_ALS_Mode, the two wheel-side selections, AlertMinOilPressRpmSource,
    /// AirCompressor_Mode, AC_Mode and FuelCalc_Cons_Mode each take two adjacent indices, and
    /// Nitro2_Mode takes four.
    /// </summary>
    private ByteArray AuxOutFlags6_GetBuffer() {
      ByteArray buffer = new ByteArray();
      var converterHelper = new BitArray(64);

      converterHelper.Set(0, this.Ajuste.Config.AuxOutFlags6.ALS_OnStart);
      converterHelper.Set(1, this.Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
      converterHelper.Set(2, this.Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
      converterHelper.Set(3, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
      converterHelper.Set(4, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));

      converterHelper.Set(5, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
      converterHelper.Set(6, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
      converterHelper.Set(7, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));

      converterHelper.Set(8, this.Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
      converterHelper.Set(9, this.Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
      converterHelper.Set(10, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
      converterHelper.Set(11, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
      converterHelper.Set(12, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));

      converterHelper.Set(13, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
      converterHelper.Set(14, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
      converterHelper.Set(15, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
      converterHelper.Set(16, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
      converterHelper.Set(17, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));

      converterHelper.Set(18, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
      converterHelper.Set(19, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
      converterHelper.Set(20, this.Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
      converterHelper.Set(21, this.Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
      converterHelper.Set(22, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
      converterHelper.Set(23, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
      converterHelper.Set(24, this.Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
      converterHelper.Set(25, this.Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
      converterHelper.Set(26, this.Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
      converterHelper.Set(27, this.Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
      converterHelper.Set(28, this.Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
      converterHelper.Set(29, this.Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
      converterHelper.Set(30, this.Ajuste.Config.AuxOutFlags6.TacoFunction_En);
      converterHelper.Set(31, this.Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
      converterHelper.Set(32, this.Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
      converterHelper.Set(33, this.Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
      converterHelper.Set(34, this.Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
      converterHelper.Set(35, this.Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
      converterHelper.Set(36, this.Ajuste.Config.AuxOutFlags6.TacoMode);
      converterHelper.Set(37, this.Ajuste.Config.AuxOutFlags6.BlipInputMode);
      converterHelper.Set(38, this.Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
      converterHelper.Set(39, this.Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
      converterHelper.Set(40, this.Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
      converterHelper.Set(41, this.Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
      converterHelper.Set(42, this.Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
      converterHelper.Set(43, this.Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
      converterHelper.Set(44, this.Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
      converterHelper.Set(45, this.Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
      converterHelper.Set(46, this.Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
      converterHelper.Set(47, this.Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);
      converterHelper.Set(48, this.Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
      converterHelper.Set(49, this.Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
      converterHelper.Set(50, this.Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);
      converterHelper.Set(51, this.Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);
      converterHelper.Set(52, this.Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);
      converterHelper.Set(53, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.AC_Mode, 1));
      converterHelper.Set(54, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.AC_Mode, 0));
      converterHelper.Set(55, this.Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);
      converterHelper.Set(56, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 1));
      converterHelper.Set(57, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 0));
      converterHelper.Set(58, this.Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);
      converterHelper.Set(59, this.Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);
      // Nitro2_Mode fills the last four indices with positions 3 down to 0. Only positions 0–3 of
      // the value are read, and there is no free index left in this group for a wider mode.
      converterHelper.Set(60, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
      converterHelper.Set(61, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
      converterHelper.Set(62, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
      converterHelper.Set(63, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));

      var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
      buffer.Add(converterBytes);
      return buffer;
    }

    /// <summary>
    /// Gear-change manager flags use a 32-bit group but assign only indices 0–23, so indices 24–31
    /// stay false. Mode is three bits wide, with positions 2, 1 and 0 at indices 1–3. The upshift
    /// and downshift power-reduction modes contribute only position 0.
    /// </summary>
    private ByteArray Gearchgmngr_Flags_GetBuffer() {
      ByteArray buffer = new ByteArray();
      var converterHelper = new BitArray(32);

      converterHelper.Set(0, this.Ajuste.Config.Gearchgmngr_Flags.Enabled);
      // For example, if GetBit reports positions 2 and 0 set for Mode, indices 1 and 3 become true
      // and index 2 stays false.
      converterHelper.Set(1, BitMisc.GetBit(this.Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
      converterHelper.Set(2, BitMisc.GetBit(this.Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
      converterHelper.Set(3, BitMisc.GetBit(this.Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
      converterHelper.Set(4, this.Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
      converterHelper.Set(5, this.Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
      converterHelper.Set(6, this.Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
      converterHelper.Set(7, this.Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
      converterHelper.Set(8, this.Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
      converterHelper.Set(9, BitMisc.GetBit(this.Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
      converterHelper.Set(10, this.Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
      converterHelper.Set(11, BitMisc.GetBit(this.Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
      converterHelper.Set(12, this.Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
      converterHelper.Set(13, this.Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
      converterHelper.Set(14, this.Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
      converterHelper.Set(15, this.Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);

      converterHelper.Set(16, BitMisc.GetBit(this.Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
      converterHelper.Set(17, this.Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
      converterHelper.Set(18, BitMisc.GetBit(this.Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
      converterHelper.Set(19, this.Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
      converterHelper.Set(20, this.Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
      converterHelper.Set(21, BitMisc.GetBit(this.Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
      // The downshift schedule flags end the used range at index 23. A further flag could take
      // index 24 without changing the 32-bit group width.
      converterHelper.Set(22, this.Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
      converterHelper.Set(23, this.Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

      var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
      buffer.Add(converterBytes);

      return buffer;
    }

    /// <summary>
    /// Output-channel record: function and mode as unsigned 16-bit values, then PWMTimeBase added
    /// as it is, so its width follows whichever ByteArray.Add overload its type selects.
    /// Convert.ToUInt16 throws OverflowException for negative values or values above 65535.
    /// </summary>
    private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name) {
      ByteArray buffer = new ByteArray();
      buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
      buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
      buffer.Add(outSensor.PWMTimeBase);
      return buffer;
    }

    /// <summary>
    /// Builds one input-sensor record in which the sequence of Add calls is the layout. Inserting,
    /// removing or reordering a field shifts every field after it. ChConfig_GetBuffer supplies the
    /// channel flag group right after OffSet, and LineaTable_GetBuffer supplies the table bytes
    /// ahead of the table size.
    /// </summary>
    private ByteArray InSensorGetBuffer(InSensor inSensor, string name) {
      ByteArray buffer = new ByteArray();

      // A zero table size is replaced by 1 on the passed-in sensor itself, not only in the output,
      // so the caller's object reports 1 after this call. The check runs before
      // LineaTable_GetBuffer, so that call receives the sensor with the adjusted size.
      if (inSensor.LineaTableSize == 0)
        inSensor.LineaTableSize = 1;

      buffer.Add(Convert.ToUInt16(inSensor.SensorType));
      buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
      // OffSet is written signed, unlike SensorType and MeasureType, so negative offsets pass. Any
      // value outside -32768..32767 makes Convert throw.
      buffer.Add(Convert.ToInt16(inSensor.OffSet));

      buffer.Add(ChConfig_GetBuffer(inSensor));

      buffer.Add(Convert.ToInt16(inSensor.Maximum));
      buffer.Add(Convert.ToInt16(inSensor.Minimum));
      buffer.Add(LineaTable_GetBuffer(inSensor));
      buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
      // AvrgPoints and DeltaPercentSamples are narrowed to single bytes, so each must be 0–255 or
      // Convert.ToByte throws.
      buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
      buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
      buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
      buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
      buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
      buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));

      buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
      // The unit, description and short description are written with the lengths 3, 21 and 8
      // passed to Strings.ToFixedArrayBytes. Changing one of these lengths changes where every
      // later field sits.
      buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
      buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
      buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));

      buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));

      buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
      // Q is scaled by 100, so 0.707 becomes 70.7 and rounds to 71, keeping two decimal places. A
      // Q of 327.68 or more does not fit Int16 and throws.
      buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));

      buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));

      // Vago_01 is appended without conversion, so its size comes from the ByteArray.Add overload
      // that matches its type.
      buffer.Add(inSensor.Vago_01);

      return buffer;
    }

    /// <summary>
    /// Packs the channel configuration into a 16-bit group. Two bits of ChMode take indices 0–1,
    /// LineaTableEnabled takes index 2 and two bits of ChOffSet take indices 3–4. Six single flags
    /// fill indices 5–10, and indices 11–15 stay false.
    /// </summary>
    private ByteArray ChConfig_GetBuffer(InSensor inSensor) {
      ByteArray buffer = new ByteArray();
      var converterHelper = new BitArray(16);

      // A BitArray built from a byte holds the least significant bit at index 0, and index 1 is
      // copied first, so the mode goes in most significant bit first. ChMode 1 gives index 0 false
      // and index 1 true, while ChMode 2 gives index 0 true and index 1 false. Bits above position
      // 1 are dropped, and values above 255 make Convert.ToByte throw.
      var chModeHelper = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
      converterHelper.Set(0, chModeHelper[1]);
      converterHelper.Set(1, chModeHelper[0]);

      converterHelper.Set(2, inSensor.ChConfig.LineaTableEnabled);

      // ChOffSet follows the same two-bit, high-bit-first split into indices 3 and 4, so a
      // ChOffSet of 3 sets both indices.
      var chOffsetHelper = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
      converterHelper.Set(3, chOffsetHelper[1]);
      converterHelper.Set(4, chOffsetHelper[0]);

      converterHelper.Set(5, inSensor.ChConfig.MaxMinEnabled);
      converterHelper.Set(6, inSensor.ChConfig.PercentMode);
      converterHelper.Set(7, inSensor.ChConfig.PuSel);

      converterHelper.Set(8, inSensor.ChConfig.DigitalInverted);
      converterHelper.Set(9, inSensor.ChConfig.DigitalFilter_EN);
      converterHelper.Set(10, inSensor.ChConfig.Calibrated);

      var converterBytes = BitMisc.FromReverseBitArray(converterHelper);
      buffer.Add(converterBytes);

      return buffer;
    }

  }
}
