/*
 * Serializes the adjustment model into byte buffers that replicate the target's adjustment
 * structure. Each private builder returns a ByteArray whose layout is fixed by the order of its
 * Add calls. Boolean flags and small mode values are packed into BitArray registers of 16, 32 or
 * 64 bits, with any unused positions left false, and each register is converted by
 * BitMisc.FromReverseBitArray before being appended. Numeric fields are narrowed with
 * Convert.ToInt16, ToUInt16 or ToByte, which throw OverflowException when a value doesn't fit.
 * Composite records nest helpers: InSensorGetBuffer inlines ChConfig_GetBuffer and
 * LineaTable_GetBuffer, and InterfaceGetBuffer inlines InterfaceFlags_GetBuffer and
 * DashItem_GetBuffer. Several builders read shared state from Ajuste, and InSensorGetBuffer also
 * writes back to its sensor argument.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_169 : IConverter
  {
    //Atenção: A FLEXTUNER utiliza inicialização DWORD alinhada para faclitar processamento, então, atente se na hora de colocar valores BYTE e WORD na estrutura ajuste RAM. 

    #region Auto Gearbox

    private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
    {
      // result collects one 16-bit register per transbreak item, in Items order. An empty Items
      // array yields an empty buffer.
      ByteArray result = new ByteArray();

      //Cada Transbreak tem 02 bytes para os 8 sensores, após o preenchimento intercala.
      for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
      {
        //replica a estrutura no FT
        BitArray bitMapOut = new BitArray(16, false); //08 solenoides porém o registro espera 16 bits com filler
        // Solenoid_1 through Solenoid_8 occupy positions 0 to 7. Positions 8 to 15 stay false as
        // filler, so every item keeps the 16-bit register width.
        bitMapOut.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
        bitMapOut.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
        bitMapOut.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
        bitMapOut.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
        bitMapOut.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
        bitMapOut.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
        bitMapOut.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
        bitMapOut.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

        //gera o buffer para as linhas da tabela e concatena
        byte[] buffer = BitMisc.FromReverseBitArray(bitMapOut);
        // Appending inside the loop places the items back to back, so item i starts at i times the
        // per-item size in the output.
        result.Add(buffer);
      }

      return result;
    }
    #endregion

    #region LockUp

    /// <summary>
    /// Builds the lockup register from three Ajuste.Config.LockupFlags booleans, at positions 0 to
    /// 2. Positions 3 to 15 remain false.
    /// </summary>
    private ByteArray LockupFlags_GetBuffer()
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT
      BitArray lockupFlags = new BitArray(16, false); //03 elementos porém o registro espera 16 bits com filler
      lockupFlags.Set(0, Ajuste.Config.LockupFlags.Enabled);
      lockupFlags.Set(1, Ajuste.Config.LockupFlags.OutInverted);
      lockupFlags.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

      //gera o buffer para as linhas da tabela e concatena
      byte[] buffer = BitMisc.FromReverseBitArray(lockupFlags);
      result.Add(buffer);

      return result;
    }
    #endregion

    #region AuxOutFlags5

    /// <summary>
    /// All 64 positions are assigned, so this register has no filler. Multi-bit fields are split
    /// across adjacent positions.
    /// </summary>
    private ByteArray AuxOutFlags5_GetBuffer()
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT
      BitArray auxOutFlags5 = new BitArray(64, false); //registro de 64 bits
      auxOutFlags5.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
      // MapOut_2_Mode takes two positions: GetBit index 1 goes to position 1 and index 0 to
      // position 2. This is the same higher-index-first order used by the BitArray-based mode
      // fields further down.
      auxOutFlags5.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
      auxOutFlags5.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
      auxOutFlags5.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
      auxOutFlags5.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
      auxOutFlags5.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
      auxOutFlags5.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
      // Fields read only with GetBit index 0 contribute a single position, so only that one bit of
      // their value reaches the register.
      auxOutFlags5.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
      auxOutFlags5.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
      auxOutFlags5.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
      auxOutFlags5.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
      auxOutFlags5.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
      auxOutFlags5.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
      auxOutFlags5.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
      auxOutFlags5.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
      auxOutFlags5.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
      auxOutFlags5.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));

      // Positions 17 to 25 hold single-bit sources plus the two-position cut modes
      // GearChange_CutMode and GearController_CutMode, each written index 1 first.
      auxOutFlags5.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
      auxOutFlags5.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
      auxOutFlags5.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
      auxOutFlags5.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
      auxOutFlags5.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
      auxOutFlags5.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
      auxOutFlags5.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
      auxOutFlags5.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
      auxOutFlags5.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);

      auxOutFlags5.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
      auxOutFlags5.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
      auxOutFlags5.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
      auxOutFlags5.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
      auxOutFlags5.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
      auxOutFlags5.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
      auxOutFlags5.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
      auxOutFlags5.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);

      auxOutFlags5.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
      auxOutFlags5.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
      auxOutFlags5.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
      auxOutFlags5.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
      auxOutFlags5.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
      auxOutFlags5.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
      auxOutFlags5.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
      auxOutFlags5.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
      auxOutFlags5.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
      auxOutFlags5.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);

      auxOutFlags5.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
      auxOutFlags5.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
      auxOutFlags5.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
      auxOutFlags5.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
      auxOutFlags5.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
      auxOutFlags5.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
      auxOutFlags5.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
      auxOutFlags5.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
      auxOutFlags5.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
      auxOutFlags5.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);

      auxOutFlags5.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
      // new BitArray(int[]) puts the least significant bit of the value at index 0, so modeBits[1]
      // is bit 1 and modeBits[0] is bit 0. With mode 2 (binary 10), position 55 becomes true and
      // 56 false. Convert.ToInt16 throws OverflowException for values outside the short range.
      BitArray modeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
      auxOutFlags5.Set(55, modeBits[1]);
      auxOutFlags5.Set(56, modeBits[0]);
      // The ALS fields continue up to the last position, 63. ALS_EnMode uses two positions, like
      // the other two-bit modes.
      auxOutFlags5.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
      auxOutFlags5.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
      auxOutFlags5.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
      auxOutFlags5.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
      auxOutFlags5.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
      auxOutFlags5.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
      auxOutFlags5.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

      //gera o buffer para as linhas da tabela e concatena
      byte[] buffer = BitMisc.FromReverseBitArray(auxOutFlags5);
      // The 64 positions pass through BitMisc.FromReverseBitArray before being appended, the same
      // conversion used by every flag register in this class.
      result.Add(buffer);

      return result;
    }
    #endregion

    #region AuxOutFlags6

    /// <summary>
    /// Assigns positions 0 to 46 from Ajuste.Config.AuxOutFlags6 and leaves 47 to 63 false.
    /// </summary>
    private ByteArray AuxOutFlags6_GetBuffer()
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT
      BitArray auxOutFlags6 = new BitArray(64, false); //47 elementos porém o registro espera 64 bits com filler
      auxOutFlags6.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
      auxOutFlags6.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
      auxOutFlags6.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
      // ALS_Opening_Mode, Lambda_ALS_Mode, FrontWheelSideSelected, RearWheelSideSelected,
      // AlertMinOilPressRpmSource and AirCompressor_Mode each fill two positions, with GetBit
      // index 1 first. The other fields are single booleans or a single GetBit index 0.
      auxOutFlags6.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
      auxOutFlags6.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
      auxOutFlags6.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
      auxOutFlags6.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
      auxOutFlags6.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
      auxOutFlags6.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
      auxOutFlags6.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
      auxOutFlags6.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));

      auxOutFlags6.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
      auxOutFlags6.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
      auxOutFlags6.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
      auxOutFlags6.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
      auxOutFlags6.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
      auxOutFlags6.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
      auxOutFlags6.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
      auxOutFlags6.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
      auxOutFlags6.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
      auxOutFlags6.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);

      auxOutFlags6.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
      auxOutFlags6.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
      auxOutFlags6.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
      auxOutFlags6.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
      auxOutFlags6.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
      auxOutFlags6.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
      auxOutFlags6.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
      auxOutFlags6.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
      auxOutFlags6.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
      auxOutFlags6.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);

      // ExtIgn_1_Inv sits at 31, while ExtIgn_2_Inv to ExtIgn_8_Inv take 40 to 46. The ExtCtrl and
      // mode flags occupy 32 to 39 between them.
      auxOutFlags6.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
      auxOutFlags6.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
      auxOutFlags6.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
      auxOutFlags6.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
      auxOutFlags6.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
      auxOutFlags6.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
      auxOutFlags6.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
      auxOutFlags6.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
      auxOutFlags6.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
      auxOutFlags6.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
      auxOutFlags6.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
      auxOutFlags6.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
      auxOutFlags6.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
      auxOutFlags6.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
      auxOutFlags6.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
      auxOutFlags6.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);

      //gera o buffer para as linhas da tabela e concatena
      byte[] buffer = BitMisc.FromReverseBitArray(auxOutFlags6);
      // The converted register is appended as the whole block, so the returned buffer holds just
      // this one 64-bit register.
      result.Add(buffer);

      return result;
    }
    #endregion

    #region Auto Gear 

    /// <summary>
    /// Fills positions 0 to 23 of a 32-bit register from Ajuste.Config.Gearchgmngr_Flags. Positions
    /// 24 to 31 stay false.
    /// </summary>
    private ByteArray Gearchgmngr_Flags_GetBuffer()
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT
      BitArray gearchgmngr_flags = new BitArray(32, false); //24 elementos no enum porém o registro espera 32 (32 bits) com filler
      gearchgmngr_flags.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
      // Mode is the only three-position field here: GetBit indexes 2, 1 and 0 go to positions 1, 2
      // and 3.
      gearchgmngr_flags.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
      gearchgmngr_flags.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
      gearchgmngr_flags.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
      gearchgmngr_flags.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
      gearchgmngr_flags.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
      gearchgmngr_flags.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
      gearchgmngr_flags.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
      gearchgmngr_flags.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
      gearchgmngr_flags.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
      gearchgmngr_flags.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
      gearchgmngr_flags.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
      // The downshift settings at 12 to 18 mirror the upshift ones at 5 to 11. The downshift-only
      // flags follow at 19 to 23.
      gearchgmngr_flags.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
      gearchgmngr_flags.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
      gearchgmngr_flags.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
      gearchgmngr_flags.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
      gearchgmngr_flags.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
      gearchgmngr_flags.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
      gearchgmngr_flags.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
      gearchgmngr_flags.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
      gearchgmngr_flags.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
      gearchgmngr_flags.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
      gearchgmngr_flags.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
      gearchgmngr_flags.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

      //gera o buffer para as linhas da tabela e concatena
      byte[] buffer = BitMisc.FromReverseBitArray(gearchgmngr_flags);
      result.Add(buffer);

      return result;
    }

    #endregion

    #region Saida

    /// <summary>
    /// Each Convert.ToUInt16 call selects ByteArray's ushort Add overload and throws
    /// OverflowException for negative or too-large values. PWMTimeBase is passed in its own type,
    /// so its overload follows that type.
    /// </summary>
    private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT    
      result.Add(Convert.ToUInt16(outSensor.OutputFunction));
      result.Add(Convert.ToUInt16(outSensor.OutputMode));
      result.Add(outSensor.PWMTimeBase);

      return result;
    }
    #endregion

    #region Entrada

    /// <summary>
    /// The Add sequence lays the sensor fields out in the target order, with the ChConfig and
    /// LineaTable buffers inlined between the scalar fields.
    /// </summary>
    private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
    {
      ByteArray result = new ByteArray();

      // A size of zero is replaced by 1 on the caller's InSensor object itself. The change
      // therefore persists after the call, and the size written after the table is never zero.
      if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

      //replica a estrutura no FT
      result.Add(Convert.ToUInt16(inSensor.SensorType));
      result.Add(Convert.ToUInt16(inSensor.MeasureType));
      // Signed fields go through Convert.ToInt16 and unsigned ones through Convert.ToUInt16.
      // Either throws OverflowException when the value doesn't fit, and floating-point inputs are
      // rounded to the nearest integer.
      result.Add(Convert.ToInt16(inSensor.OffSet));
      result.Add(ChConfig_GetBuffer(inSensor));
      result.Add(Convert.ToInt16(inSensor.Maximum));
      result.Add(Convert.ToInt16(inSensor.Minimum));
      result.Add(LineaTable_GetBuffer(inSensor));
      result.Add(Convert.ToUInt16(inSensor.LineaTableSize));
      // AvrgPoints and DeltaPercentSamples are the single-byte fields. Convert.ToByte accepts only
      // 0 to 255.
      result.Add(Convert.ToByte(inSensor.AvrgPoints));
      result.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
      result.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
      result.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
      result.Add(Convert.ToUInt16(inSensor.FreqMult));
      result.Add(Convert.ToUInt16(inSensor.FreqDiv));
      result.Add(Convert.ToUInt16(inSensor.DigitalConfig));
      // The unit, description and short description are passed to Strings.ToFixedArrayBytes with
      // widths 3, 21 and 8.
      result.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
      result.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
      result.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
      result.Add(Convert.ToUInt16(inSensor.SensorDivider));
      result.Add(Convert.ToInt16(inSensor.DigFilterFc));
      // Dividing by 0.01 scales Q by 100 as a double, and Convert.ToInt16 rounds the result: 0.707
      // becomes 70.7 and is stored as 71.
      result.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01)); //*100
      result.Add(Convert.ToInt16(inSensor.CalibrationConstant));
      result.Add(inSensor.Vago_01);

      return result;
    }

    /// <summary>
    /// Builds the 16-bit channel configuration. Positions 0 to 10 carry two two-bit fields and
    /// seven booleans, and 11 to 15 stay false.
    /// </summary>
    private ByteArray ChConfig_GetBuffer(InSensor inSensor)
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT
      BitArray ChConfig = new BitArray(16, false);//11 bits usados porém o registro espera 16 bits com filler

      // new BitArray(byte[]) puts the least significant bit at index 0, so bit 1 is written to
      // position 0 and bit 0 to position 1. ChMode 1 (binary 01) gives false, then true.
      // Convert.ToByte throws for values outside 0 to 255.
      BitArray newValue = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
      ChConfig.Set(0, newValue[1]);
      ChConfig.Set(1, newValue[0]);
      ChConfig.Set(2, inSensor.ChConfig.LineaTableEnabled);
      // ChOffSet follows the same two-bit, high-bit-first pattern in positions 3 and 4.
      BitArray newValue1 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
      ChConfig.Set(3, newValue1[1]);
      ChConfig.Set(4, newValue1[0]);
      ChConfig.Set(5, inSensor.ChConfig.MaxMinEnabled);
      ChConfig.Set(6, inSensor.ChConfig.PercentMode);
      ChConfig.Set(7, inSensor.ChConfig.PuSel);
      ChConfig.Set(8, inSensor.ChConfig.DigitalInverted);
      ChConfig.Set(9, inSensor.ChConfig.DigitalFilter_EN);
      ChConfig.Set(10, inSensor.ChConfig.Calibrated);

      //gera o buffer para as linhas da tabela e concatena
      byte[] buffer = BitMisc.FromReverseBitArray(ChConfig);
      result.Add(buffer);

      return result;
    }

    /// <summary>
    /// Writes the linearization table as two parallel arrays, all tensions first and then all
    /// values, rather than as interleaved pairs.
    /// </summary>
    private ByteArray LineaTable_GetBuffer(InSensor inSensor)
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT
      ushort[] byteArray = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
      short[] shortArray = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
      // Array.Resize pads with zeros or truncates to InSensorLineaTable.IN_SENSOR_SIZE, so both
      // arrays have that length whatever the number of entries in Tabela. With 3 entries, for
      // example, every position from index 3 onward is 0.
      Array.Resize(ref byteArray, InSensorLineaTable.IN_SENSOR_SIZE);
      Array.Resize(ref shortArray, InSensorLineaTable.IN_SENSOR_SIZE);

      //gera o buffer para as linhas da tabela e concatena
      result.Add(byteArray);
      // The value array follows the complete tension array.
      result.Add(shortArray);

      return result;
    }

    #endregion

    #region Interface

    /// <summary>
    /// Writes the interface block in this order: the flags register, the scalar settings, one
    /// record per main dash item, then the trailing settings. The output length grows with
    /// DashItems.Length.
    /// </summary>
    private ByteArray InterfaceGetBuffer()
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT
      result.Add(InterfaceFlags_GetBuffer());
      // Each scalar goes through Convert.ToInt16, which throws OverflowException outside -32768 to
      // 32767.
      result.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
      result.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
      result.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
      result.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
      result.Add(Convert.ToInt16(Ajuste.Interface.UnitPress)); // escolhe entre psi/bar
      result.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp)); // escolhas entre °F/°C
      result.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda)); // escolhas entre Lambda/АFR
      result.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed)); // escolhas entre Milhas/Kilometros

      result.Add(Convert.ToInt16(Ajuste.Interface.StartScreen)); //tela inicial
      result.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit)); //Limite para piscar a barra durante a operação
      // Each DashItem_GetBuffer result is appended in array order. An empty DashItems array writes
      // nothing between DashRPM_BarLimit and DemoTime.
      for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++) result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
      result.Add(Convert.ToInt16(Ajuste.Interface.DemoTime)); //Tempo de varredura na tela para demosntração do FlexTuner
      // FuelFlowUnit is passed to Strings.ToFixedArrayBytes with width 4.
      result.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4)); // Descrição Unidade Fluxo combustivel
      result.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty)); // Quantidade Adicional Dashs
      result.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow)); // Escolhas entre Kg/h e lb/h
      return result;
    }

    /// <summary>
    /// Positions 2, 3 and 18 to 31 are never set, so they stay false.
    /// </summary>
    private ByteArray InterfaceFlags_GetBuffer()
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT
      BitArray interfaceFlags = new BitArray(32, false);//18 elementos no enum porém o registro espera 32 (32 bits) com filler
      // BuzzerMode's bit 1 goes to position 0 and bit 0 to position 1, because BitArray indexes
      // the int least-significant-first.
      BitArray newValue = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
      interfaceFlags.Set(0, newValue[1]);
      interfaceFlags.Set(1, newValue[0]);
      interfaceFlags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
      interfaceFlags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
      interfaceFlags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
      interfaceFlags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
      interfaceFlags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
      // BackLightMode takes three positions in the same high-bit-first order. A value of 5 (binary
      // 101) sets 9 and 11 and clears 10.
      BitArray newValue1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
      interfaceFlags.Set(9, newValue1[2]);
      interfaceFlags.Set(10, newValue1[1]);
      interfaceFlags.Set(11, newValue1[0]);
      interfaceFlags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
      interfaceFlags.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
      // DragGame_Mode also uses three positions, with GetBit indexes 2, 1 and 0 at 14, 15 and 16.
      interfaceFlags.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
      interfaceFlags.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
      interfaceFlags.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
      interfaceFlags.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

      //gera o buffer para as linhas da tabela e concatena
      byte[] buffer = BitMisc.FromReverseBitArray(interfaceFlags);
      result.Add(buffer);

      return result;
    }

    /// <summary>
    /// Produces one dash record of eleven 16-bit fields. The Convert call for each field picks the
    /// signed or unsigned Add overload.
    /// </summary>
    private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
    {
      ByteArray result = new ByteArray();

      //replica a estrutura no FT
      result.Add(Convert.ToInt16(interfaceDashItem.Row));
      result.Add(Convert.ToInt16(interfaceDashItem.Column));
      result.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
      result.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
      // The reserved field is always written as an unsigned zero, which keeps the later fields at
      // their positions.
      result.Add(Convert.ToUInt16(0)); //reservado
      result.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
      result.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
      result.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
      result.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
      result.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
      result.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

      return result;
    }

    /// <summary>
    /// Appends one DashItem_GetBuffer record per DashItems_Secondary_1 entry, in the same layout as
    /// the main dash items. Any exception from a conversion reaches the caller.
    /// </summary>
    private ByteArray DashSecondary_1_GetBuffer()
    {
      ByteArray result = new ByteArray();

      try
      {
        for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++) result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
      }
      catch (Exception ex)
      {
        throw ex;
      }
      return result;
    }

    /// <summary>
    /// Works like the first secondary dash but reads DashItems_Secondary_2, so its length grows
    /// with that array.
    /// </summary>
    private ByteArray DashSecondary_2_GetBuffer()
    {
      ByteArray result = new ByteArray();

      try
      {
        for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++) result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
      }
      catch (Exception ex)
      {
        throw ex;
      }
      return result;
    }

    #endregion
  }
}
