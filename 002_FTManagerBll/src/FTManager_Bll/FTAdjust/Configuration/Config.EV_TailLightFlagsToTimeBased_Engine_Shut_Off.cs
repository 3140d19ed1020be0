/*
 * Holds a group of Config settings as public get/set auto-properties: mostly doubles, plus flag
 * objects, tables and double arrays. No member has logic. Each value is stored exactly as
 * assigned, with no range check, and no order of assignment is required. Several nested objects
 * carry ExpandableObjectConverter, so a property-browsing designer such as PropertyGrid can show
 * their sub-properties inline instead of as a single read-only text value.
 */
using FTManager_Bll.FTAdjust.Functions;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.FTAdjust.Configuration
{
    public partial class Config
    {
        /// <summary>
        /// ExpandableObjectConverter makes a designer show this object as an expandable node, so
        /// its own properties can be edited in place. Without the attribute, the grid would fall
        /// back to whatever converter the EV_TailLightFlags type supplies.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public EV_TailLightFlags EV_TailLightFlags { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public EV_Flags EV_Flags { get; set; }

        /// <summary>
        /// The double settings start at 0.0 until assigned. Any double is accepted as given,
        /// including negative values, NaN and infinities.
        /// </summary>
        public double EV_Creeping_RampupTime { get; set; }

        public double EV_ObcModels { get; set; }

        public double EV_BattFixedDCL { get; set; }

        public double EV_BattFixedCCL { get; set; }

        public double EV_PrechargeTime { get; set; }

        public double EV_TorquePer_PWM_Out_Freq { get; set; }

        /// <summary>
        /// Unlike EV_TailLightFlags and EV_Flags, this flags property has no converter attribute
        /// here, so a designer displays it using the converter that its type provides, if any.
        /// </summary>
        public EV_AuxOutFlags1 EV_AuxOutFlags1 { get; set; }

        public double EV_PowertrainMaxPower { get; set; }

        public double EV_BatteryEnergy_kWh { get; set; }

        /// <summary>
        /// This type is written relative to the enclosing namespace, so it resolves to
        /// FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertasFlagsType.
        /// </summary>
        public Configuration.Alertas.EV_AlertasFlagsType EV_AlertasFlags { get; set; }

        public double EV_RegenSPDTrigger { get; set; }

        public double EV_TorqueMinTPS { get; set; }

        public double EV_DCDC_DCL_Min { get; set; }

        public double EV_BatteryMinVoltage { get; set; }

        public double EV_BatteryMaxVoltage { get; set; }

        public double EV_BatteryNomVoltage { get; set; }

        public double EV_ServobrakeSafeWorkPress { get; set; }

        public double EV_BrakeBoostHiPressAlert { get; set; }

        public double EV_BrakeBoostPressDeltaAlert { get; set; }

        public double EV_BrakeBoostTimeDeltaAlert { get; set; }

        public double EV_HV_Batt_OCV_Max { get; set; }

        public double EV_HV_Batt_OCV_Min { get; set; }

        public double EV_HV_Batt_Capacity { get; set; }

        public double EV_HV_Batt_ChargeCapacity { get; set; }

        public double TCU_Torque_Max { get; set; }

        /// <summary>
        /// This uses the same expandable display as the EV flag objects above, so the
        /// sub-properties of AuxOutFlags8Type can be edited inline.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AuxOutFlags8Type AuxOutFlags8 { get; set; }

        public double ThreStep_RollStart_RPMRange { get; set; }

        public double AutoGearbox_Gear_Min_Timer_DownShift { get; set; }

        public double AutoGearbox_Transbrake_GearSelect { get; set; }

        /// <summary>
        /// Reference-typed table properties are null until assigned, so code reading a freshly
        /// constructed Config must check for null before indexing into them.
        /// </summary>
        public AutoGearBox_Timer_Table AutoGearBox_Timers_Table { get; set; }

        public double ElecBlowOff_DeltaTPS_Neg { get; set; }

        public double ElecBlowOff_DeltaTPS_Pos { get; set; }

        public double ElecBlowOff_MAP_ToAct { get; set; }

        public double ElecBlowOff_Tmr { get; set; }

        public double DialBoard_Blue { get; set; }

        public double DialBoard_Red { get; set; }

        public double DialBoard_Green { get; set; }

        public double DialBoard_BackColor_Blue { get; set; }

        public double DialBoard_BackColor_Red { get; set; }

        public double DialBoard_BackColor_Green { get; set; }

        public double GCM_Stgage_Force_Forward { get; set; }

        public double GCM_Stgage_Force_backward { get; set; }

        public double GCM_Stgage_Gain { get; set; }

        public double MainRelay_Time { get; set; }

        public double WMI_Tps_Out_0 { get; set; }

        public double WMI_Tps_Out_100 { get; set; }

        public double WMI_Tps_Min_Out { get; set; }

        public double WMI_Pump_Freq_PWM { get; set; }

        public double WMI_2Step_PWM { get; set; }

        public double WMI_2Step_Enrich { get; set; }

        public double WMI_2Step_Retard { get; set; }

        public double WMI_RPM_Min { get; set; }

        public double WMI_RPM_Max { get; set; }

        public double WMI_Return_Ramp_Time { get; set; }

        public double WMI_Return_Ramp_Pwm { get; set; }

        public double WMI_Inj_OFF_Delay { get; set; }

        public double WMI_Inj_OFF_Ramp { get; set; }

        public double WMI_Inj_Stage_Delay { get; set; }

        public double WMI_Ign_OFF_Ramp { get; set; }

        public double WMI_Ign_Stage_Delay { get; set; }

        public double WMI_Ign_OFF_Delay { get; set; }

        public double WMI_EngineTemp_Min_Prot { get; set; }

        public double WMI_AirTemp_Min_Prot { get; set; }

        public double WMI_EgtTemp_Min_Prot { get; set; }

        public double GCM_TPS_Min_AtmUpshift { get; set; }

        public double GCM_TPS_Min_PowerRed_UpShift { get; set; }

        public double GCM_RPM_Min_PowerRed_UpShift { get; set; }

        public double GCM_RPM_Min_PowerRed_DnShift { get; set; }

        public Blip_EtcClose_Table Blip_EtcClose_Table { get; set; }

        /// <summary>
        /// The setter keeps the array reference it is given. Later writes to that array through the
        /// caller's variable change this setting too. Nothing here ties its length to the
        /// Blip_EtcClose_Table contents.
        /// </summary>
        public double[] Blip_EtcCloseHeader { get; set; }

        public Blip_EtcOpen_Table Blip_EtcOpen_Table { get; set; }

        /// <summary>
        /// Like Blip_EtcCloseHeader, this array is null by default, is stored by reference and has
        /// no length check against Blip_EtcOpen_Table.
        /// </summary>
        public double[] Blip_EtcOpenHeader { get; set; }

        public double FuelDiffPressureReference { get; set; }

        public double TCU_GCM_Cut_Trg { get; set; }

        public double EGate_Overload_PWM { get; set; }

        public double EGate_Overload_Time { get; set; }

        public double EGate_Max_PWM { get; set; }

        public double Blip_Act_Delay { get; set; }

        public double Boost3BladeQtde { get; set; }

        public double Boost3RPMDivider { get; set; }

        public double Boost4BladeQtde { get; set; }

        public double Boost4RPMDivider { get; set; }

        public AutoGearBox_Hold_Corr_Table AutoGearBox_Hold_Corr_Table { get; set; }

        public Blip_Delay_Table Blip_Delay_Table { get; set; }

        public AutoGearBox_Gear_Config_Table AutoGearBox_Gear_Config_Table { get; set; }

        public double AutoGearBox_High_Load { get; set; }

        public double AutoGearBox_Low_Load { get; set; }

        /// <summary>
        /// The Up and Dn properties share a type but are independent slots. If the same instance is
        /// assigned to both, an edit made through one shows through the other.
        /// </summary>
        public AutoGearBox_GearShift_Config_Table AutoGearBox_GearShift_Config_Up_Table { get; set; }

        public AutoGearBox_GearShift_Config_Table AutoGearBox_GearShift_Config_Dn_Table { get; set; }

        /// <summary>
        /// The virtual clutch and virtual handbrake settings share the Generic_Config type. The
        /// same aliasing rule applies: each property needs its own instance if the two are to
        /// differ.
        /// </summary>
        public Configuration.AutoGearbox.AutoGearboxOut_Generic_Config AutoGearBox_Vitual_Clutch_Table { get; set; }

        public Configuration.AutoGearbox.AutoGearboxOut_Generic_Config AutoGearBox_Vitual_Handbrake_Table { get; set; }

        /// <summary>
        /// The Up and Dn intermediate maps are both marked expandable, so each one opens as its own
        /// node in a designer.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Configuration.AutoGearbox.AutoGearboxOutIntermMapFull AutoGearboxOut_Interm_Map_Up_Full { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Configuration.AutoGearbox.AutoGearboxOutIntermMapFull AutoGearboxOut_Interm_Map_Dn_Full { get; set; }

        public double Intermed_InputShaft_1_Teeths { get; set; }

        public double Intermed_InputShaft_2_Teeths { get; set; }

        /// <summary>
        /// This sequence array is null until assigned and is stored by reference.
        /// </summary>
        public double[] AutoGearBox_Launch_Gear_Seq_Table { get; set; }

        /// <summary>
        /// TimeBased_Engine_Shut_Off follows the same pattern as the other doubles: it defaults to
        /// 0.0 and is stored without validation.
        /// </summary>
        public double TimeBased_Engine_Shut_Off { get; set; }
    }
}
