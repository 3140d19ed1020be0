/*
 * Packs option flags and several settings groups from Ajuste.Config into byte buffers for
 * Converter_165. Each flag method starts from a fixed-width BitArray (16, 32 or 64 entries)
 * cleared to false and fills it in one of three ways: boolean options go one per index, enum or
 * numeric fields spread over consecutive indexes with the highest bit first, and some single bits
 * come from comparing an enum to one member. The filled array goes through
 * BitMisc.FromReverseBitArray and is wrapped in a ByteArray. The mech fuel, VVTI and cam sensor
 * methods write their flag word first, then scaled Int16 values, and the cam sensor adds a teeth
 * table padded to a fixed capacity. Bit indexes and the order of Add calls decide the output
 * layout, so moving either changes the bytes produced.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_165 : IConverter
  {
    #region Propriedades

    #endregion

    #region Métodos

    #region Auxinliares

    /// <summary>
    /// Every index from 0 to 63 is assigned here, so no bit keeps the cleared default.
    /// </summary>
    private ByteArray AuxOutFlags3_GetBuffer()//64 bits
    {
      ByteArray ret = new ByteArray();
      BitArray bits = new BitArray(64, false);
      bits[0] = Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput;
      bits[1] = Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput;
      bits[2] = Ajuste.Config.AuxOutFlags3.Burnout_InvertInput;
      bits[3] = Ajuste.Config.AuxOutFlags3.GearController_Ignition_En;

      // Convert.ToInt16 yields the enum's numeric value and throws OverflowException outside the
      // Int16 range. Putting it in a one-element Int32 array makes BitArray index 0 the least
      // significant bit. Only bits 2, 1 and 0 are copied, reversed into indexes 4 to 6: value 5
      // (binary 101) gives true, false, true. Value 9 would silently lose bit 3 and encode as 1.
      System.Collections.BitArray gearControllerSensorTypeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
      bits[4] = gearControllerSensorTypeBits[2];
      bits[5] = gearControllerSensorTypeBits[1];
      bits[6] = gearControllerSensorTypeBits[0];

      bits[7] = Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled;
      bits[8] = Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On;
      bits[9] = Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On;
      bits[10] = Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv;
      bits[11] = Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput;

      bits[12] = Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN;

      bits[13] = Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En;

      bits[14] = Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput;

      // Two-bit field, so values 0 to 3 fit. Value 2 (binary 10) sets bits[15] true and bits[16]
      // false.
      var wheelieCutStagesModeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
      bits[15] = wheelieCutStagesModeBits[1];
      bits[16] = wheelieCutStagesModeBits[0];

      bits[17] = Ajuste.Config.AuxOutFlags3.FuelPump_En;
      bits[18] = Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput;
      bits[19] = Ajuste.Config.AuxOutFlags3.AuxPump_En;
      bits[20] = Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput;

      bits[21] = Ajuste.Config.AuxOutFlags3.RPMBasedOut_En;
      bits[22] = Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput;

      bits[23] = Ajuste.Config.AuxOutFlags3.Eletro1_EN;

      bits[24] = Ajuste.Config.AuxOutFlags3.Eletro2_EN;

      bits[25] = Ajuste.Config.AuxOutFlags3.DiffCtrl_EN;

      // The button mode and H-bridge mode are two two-bit fields side by side, at indexes 26-27
      // and 28-29, each written high bit first.
      var diffCtrlBtnModeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
      bits[26] = diffCtrlBtnModeBits[1];
      bits[27] = diffCtrlBtnModeBits[0];

      var diffCtrlHBridgeModeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
      bits[28] = diffCtrlHBridgeModeBits[1];
      bits[29] = diffCtrlHBridgeModeBits[0];

      bits[30] = Ajuste.Config.AuxOutFlags3.LineLock_EN;
      bits[31] = Ajuste.Config.AuxOutFlags3.LineLock_Burnout;
      bits[32] = Ajuste.Config.AuxOutFlags3.LineLock_TwoStep;
      bits[33] = Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep;
      bits[34] = Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN;

      // Same two-bit pattern at indexes 35-36. Any bits of the source above bit 1 are dropped.
      var twoStepCANSourceBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
      bits[35] = twoStepCANSourceBits[1];
      bits[36] = twoStepCANSourceBits[0];

      bits[37] = Ajuste.Config.AuxOutFlags3.AC_EN;
      bits[38] = Ajuste.Config.AuxOutFlags3.AC_InvertOutput;
      bits[39] = Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput;
      bits[40] = Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput;
      bits[41] = Ajuste.Config.AuxOutFlags3.Nitro_InvertInput;
      bits[42] = Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput;
      bits[43] = Ajuste.Config.AuxOutFlags3.AC_InvertInput;
      bits[44] = Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En;

      bits[45] = Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En;

      var adjustChangerModeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
      bits[46] = adjustChangerModeBits[1];
      bits[47] = adjustChangerModeBits[0];

      bits[48] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv;
      bits[49] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv;
      bits[50] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv;
      bits[51] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv;
      bits[52] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv;
      bits[53] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv;
      bits[54] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_En;

      bits[55] = Ajuste.Config.AuxOutFlags3.PitLimit_En;

      // PitLimit_SwitchMode takes indexes 56-57, high bit first, between the enable bit at 55 and
      // the input inversion bit at 58.
      var pitLimitSwitchModeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
      bits[56] = pitLimitSwitchModeBits[1];
      bits[57] = pitLimitSwitchModeBits[0];

      bits[58] = Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput;
      bits[59] = Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En;
      bits[60] = Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput;
      bits[61] = Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En;
      bits[62] = Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En;
      bits[63] = Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput;

      // The whole array is converted in one call, so every assignment above must happen before
      // this line.
      byte[] a = BitMisc.FromReverseBitArray(bits);

      ret.Add(a);

      return ret;
    }
    /// <summary>
    /// Uses all 64 indexes. Multi-bit fields are split either through a BitArray or through
    /// BitMisc.GetBit, and a few bits come from enum equality tests.
    /// </summary>
    private ByteArray AuxOutFlags4_GetBuffer()//64 bits
    {
      ByteArray ret = new ByteArray();
      BitArray bits = new BitArray(64, false);

      // Two-bit mode at indexes 0-1, high bit first. Values above 3 lose their upper bits.
      var injLambdaFastProtModeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
      bits[0] = injLambdaFastProtModeBits[1];
      bits[1] = injLambdaFastProtModeBits[0];

      bits[2] = Ajuste.Config.AuxOutFlags4.GPS_En;
      bits[3] = Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En;
      bits[4] = Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En;
      bits[5] = Ajuste.Config.AuxOutFlags4.WheelSpeed_En;
      bits[6] = Ajuste.Config.AuxOutFlags4.GPSSpeed_En;
      bits[7] = Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En;
      bits[8] = Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En;
      bits[9] = Ajuste.Config.AuxOutFlags4.Idle_Speed_En;
      bits[10] = Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv;
      bits[11] = Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv;
      bits[12] = Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv;
      bits[13] = Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv;
      bits[14] = Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En;
      bits[15] = Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En;
      bits[16] = Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN;

      // True only for the ON member. Every other initialization mode encodes as false.
      bits[17] = Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON;

      bits[18] = Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On;
      bits[19] = Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On;
      bits[20] = Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn;
      bits[21] = Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En;
      bits[22] = Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En;
      bits[23] = Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn;

      // GetBit is called with position 1 and then 0, in the same high-then-low order as the
      // BitArray-based fields.
      bits[24] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1);
      bits[25] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0);

      bits[26] = Ajuste.Config.AuxOutFlags4.FlexFuel_En;
      bits[27] = Ajuste.Config.AuxOutFlags4.MechFuel_En;

      bits[28] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1);
      bits[29] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0);

      bits[30] = Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv;
      bits[31] = Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank;
      bits[32] = Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load;
      bits[33] = Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv;
      bits[34] = Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv;
      bits[35] = Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2;
      bits[36] = Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput;

      // Three positions (2, 1, 0) fill indexes 37-39, so this mode uses a three-bit slot.
      bits[37] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2);
      bits[38] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1);
      bits[39] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0);

      bits[40] = Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN;

      // Compared against the enum from AuxOutFlagsType, not AuxOutFlags4Type. Only Invertida sets
      // the bit.
      bits[41] = Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida;

      bits[42] = Ajuste.Config.AuxOutFlags4.Nitro2_TempEN;

      bits[43] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1);
      bits[44] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0);

      bits[45] = Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput;
      bits[46] = Ajuste.Config.AuxOutFlags4.FlyWheel_En;
      bits[47] = Ajuste.Config.AuxOutFlags4.ComVar_En;
      bits[48] = Ajuste.Config.AuxOutFlags4.VVTI_En;
      bits[49] = Ajuste.Config.AuxOutFlags4.Blip_En;
      bits[50] = Ajuste.Config.AuxOutFlags4.Blip_Button_Inv;

      bits[51] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1);
      bits[52] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0);

      bits[53] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1);
      bits[54] = BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0);

      // Only High sets the bit. Any other resolution value encodes as false.
      bits[55] = Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High;

      bits[56] = Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En;
      bits[57] = Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En;
      bits[58] = Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv;
      bits[59] = Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv;

      // Four-bit field in the last four indexes, values 0 to 15. Value 6 (binary 0110) gives
      // false, true, true, false at indexes 60 to 63.
      var gearDetectionModeNewBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
      bits[60] = gearDetectionModeNewBits[3];
      bits[61] = gearDetectionModeNewBits[2];
      bits[62] = gearDetectionModeNewBits[1];
      bits[63] = gearDetectionModeNewBits[0];

      byte[] a = BitMisc.FromReverseBitArray(bits);

      ret.Add(a);

      return ret;
    }

    #region Traction Ctrl Config
    /// <summary>
    /// Only indexes 0 to 27 are assigned. Indexes 28 to 63 stay false from the constructor.
    /// </summary>
    private ByteArray TractionCtrlFlags_GetBuffer()//64 bits
    {
      ByteArray ret = new ByteArray();
      BitArray bits = new BitArray(64, false);
      bits[0] = Ajuste.Config.TractionCtrlFlags.Enabled;

      // Activation_Mode is cast to int before the Int16 conversion. Its low three bits fill
      // indexes 1-3, high bit first.
      var bits1 = new System.Collections.BitArray(new Int32[] { Convert.ToInt16((int)Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
      bits[1] = bits1[2];
      bits[2] = bits1[1];
      bits[3] = bits1[0];
      bits[4] = Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv;
      bits[5] = Ajuste.Config.TractionCtrlFlags.MaxSpeed_En;
      bits[6] = Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En;
      bits[7] = Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En;

      var initializationModeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
      bits[8] = initializationModeBits[1];
      bits[9] = initializationModeBits[0];

      // Three-bit selection mode at 10-12. It is followed by eight input inversion flags at 13-20,
      // in the order tables 1-6, then up, then down.
      var selectionModeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
      bits[10] = selectionModeBits[2];
      bits[11] = selectionModeBits[1];
      bits[12] = selectionModeBits[0];
      bits[13] = Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv;
      bits[14] = Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv;
      bits[15] = Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv;
      bits[16] = Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv;
      bits[17] = Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv;
      bits[18] = Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv;
      bits[19] = Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv;
      bits[20] = Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv;

      // Three-bit control mode at 21-23. The three actuator choices and output inversion follow at
      // 24-27.
      var controlModeBits = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
      bits[21] = controlModeBits[2];
      bits[22] = controlModeBits[1];
      bits[23] = controlModeBits[0];

      bits[24] = Ajuste.Config.TractionCtrlFlags.Actuator_Retard;
      bits[25] = Ajuste.Config.TractionCtrlFlags.Actuator_CUT;
      bits[26] = Ajuste.Config.TractionCtrlFlags.Actuator_ETC;
      bits[27] = Ajuste.Config.TractionCtrlFlags.Output_Inv;

      ret.Add(BitMisc.FromReverseBitArray(bits));
      return ret;
    }
    #endregion

    #region Generic Output Config
    /// <summary>
    /// Encodes one generic output passed in by the caller, so each output gets its own 16-bit word.
    /// Indexes 0 to 11 are used and 12 to 15 stay false. The three enum fields each take three bits
    /// (values 0 to 7), high bit first.
    /// </summary>
    private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)//16 bits
    {
      ByteArray ret = new ByteArray();
      BitArray bits = new BitArray(16, false);
      bits[0] = genericOutput.Enabled;
      // ActivationMode 3 (binary 011) gives bits[1] false, bits[2] true and bits[3] true.
      BitArray bits1 = new BitArray(new Int32[] { Convert.ToInt16((int)genericOutput.ActivationMode) });
      bits[1] = bits1[2];
      bits[2] = bits1[1];
      bits[3] = bits1[0];
      BitArray bits2 = new BitArray(new Int32[] { Convert.ToInt16((int)genericOutput.InputSource) });
      bits[4] = bits2[2];
      bits[5] = bits2[1];
      bits[6] = bits2[0];
      bits[7] = genericOutput.InputInverted;
      BitArray bits3 = new BitArray(new Int32[] { Convert.ToInt16((int)genericOutput.OutputMode) });
      bits[8] = bits3[2];
      bits[9] = bits3[1];
      bits[10] = bits3[0];
      bits[11] = genericOutput.OutputInverted;

      byte[] a = BitMisc.FromReverseBitArray(bits);

      ret.Add(a);
      return ret;
    }
    #endregion

    #region Mech Fuel Config
    /// <summary>
    /// Layout: the 16-bit flag word, then RPM_Lo and RPM_Hi, then eight timing values as on/off
    /// pairs for Ign, T1, T2 and T3. That makes ten Int16 values after the flags.
    /// </summary>
    private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
    {
      ByteArray ret = new ByteArray();
      ret.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
      // Convert.ToInt16 throws OverflowException when the value is outside -32768 to 32767.
      ret.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
      ret.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
      // Dividing by 0.01 stores hundredths. 12.34 becomes 1234 after Convert.ToInt16 rounds the
      // double to the nearest integer, with halves going to even. Magnitudes above 327.67 overflow
      // and throw.
      ret.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
      ret.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
      ret.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
      ret.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
      ret.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
      ret.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
      ret.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
      ret.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
      return ret;
    }
    /// <summary>
    /// Only indexes 0 to 2 carry options. The rest of the 16-bit word stays false.
    /// </summary>
    private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)//16 bits
    {
      BitArray bits = new BitArray(16, false);
      bits[0] = mechFuelStageFlags.Enabled;
      bits[1] = mechFuelStageFlags.Output_Inv;
      bits[2] = mechFuelStageFlags.Transbrake_On;

      byte[] a = BitMisc.FromReverseBitArray(bits);

      ByteArray ret = new ByteArray();
      ret.Add(a);
      return ret;
    }
    #endregion

    #region VVTI
    /// <summary>
    /// Layout: the 16-bit flag word, then frequency, three duty values and three PID gains, each as
    /// Int16.
    /// </summary>
    private ByteArray VVTI_GetBuffer(VVTISettings vvti)
    {
      ByteArray ret = new ByteArray();
      ret.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
      ret.Add(Convert.ToInt16((vvti.Output_Freq)));
      // Duty values are stored in tenths. 45.5 becomes 455.
      ret.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
      ret.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
      ret.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
      // Gains are stored in thousandths. 1.25 becomes 1250, so a gain above 32.767 in magnitude
      // overflows Int16 and throws.
      ret.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
      ret.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
      ret.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
      return ret;
    }
    /// <summary>
    /// Indexes 0 to 4 are used. Sensor_Type takes two bits, high first, and Actuator_Mode
    /// contributes only bit 0, so any higher bits are dropped.
    /// </summary>
    private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
    {
      BitArray bits = new BitArray(16, false);
      bits[0] = vVTIFlags.Enabled;
      bits[1] = BitMisc.GetBit(vVTIFlags.Sensor_Type, 1);
      bits[2] = BitMisc.GetBit(vVTIFlags.Sensor_Type, 0);
      bits[3] = vVTIFlags.Output_Inv;
      bits[4] = BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0);

      byte[] a = BitMisc.FromReverseBitArray(bits);

      ByteArray ret = new ByteArray();
      ret.Add(a);

      return ret;
    }
    #endregion

    #region Cam Sync Setup

    /// <summary>
    /// Each entry is written as two UInt16 values, start then end. The table is then padded so at
    /// least CAMSYNCSETUPTABLECAPACITY entries are emitted.
    /// </summary>
    private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
    {
      ByteArray ret = new ByteArray();
      CamSyncSetupItem camSyncSetupItem = null;
      // Entries follow the enumeration order of Table.Keys. The key values themselves are not
      // written.
      foreach (int item in table.Table.Keys)
      {
        camSyncSetupItem = table.Table[item];
        // Tooth positions are multiplied by 10, so 12.5 becomes 125. Negative values, or values
        // above 6553.5, throw OverflowException in Convert.ToUInt16.
        ret.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart * 10.0));
        ret.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd * 10.0));
      }

      // Fills the remaining slots with items from a freshly constructed CamSyncSetupItem. With
      // capacity 8 and 3 stored entries, five filler entries follow. When Count reaches or exceeds
      // capacity the bound is zero or negative, and nothing is added.
      for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
      {
        camSyncSetupItem = new CamSyncSetupItem();
        ret.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart));
        ret.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd));
      }

      return ret;
    }

    #endregion

    #region Cam Sensor
    /// <summary>
    /// Layout: the flag word, position, window and tolerance as Int16, then the variable-length
    /// teeth table last.
    /// </summary>
    private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
    {
      ByteArray ret = new ByteArray();
      ret.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
      // Sensor_Position is stored in tenths, so 90.5 becomes 905. Sensor_Window goes in unscaled,
      // and tolerance is again in tenths.
      ret.Add(Convert.ToInt16((camSensor.Sensor_Position / 0.1)));
      ret.Add(Convert.ToInt16((camSensor.Sensor_Window)));
      ret.Add(Convert.ToInt16((camSensor.Teeth_Tolerance / 0.1)));
      ret.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

      return ret;
    }
    /// <summary>
    /// Indexes 0 to 4 are used: an edge bit, then two two-bit fields written high bit first.
    /// </summary>
    private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
    {
      BitArray bits = new BitArray(16, false);
      // True only when the border is Descida. Every other border value encodes as false.
      bits[0] = camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida;
      bits[1] = BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1);
      bits[2] = BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0);
      bits[3] = BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1);
      bits[4] = BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0);

      byte[] a = BitMisc.FromReverseBitArray(bits);

      ByteArray ret = new ByteArray();
      ret.Add(a);

      return ret;
    }
    #endregion

    #region eGate
    /// <summary>
    /// 32-bit word with indexes 0 to 26 assigned. Indexes 27 to 31 stay false.
    /// </summary>
    private ByteArray EGateCtrlFlags_GetBuffer()//32 bits
    {
      ByteArray ret = new ByteArray();
      BitArray bits = new BitArray(32, false);

      bits[0] = Ajuste.Config.EGateCtrl_Flags.Enabled;
      // Mode and OperationType each take four bits (values 0 to 15), high bit first, at indexes
      // 1-4 and 5-8.
      BitArray modeBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
      bits[1] = modeBits[3];
      bits[2] = modeBits[2];
      bits[3] = modeBits[1];
      bits[4] = modeBits[0];
      BitArray operationTypeBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
      bits[5] = operationTypeBits[3];
      bits[6] = operationTypeBits[2];
      bits[7] = operationTypeBits[1];
      bits[8] = operationTypeBits[0];
      bits[9] = Ajuste.Config.EGateCtrl_Flags.BoostPlus_En;
      bits[10] = Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V;
      // Six-bit field at 11-16, values 0 to 63. Value 37 (binary 100101) gives true, false, false,
      // true, false, true.
      BitArray controlReactionBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
      bits[11] = controlReactionBits[5];
      bits[12] = controlReactionBits[4];
      bits[13] = controlReactionBits[3];
      bits[14] = controlReactionBits[2];
      bits[15] = controlReactionBits[1];
      bits[16] = controlReactionBits[0];
      bits[17] = Ajuste.Config.EGateCtrl_Flags.ALS_En;
      bits[18] = Ajuste.Config.EGateCtrl_Flags.OffSet_En;
      bits[19] = Ajuste.Config.EGateCtrl_Flags.IdlePos_En;
      // Two-bit idle position mode at 20-21. Values above 3 lose their upper bits.
      BitArray idlePosModeBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
      bits[20] = idlePosModeBits[1];
      bits[21] = idlePosModeBits[0];
      bits[22] = Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl;
      bits[23] = Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated;
      bits[24] = Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated;
      bits[25] = Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En;
      bits[26] = Ajuste.Config.EGateCtrl_Flags.Vago00;

      byte[] a = BitMisc.FromReverseBitArray(bits);

      ret.Add(a);

      return ret;
    }
    #endregion

    #endregion

    #endregion

  }
}
