using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Functions;
#region Usings

using System;
using System.ComponentModel;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;

#endregion

namespace FTManager_Bll.FTAdjust.Configuration
{
   /// <summary>
   /// Configuration Parameter
   /// </summary>
   [Serializable]
   public partial class Config
   {
      #region Properties

      /// <summary>
      /// The class has no constructor and no initializers, so every array and nested settings
      /// object starts as null and every number as zero until a loader or caller assigns it. Code
      /// that reads a fresh instance has to allow for null references.
      /// </summary>
      public Double CamSync_Teeth_Tolerance { get; set; }

      /// <summary>
      /// ExpandableObjectConverter lets a property editor show this object as a collapsible entry
      /// with its own properties beneath it. Without it, the entry would show only the object's
      /// text form and its fields could not be edited in place.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public CamSensorSettings CamSensor_Intake_1 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public CamSensorSettings CamSensor_Intake_2 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public CamSensorSettings CamSensor_Exaust_1 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public CamSensorSettings CamSensor_Exaust_2 { get; set; }

      /// <summary>
      /// The gear arrays carry no length of their own and nothing here checks them. Any code that
      /// indexes them by gear has to agree on the count and check the bounds.
      /// </summary>
      public Double[] GearRPMDrop_NEW { get; set; }

      public Double[] GearSpeedRatio_NEW { get; set; }

      public Double[] GearAnalogLevels_NEW { get; set; }

      public Double[] GearChangeOutRpm_NEW { get; set; }

      public Double[] ShiftAlertRpmGear_NEW { get; set; }

      public Double[] GearCtrl_Cut_Duration_NEW { get; set; }

      public Double[] GearCtrl_Cut_Ign_NEW { get; set; }

      public Double[] GearCtrl_Cut_Level_NEW { get; set; }

      public Double[] WSTGT_Target_Fast_Gear_NEW { get; set; }

      public Double[] GearChangeOut_PowerRed_Dur_NEW { get; set; }

      public Double[] GearChangeOut_PowerRed_Ign_NEW { get; set; }

      public Double[] GearChangeOut_PowerRed_Cut_NEW { get; set; }

      public Double[] GearDetect_Delay_NEW { get; set; }

      public Double[] TractionCtrl_Gear_Map { get; set; }

      /// <summary>
      /// Nothing in this class keeps the On and Off pressures apart or in order. Any rule between
      /// them belongs to whatever reads them.
      /// </summary>
      public Double BrakePressureOn { get; set; }

      public Double BrakePressureOff { get; set; }

      /// <summary>
      /// This flags object is edited as a group of sub-entries in the property editor.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public ShifterFlagsType ShifterFlags { get; set; }

      /// <summary>
      /// The class sets no length for this array and does not tie it to Shifter_PWM_Duty or to the
      /// gear count.
      /// </summary>
      public Double[] Shifter_Analog_Volts { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxInMap Shifter_Position_Map { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxFlagsType AutoGearboxFlags { get; set; }

      /// <summary>
      /// The ten solenoid output entries below share one type. Each one is a separate instance that
      /// is null until it is assigned, so setting one does not set the others.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_Sol_1 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_Sol_2 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_Sol_3 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_Sol_4 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_Sol_5 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_Sol_6 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_Sol_7 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_Sol_8 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_PRESS { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutConfig AutoGearboxOut_Cfg_ACC { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutMap AutoGearboxOut_Map_Up { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutMap AutoGearboxOut_Map_Down { get; set; }

      /// <summary>
      /// The class does not tie the length of this array to AutoGearbox_Speed_Min or to
      /// AutoGearbox_Downshift_Speed_Max.
      /// </summary>
      public Double[] AutoGearbox_RPM_Max { get; set; }

      public Double[] AutoGearbox_Speed_Min { get; set; }

      /// <summary>
      /// This class does not enforce Min below Max. The pair is stored exactly as it is given.
      /// </summary>
      public Double Lockup_DC_Min { get; set; }

      public Double Lockup_DC_Max { get; set; }

      public Double Lockup_Ramp_On { get; set; }

      public Double Lockup_Ramp_Off { get; set; }

      public Double Lockup_Gear_Min { get; set; }

      public Double Lockup_EngTemp_Min { get; set; }

      public Double Lockup_TransTemp_Min { get; set; }

      public Double Lockup_TransTemp_Force { get; set; }

      public Double Lockup_Up_DisTime { get; set; }

      public Double Lockup_Down_DisTime { get; set; }

      public Double Lockup_Brake_RPM { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public LockupFlagsType LockupFlags { get; set; }

      /// <summary>
      /// This output frequency is an Int32, while nearly every other setting is a Double.
      /// Fractional frequencies cannot be stored here, and serialized data must keep it as an
      /// integer.
      /// </summary>
      public Int32 Lockup_Out_Frequency { get; set; }

      public Double AutoGearbox_Change_MinTmr { get; set; }

      public Double Shifter_Anl_Window { get; set; }

      public Double GearChangeOut_Cut_RPM_Min { get; set; }

      public Double AutoGearbox_2step_OilPress_Ctrl { get; set; }

      /// <summary>
      /// This entry expands in the editor. AuxOutFlags7 further down has no converter attribute of
      /// its own, so how it displays depends only on its type.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AuxOutFlags5Type AuxOutFlags5 { get; set; }

      /// <summary>
      /// Output Map 2 Setup Hi Value
      /// </summary>
      public Double MapOut2_HiVal { get; set; }

      /// <summary>
      /// Output Map 2 Setup Low Value
      /// </summary>
      public Double MapOut2_LoVal { get; set; }

      /// <summary>
      /// Output Map 2 Setup RPM Value
      /// </summary>
      public Double MapOut2_RPM { get; set; }

      /// <summary>
      /// Output Map 2 Setup TPS Value
      /// </summary>
      public Double MapOut2_TPS { get; set; }

      public Double Bracket_Bump_UP { get; set; }

      public Double Bracket_Bump_DN { get; set; }

      public Double Bracket_SuperBump { get; set; }

      public Double TwoStep_Launch_Delay_2 { get; set; }

      public Double TwoStep_Cut_RPM_2 { get; set; }

      public Double TwoStep_Cut_RPM_2_Time { get; set; }

      public Double Bracket_Self_Time { get; set; }

      public Double Bracket_Opp_Time { get; set; }

      public Double[] Shifter_PWM_Duty { get; set; }

      /// <summary>
      /// Unlike the Up and Down output maps above, this property has no ExpandableObjectConverter.
      /// Its display in the editor depends only on its own type.
      /// </summary>
      public AutoGearboxOutTransbreak AutoGearboxOut_Map_Transb { get; set; }

      public Double Idle_AutoGearbox_Corr { get; set; }

      public Double Shifter_PWM_Window { get; set; }

      public Double[] AutoGearbox_Downshift_Speed_Max { get; set; }

      public Double TwoStep_Cut_P_Gain { get; set; }

      public Double TwoStep_Cut_I_Gain { get; set; }

      public Double TwoStep_Cut_D_Gain { get; set; }

      public Double Nitro1_PedalingReturnPerc { get; set; }

      public Double Nitro2_PedalingReturnPerc { get; set; }

      public Double LineLock_Tps_Min { get; set; }

      public Double VVTI_InitialDelay { get; set; }

      public Double VVTI_AcionarAcimaDe_Temp { get; set; }

      public Double Starter_Btn_RPM { get; set; }

      public Double Starter_Btn_Timeout { get; set; }

      public Double AutoGearbox_Gear_Min_Timer { get; set; }

      public Double AutoGearbox_Gear_Sustain_Timer { get; set; }

      public Double AutoGearbox_Gear_Sustain_TPS { get; set; }

      public Double GearChange_Out_TPS_Min { get; set; }

      public Double P2P_ETC_Opening { get; set; }

      public Double P2P_Timeout { get; set; }

      public Double Inj_Lambda_GearProt_Time { get; set; }

      public Double Wstgt2_Target_Single { get; set; }

      public Double Wstgt2_MinTPS_Value { get; set; }

      public Double Wstgt2_MinMAP_Value { get; set; }

      public Double Wstgt2_Progout_MinTPS { get; set; }

      public Double Wstgt2_Progout_MaxTPS { get; set; }

      public Double Wstgt2_Off_Delay { get; set; }

      public Double Wstgt2_Target_Burnout { get; set; }

      public Double Wstgt2_Target_TwoStep { get; set; }

      public Double Wstgt2_Target_ThreeStep { get; set; }

      public Double Wstgt2_Boostp_Increment { get; set; }

      /// <summary>
      /// The frequency is an Int32, like the other output frequencies in this class. The gains that
      /// follow are Doubles.
      /// </summary>
      public Int32 Wstgt2_Output_Freq { get; set; }

      public Double Wstgt2_P_Gain { get; set; }

      public Double Wstgt2_I_Gain { get; set; }

      public Double Wstgt2_D_Gain { get; set; }

      public Double Wstgt2_Co2Bottle_Press { get; set; }

      /// <summary>
      /// This flags entry expands in the editor as a group of sub-entries.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public WstgtFlagsType Wstgt2Flags { get; set; }

      public Double Wstgt2_Max_MapPress { get; set; }

      public Double Wstgt2_Max_MapPress_TwoStep { get; set; }

      public Double Wstgt2_Target_Fast_Single { get; set; }

      public Double Wstgt2_Target_PreLaunch { get; set; }

      /// <summary>
      /// The class does not tie the length of this array to WSTGT_Target_Fast_Gear_NEW or to
      /// EGateCtrl_Target_Fast_Gear.
      /// </summary>
      public Double[] Wstgt2_Target_Fast_Gear_NEW { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AuxOutFlags6Type AuxOutFlags6 { get; set; }

      public Double ALS_TPS_Max { get; set; }

      public Double ALS_RPM_Min { get; set; }

      public Double ALS_Ign_Timing { get; set; }

      public Double ALS_Ign_Cut { get; set; }

      public Double ALS_Inj_Comp { get; set; }

      public Double ALS_ETC_Opening { get; set; }

      public Double ALS_Timeout { get; set; }

      public Double ALS_Delay { get; set; }

      public Double Lambda_ALS_Target { get; set; }

      public Double Wstgt1_ALS_Target { get; set; }

      public Double Wstgt2_ALS_Target { get; set; }

      public Double ALS_Ramp_Time { get; set; }

      public Double Alert_MinOilPress_RPM_Time { get; set; }

      public Double Gearchgmngr_Lock_Time { get; set; }

      /// <summary>
      /// This flags property has no converter attribute, so it expands in the editor only if its
      /// type supplies one.
      /// </summary>
      public GearChangeManagerFlagsType Gearchgmngr_Flags { get; set; }

      /// <summary>
      /// The UP and DN arrays are separate references with no shared length. Code that reads them
      /// per gear must check each one.
      /// </summary>
      public Double[] Gearchgmngr_UP_Auto_RPM_Gear { get; set; }

      public Double[] Gearchgmngr_UP_PwrRed_Dur { get; set; }

      public Double[] Gearchgmngr_UP_PwrRed_Ign { get; set; }

      public Double[] Gearchgmngr_UP_PwrRed_Cut { get; set; }

      public Double Gearchgmngr_UP_PwrRed_Delay { get; set; }

      public Double Gearchgmngr_UP_Out_Pulse { get; set; }

      public Double[] Gearchgmngr_DN_Auto_RPM_Gear { get; set; }

      public Double[] Gearchgmngr_DN_PwrRed_Dur { get; set; }

      public Double[] Gearchgmngr_DN_PwrRed_Ign { get; set; }

      public Double[] Gearchgmngr_DN_PwrRed_Cut { get; set; }

      public Double Gearchgmngr_DN_PwrRed_Delay { get; set; }

      public Double Gearchgmngr_DN_Out_Pulse { get; set; }

      public Double Gearchgmngr_DN_ETC_Opening { get; set; }

      public Double Gearchgmngr_DN_ETC_Timeout { get; set; }

      public Double Gearchgmngr_DN_RPM_Max { get; set; }

      public Double Gearchgmngr_DN_TPS_Max { get; set; }

      public Double Gearchgmngr_DN_PwrRed_TPS_Min { get; set; }

      public Double Gearchgmngr_DN_PwrRed2_Ign { get; set; }

      public Double Gearchgmngr_DN_PwrRed2_Cut { get; set; }

      public Double Gearchgmngr_DN_PwrRed2_Dur { get; set; }

      /// <summary>
      /// The minimum and maximum pressures are stored independently. Their order is not checked
      /// here.
      /// </summary>
      public Double AirCompressor_Press_Min { get; set; }

      public Double AirCompressor_Press_Max { get; set; }

      public Double AirCompressor_ON_MinTime { get; set; }

      public Double AirCompressor_OFF_MinTime { get; set; }

      public Double Gearchgmngr_DN_Schedule_TPS { get; set; }

      public Double Gearchgmngr_DN_Schedule_Timeout { get; set; }

      /// <summary>
      /// This flags property has no ExpandableObjectConverter here, unlike the other flag groups.
      /// </summary>
      public EGateFlagsType EGateCtrl_Flags { get; set; }

      public Double EGateCtrl_IdlePos_TPS_Value { get; set; }

      public Double EGateCtrl_IdlePos_Value { get; set; }

      public Double EGateCtrl_Target_Single { get; set; }

      public Double EGateCtrl_Target_Burnout { get; set; }

      public Double EGateCtrl_Target_TwoStep { get; set; }

      public Double EGateCtrl_Target_ThreeStep { get; set; }

      public Double EGateCtrl_BoostP_Increment { get; set; }

      public Double EGateCtrl_Target_PreLaunch { get; set; }

      public Double EGateCtrl_Target_ALS { get; set; }

      /// <summary>
      /// Each gate output has its own Int32 frequency and its own gain set. Changing one does not
      /// change the other.
      /// </summary>
      public Int32 EGate1CtrlPos_Output_Freq { get; set; }

      public Double EGate1CtrlPos_P_Gain { get; set; }

      public Double EGate1CtrlPos_I_Gain { get; set; }

      public Double EGate1CtrlPos_D_Gain { get; set; }

      public Double EGate1Ctrl_DeadBandPos { get; set; }

      public Int32 EGate2CtrlPos_Output_Freq { get; set; }

      public Double EGate2CtrlPos_P_Gain { get; set; }

      public Double EGate2CtrlPos_I_Gain { get; set; }

      public Double EGate2CtrlPos_D_Gain { get; set; }

      public Double EGate2Ctrl_DeadBandPos { get; set; }

      public Double EGateCtrlMap_P_Gain { get; set; }

      public Double EGateCtrlMap_I_Gain { get; set; }

      public Double EGateCtrlMap_D_Gain { get; set; }

      public Double Alert_EGate_Overheat_Val { get; set; }

      public Double EGateCtrl_Target_Fast_Single { get; set; }

      public Double[] EGateCtrl_Target_Fast_Gear { get; set; }

      public Double EGateCtrl_Offset_Value { get; set; }

      public Double EGateCtrl_CtrlInitPerc_Value { get; set; }

      public Double EGateCtrl_IntegralWindUp_Value { get; set; }

      public Double EGateCtrl_D_Deadband_Value { get; set; }

      public Double ExtCtrl_RPM { get; set; }

      public Double ExtCtrl_MAP { get; set; }

      public Double ExtCtrl_TPS { get; set; }

      public Double TacoPwmPulses { get; set; }

      public Double[] ExtIgn_Position { get; set; }

      public Double EgateControlReactionAdv_Value { get; set; }

      public Double EgateControlPreLoadClosedRPMMin_Value { get; set; }

      public Double EgateControlPreLoadClosedTPSMin_Value { get; set; }

      public Double EgateControlPreLoadClosedMAPMin_Value { get; set; }

      #region Fuel Calc
      /// <summary>
      /// This region holds a single property. The other FuelCalc settings sit outside it, after
      /// EngineFlags2.
      /// </summary>
      public Double FuelTankCapacity_Value { get; set; }
      #endregion

      #region Engine group 31 1 to 31 8 flags
      /// <summary>
      /// This property has no ExpandableObjectConverter, so how it displays depends on its own
      /// type.
      /// </summary>
      public EngineFlags2Type EngineFlags2 { get; set; }
      #endregion

      public Double FuelCalc_Consu_Factor { get; set; }

      public Double FuelCalc_Consu_Total { get; set; }

      public Double FuelCalc_Odometer_Initial { get; set; }

      public Double FuelCalc_Fuel_Density { get; set; }

      public AuxOutFlags7Type AuxOutFlags7 { get; set; }

      public Double FuelCalc_BFSC { get; set; }

      public Double Bracket_PreStagingTimer { get; set; }

      public Double ThrottleStop_LaunchDelay { get; set; }

      public Double ThrottleStop_Timer1On { get; set; }

      public Double ThrottleStop_Timer2Off { get; set; }

      public Double ThrottleStop_TimerBumpDown { get; set; }

      public Double ThrottleStop_TimerBumpUp { get; set; }

      public Double ThrottleStop_TimerSuperBump { get; set; }

      /// <summary>
      /// The Up and Down intermediate maps are independent instances of one type, and both are null
      /// until assigned.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutIntermMap AutoGearboxOut_Interm_Map_Up { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutIntermMap AutoGearboxOut_Interm_Map_Down { get; set; }

      /// <summary>
      /// The class sets no length for these timer arrays and does not tie them to each other.
      /// </summary>
      public Double[] AutoGearBox_Gear_Comp_Timer { get; set; }

      public Double[] AutoGearBox_Gear_Detect_Timer { get; set; }

      public Double HardCut_Ign_FixedValue { get; set; }

      /// <summary>
      /// The minimum and maximum battery alert values are stored separately. Their order is not
      /// checked here.
      /// </summary>
      public Double Alert_DTC_BatVMin { get; set; }

      public Double Alert_DTC_BatVMax { get; set; }

      /// <summary>
      /// EGO Fault Deta RPM Above
      /// </summary>
      public Double Alert_DTC_Delta_RPM { get; set; }

      /// <summary>
      /// EGO Fault Deta MAP Above
      /// </summary>
      public Double Alert_DTC_Delta_MAP { get; set; }

      public Double Alert_DTC_EngineTemp_Min { get; set; }

      public Double Alert_DTC_EngineTemp_Max { get; set; }

      public Double Alert_DTC_EngineTemp_Time { get; set; }

      public Double Alert_DTC_AirTemp_Min { get; set; }

      public Double Alert_DTC_AirTemp_Max { get; set; }

      /// <summary>
      /// The property and its type share one name. Inside this class, the bare name means the
      /// property unless the type is qualified.
      /// </summary>
      public MAFSetupTable MAFSetupTable { get; set; }

      /// <summary>
      /// This count is stored as a Double. Nothing here links it to the contents of MAFSetupTable.
      /// </summary>
      public Double MAF_RowQtt { get; set; }

      /// <summary>
      /// Setup a value to add TPS when doing NO Wake Feature, Misfire (value should be 16-23%)
      /// </summary>
      public Double NoWake_ETC_Comp { get; set; }

      /// <summary>
      /// Setup Value for ETC Max TPS when doing in reverse to prevent excessive opening
      /// </summary>
      public Double ETCMaxTPSOpen_Rev { get; set; }

      /// <summary>
      /// ETCMax Mode 1 Opening (Lo Range) (0-127%)
      /// </summary>
      public Double ETCMaxOpen_Mode1 { get; set; }

      /// <summary>
      /// ETCMax Mode 2 Opening (Reg Range) (0-127%)
      /// </summary>
      public Double ETCMaxOpen_Mode2 { get; set; }

      /// <summary>
      /// ETCMax Mode 3 Opening (Hi Range) (0-127%)
      /// </summary>
      public Double ETCMaxOpen_Mode3 { get; set; }

      /// <summary>
      /// The following settings carry no range checks. Any value a Double holds can be assigned.
      /// </summary>
      public Double DtLoggerStartTPS { get; set; }

      public Double TractionCtrlAddBoost { get; set; }

      public Double TractionCtrlRemoveBoost { get; set; }

      /// <summary>
      /// N2FX for ECM23
      /// </summary>
      public Double PWC_ForwardDelay { get; set; }

      /// <summary>
      /// The ten timing entries mirror the ten solenoid output entries above, one for each
      /// solenoid. Each is a separate nullable instance.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_1 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_2 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_3 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_4 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_5 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_6 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_7 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_8 { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_PRESS { get; set; }

      [TypeConverter(typeof(ExpandableObjectConverter))]
      public AutoGearboxOutTimeConfig AutoGearboxOut_Cfg_Time_Sol_ACC { get; set; }

      /// <summary>
      /// The property and its type share one name, and it has no ExpandableObjectConverter.
      /// </summary>
      public AutoGearBox_Pwm_Table AutoGearBox_Pwm_Table { get; set; }

      public Double LaunchCtrl_MinTPS { get; set; }

      /// <summary>
      /// This value is stored separately from BrakePressureOn, BrakePressureOff and the servo brake
      /// pressures. None of them is derived from another.
      /// </summary>
      public Double LaunchCtrl_MinBrakePress { get; set; }

      public Double TractionCtrl_ActMax_Torque { get; set; }

      #region EV Settings
      /// <summary>
      /// this value will represent to the ECU the max amperage that the inverter supports
      /// </summary>
      public Double EV_Inv_Max_Amp { get; set; }

      /// <summary>
      /// this value will represent to the ECU the nominal amperage of the engine
      /// </summary>
      public Double EV_Eng_Nom_Amp { get; set; }

      /// <summary>
      /// this value will represent to the ECU the maximum slip when doing Regen
      /// </summary>
      public Double EV_Regen_Max_Slip { get; set; }

      /// <summary>
      /// this value will represent to the ECU the maximum speed to allow Regen
      /// </summary>
      public Double EV_Regen_Only_Speed { get; set; }

      /// <summary>
      /// UTV Maps flags
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public UTVMapsType EV_UTVMaps { get; set; }

      /// <summary>
      /// Time to validade throttle position to allow engine torque
      /// </summary>
      public Double EV_EPedalPos_TimeTrig { get; set; }

      /// <summary>
      /// Clutch Pedal pressure value to begin detecting for shifting gears
      /// </summary>
      public Double EV_ClutchPedalPressToDetect { get; set; }

      /// <summary>
      /// Minimum percentage of Battey Charge status
      /// (or Voltage for some system)
      /// to allow torque being sent to the Motor Controller
      /// </summary>
      public Double EV_BattChargeMinToAllowTorque { get; set; }

      /// <summary>
      /// Maximum percentage of Battey Charge status
      /// (or Voltage for some system)
      /// to allow Regen being sent to the Motor Controller
      /// </summary>
      public Double EV_BattChargeMaxToAllowRegen { get; set; }

      /// <summary>
      /// BMS Models
      /// </summary>
      public Double EV_BmsModels { get; set; }

      /// <summary>
      /// INVERTER Models
      /// </summary>
      public Double EV_InverterModels { get; set; }

      /// <summary>
      /// Maximum Positive Torque that will be sent to inverter
      /// </summary>
      public Double EV_MaxPosTorque { get; set; }

      /// <summary>
      /// Maximum Negative Torque that will be sent to inverter
      /// </summary>
      public Double EV_MaxNegTorque { get; set; }
      #endregion EV Settings

      /// <summary>
      /// DC/DC Flags type
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public EV_DcDcFlags EV_DcDcFlags { get; set; }

      /// <summary>
      /// Minimum Voltage Enbale for DC/DC
      /// </summary>
      public Double EV_DCDCMinVoltage { get; set; }

      /// <summary>
      /// Maximum Voltage Enbale for DC/DC
      /// </summary>
      public Double EV_DCDCMaxVoltage { get; set; }

      /// <summary>
      /// Minimum HV Battery SoC to Enbale DC/DC
      /// </summary>
      public Double EV_DCDCMinHVBatSOC { get; set; }

      /// <summary>
      /// Do you want the ECU driving the Water Pump always on?
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public EV_WaterPumpFlags EV_WaterPumpFlags { get; set; }

      /// <summary>
      /// What is the temperature (in Celsius) that the Water pump should be above?
      /// </summary>
      public Double EV_WaterPumpMaxTemp { get; set; }

      /// <summary>
      /// When the water pump is on, what temp should it keep the engine above?
      /// </summary>
      public Double EV_WaterPumpMinTemp { get; set; }

      /// <summary>
      /// Display enable flags
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public EV_EnablaDisplayFlags EV_EnablaDisplayFlags { get; set; }

      /// <summary>
      /// How many samples to use for the moving average filter
      /// </summary>
      public Double EV_MovingAverageSampleQty { get; set; }

      /// <summary>
      /// How often are samples collected
      /// </summary>
      public Double EV_MovingAverageSampleTimeMs { get; set; }

      /// <summary>
      /// Creeping mode Torque Limit param
      /// </summary>
      public Double EV_CreepingTorqueLimit { get; set; }

      /// <summary>
      /// Speed Target for Creeping mode
      /// </summary>
      public Double EV_CreepingSpeedTarget { get; set; }

      /// <summary>
      /// RPM Target for Creeping mode
      /// </summary>
      public Double EV_CreepingRPMTarget { get; set; }

      /// <summary>
      /// Creeping control flags
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public EV_CreepingFlags EV_CreepingFlags { get; set; }

      /// <summary>
      /// Creeping PID proportional gain
      /// </summary>
      public Double EV_CreepingPID_Proportional { get; set; }

      /// <summary>
      /// Creeping PID integral gain
      /// </summary>
      public Double EV_CreepingPID_Integral { get; set; }

      /// <summary>
      /// Creeping PID derivative gain
      /// </summary>
      public Double EV_CreepingPID_Derivative { get; set; }

      /// <summary>
      /// Reverse Control flags
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public EV_ReverseCtrlFlags EV_ReverseCtrlFlags { get; set; }

      /// <summary>
      /// Reverse mode Torque Limit param
      /// </summary>
      public Double EV_ReverseTorqueLimit { get; set; }

      /// <summary>
      /// Speed Target for Reverse mode
      /// </summary>
      public Double EV_ReverseSpeedTarget { get; set; }

      /// <summary>
      /// RPM Target for Reverse mode
      /// </summary>
      public Double EV_ReverseRPMTarget { get; set; }

      /// <summary>
      /// Speed Below or above this value to allow change direction
      /// </summary>
      public Double EV_ReverseSpeedToAllowDirectionChange { get; set; }

      /// <summary>
      /// Reverse PID Proportional gain
      /// </summary>
      public Double EV_ReversePID_Proportional { get; set; }

      /// <summary>
      /// Reverse PID Integral gain
      /// </summary>
      public Double EV_ReversePID_Integral { get; set; }

      /// <summary>
      /// Reverse PID Derivative gain
      /// </summary>
      public Double EV_ReversePID_Derivative { get; set; }

      /// <summary>
      /// Servo Brake Control flags
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public EV_ServoBrakeFlags EV_ServoBrakeFlags { get; set; }

      /// <summary>
      /// Target Brake Pressure to maintain
      /// </summary>
      public Double ServoBrakePressLo { get; set; }

      /// <summary>
      /// Maximum Brale Pressure to get before reaching this point
      /// brake will not maintain the pressure
      /// </summary>
      public Double ServoBrakePressHi { get; set; }

      /// <summary>
      /// Time that Brake will keep the pressure wicle the driver slowly release
      /// the gas pedal.
      /// </summary>
      public Double ServoBrakeTimeBeforePedalRelease { get; set; }

      /// <summary>
      /// Brake light flags
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public EV_BrakeLightFlags EV_BrakeLightFlags { get; set; }

      /// <summary>
      /// Maximum Regen Brake pressure value to allow turning off the light
      /// </summary>
      public Double BrakelightEvRegenHi { get; set; }

      /// <summary>
      /// Minimum Regen Brake pressure value to turn off the light
      /// </summary>
      public Double BrakelightEvRegenLo { get; set; }
      #endregion
   }
}
