/*
 * Holds one group of on/off switches and mode selections as a plain settings object whose
 * properties can be read and written freely. A new instance starts from the defaults set in the
 * constructor. Clone makes a separate instance with every property carried over. The == operator
 * and Equals treat two instances as equal when every property matches, not only when they are the
 * same object. Adding a property means updating the constructor, Clone, == and Equals together;
 * otherwise copies and comparisons silently leave it out.
 */
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Marked [Serializable] so serializers that require the attribute can persist its public
    /// properties. Most properties are bool switches or one of the enums nested at the end of this
    /// class; a few use enum types declared in sibling flag classes.
    /// </summary>
    [Serializable]
    public class AuxOutFlags7Type
    {

        #region Propriedades
        /// <summary>
        /// The mode type comes from AuxOutFlagsType, so its allowed values are defined there, not
        /// in this class.
        /// </summary>
        public AuxOutFlagsType.BOOST_NITRO_ModeEnum Nitro1_Mode { get; set; }
        public bool FuelFlow_ReturnA_NotCalc { get; set; }
        public bool FuelFlow_ReturnB_NotCalc { get; set; }
        public bool Bracket_PreStagingOut_EN { get; set; }
        /// <summary>
        /// Mode and enable mode for the pre-staging output use the nested PreStagingOut enums; the
        /// _EN flag on the line above is a separate bool.
        /// </summary>
        public PreStagingOut_ModeEnum Bracket_PreStagingOut_Mode { get; set; }
        public PreStagingOut_EnableModeEnum Bracket_PreStagingOut_EnableMode { get; set; }
        public bool Bracket_PreStagingButton_Inv { get; set; }
        public bool DialBoard_EN { get; set; }
        public bool ThrottleStop_TimerRunMode { get; set; }
        public bool ThrottleStop_OutConfig { get; set; }
        public bool ThrottleStop_Out_Inv { get; set; }
        public bool ThrottleStop_BumpUp_Inv { get; set; }
        public bool ThrottleStop_BumpDown_Inv { get; set; }
        public bool ThrottleStop_SuperBump_Inv { get; set; }
        public bool ThrottleStop_EN { get; set; }
        public bool FuelCalc_Cons_EN { get; set; }
        public bool FuelCalc_RstOnlyStopped { get; set; }
        public bool FuelCalc_DensiCustom { get; set; }
        public bool FuelCalc_EN { get; set; }
        public GearDetect_SpdScrEnum GearDetect_SpdSrc { get; set; }
        public bool AuxOutPwm_LaunchOk_EN { get; set; }
        public bool AutoGearBox_InterGears_EN { get; set; }
        public bool GCM_Interlock_EN { get; set; }
        public bool Sm_CalibInv { get; set; }
        public bool Lockup_ON_Inv { get; set; }
        public bool Lockup_OFF_Inv { get; set; }
        /// <summary>
        /// Both lockup enable modes share one enum type, so ON and OFF can be set to different
        /// members independently.
        /// </summary>
        public Lockup_EnableModeEnum Lockup_ON_EnableMode { get; set; }
        public Lockup_EnableModeEnum Lockup_OFF_EnableMode { get; set; }
        public bool JetSkiDirCtrl_EN { get; set; }
        public bool StarterBtn_On_Inv { get; set; }
        public bool StarterBtn_Off_Inv { get; set; }
        public bool IgnitionByEvent_EN { get; set; }
        public bool MAFCtrl_EN { get; set; }
        public bool BlockStartOnSplash { get; set; }
        public bool NoWake_EN { get; set; }
        public bool JetSki_SpeedLim_EN { get; set; }
        public bool NoWake_Btn_Inv { get; set; }
        /// <summary>
        /// The motor model type comes from IdleFlagsType, so its members are defined there.
        /// </summary>
        public IdleFlagsType.StepMotorModelEnum StepMotorModel { get; set; }
        public bool DataLoggerStartTPS_EN { get; set; }
        public bool MAF_InputInvert { get; set; }
        public bool PWC_ForwardDelay_EN { get; set; }
        public bool ExtCtrl_IGN_FlexFuelComp_EN { get; set; }
        public bool ExtCtrl_IGN_MAPComp_EN { get; set; }
        public bool ExtCtrl_IGN_GearBasedComp_EN { get; set; }
        public bool ExtCtrl_IGN_GearChangeComp_EN { get; set; }
        public bool ExtCtrl_IGN_AirTempComp_EN { get; set; }
        public VehicleModeEnum vehicleMode { get; set; }
        public bool LaunchCtrl_EN { get; set; }
        /// <summary>
        /// The temperature source type comes from AuxOutFlags5Type, so its members are defined
        /// there.
        /// </summary>
        public AuxOutFlags5Type.EletroTempSourceEnum Eletro2_Source { get; set; }
        public Ac_RPM_SourceEnum Ac_RPM_Source { get; set; }
        /// <summary>
        /// Unlike VehicleModeEnum and Ac_RPM_SourceEnum, this source type has no Hybrid member; it
        /// has only Combustion and Eletric.
        /// </summary>
        public TimeBasedOut_RPM_SourceEnum TimeBasedOut_RPM_Source { get; set; }
        #endregion Propriedades

        #region Construtor
        /// <summary>
        /// Sets every property explicitly, even where the value equals the C# default, so all
        /// starting values can be read in one place. Clone depends on this constructor and then
        /// overwrites each property, so a default set here only survives in a copy if Clone omits
        /// that property.
        /// </summary>
        public AuxOutFlags7Type()
        {
            this.Nitro1_Mode = AuxOutFlagsType.BOOST_NITRO_ModeEnum.Disabled;
            this.FuelFlow_ReturnA_NotCalc = false;
            this.FuelFlow_ReturnB_NotCalc = false;
            this.Bracket_PreStagingOut_EN = false;
            this.Bracket_PreStagingOut_Mode = PreStagingOut_ModeEnum.FullTreeMode;
            // BumpDown is value 1 of PreStagingOut_EnableModeEnum. An unset field would hold 0,
            // which is BumpUp, so this line is what makes BumpDown the default.
            this.Bracket_PreStagingOut_EnableMode = PreStagingOut_EnableModeEnum.BumpDown;
            this.Bracket_PreStagingButton_Inv = false;
            this.DialBoard_EN = false;
            this.ThrottleStop_TimerRunMode = false;
            this.ThrottleStop_OutConfig = false;
            this.ThrottleStop_Out_Inv = false;
            this.ThrottleStop_BumpUp_Inv = false;
            this.ThrottleStop_BumpDown_Inv = false;
            this.ThrottleStop_SuperBump_Inv = false;
            this.ThrottleStop_EN = false;
            this.FuelCalc_Cons_EN = false;
            this.FuelCalc_RstOnlyStopped = false;
            this.FuelCalc_DensiCustom = false;
            // FuelCalc_EN starts enabled while the other FuelCalc_ switches above start off.
            this.FuelCalc_EN = true;
            this.GearDetect_SpdSrc = GearDetect_SpdScrEnum.Traction;
            this.AuxOutPwm_LaunchOk_EN = false;
            this.AutoGearBox_InterGears_EN = false;
            this.GCM_Interlock_EN = false;
            this.Sm_CalibInv = false;
            this.Lockup_ON_Inv = false;
            this.Lockup_OFF_Inv = false;
            this.Lockup_ON_EnableMode = Lockup_EnableModeEnum.ExternalSwitch;
            this.Lockup_OFF_EnableMode = Lockup_EnableModeEnum.ExternalSwitch;
            this.JetSkiDirCtrl_EN = false;
            this.StarterBtn_On_Inv = false;
            this.StarterBtn_Off_Inv = false;
            this.IgnitionByEvent_EN = false;
            this.MAFCtrl_EN = false;
            this.BlockStartOnSplash = false;
            this.NoWake_EN = false;
            this.JetSki_SpeedLim_EN = false;
            this.NoWake_Btn_Inv = false;
            this.StepMotorModel = FTManager_Bll.FTAdjust.Configuration.FlagsType.IdleFlagsType.StepMotorModelEnum.Bipolar;
            this.DataLoggerStartTPS_EN = false;
            // MAF_InputInvert starts true even though MAFCtrl_EN starts false. Apart from
            // FuelCalc_EN, it is the only bool that does not start false.
            this.MAF_InputInvert = true;
            this.PWC_ForwardDelay_EN = false;
            this.ExtCtrl_IGN_FlexFuelComp_EN = false;
            this.ExtCtrl_IGN_MAPComp_EN = false;
            this.ExtCtrl_IGN_GearBasedComp_EN = false;
            this.ExtCtrl_IGN_GearChangeComp_EN = false;
            this.ExtCtrl_IGN_AirTempComp_EN = false;
            this.vehicleMode = VehicleModeEnum.Combustion;
            this.LaunchCtrl_EN = false;
            this.Eletro2_Source = AuxOutFlags5Type.EletroTempSourceEnum.Engine_Temp;
            this.Ac_RPM_Source = Ac_RPM_SourceEnum.Combustion;
            this.TimeBasedOut_RPM_Source = TimeBasedOut_RPM_SourceEnum.Combustion;
        }
        #endregion Construtor

        #region Metodos
        /// <summary>
        /// Builds a fresh instance through the constructor and then copies each property from this
        /// one, so the copy starts from defaults and ends with this object's values. It returns
        /// object, so callers must cast, e.g. (AuxOutFlags7Type)flags.Clone(). The result is a
        /// different reference, so clone == flags is true by property comparison while
        /// ReferenceEquals(clone, flags) is false.
        /// </summary>
        public object Clone()
        {
            AuxOutFlags7Type objetoATrocar = new AuxOutFlags7Type();
            objetoATrocar.Nitro1_Mode = this.Nitro1_Mode;
            objetoATrocar.FuelFlow_ReturnA_NotCalc = this.FuelFlow_ReturnA_NotCalc;
            objetoATrocar.FuelFlow_ReturnB_NotCalc = this.FuelFlow_ReturnB_NotCalc;
            objetoATrocar.Bracket_PreStagingOut_EN = this.Bracket_PreStagingOut_EN;
            objetoATrocar.Bracket_PreStagingOut_Mode = this.Bracket_PreStagingOut_Mode;
            objetoATrocar.Bracket_PreStagingOut_EnableMode = this.Bracket_PreStagingOut_EnableMode;
            objetoATrocar.Bracket_PreStagingButton_Inv = this.Bracket_PreStagingButton_Inv;
            objetoATrocar.DialBoard_EN = this.DialBoard_EN;
            objetoATrocar.ThrottleStop_TimerRunMode = this.ThrottleStop_TimerRunMode;
            objetoATrocar.ThrottleStop_OutConfig = this.ThrottleStop_OutConfig;
            objetoATrocar.ThrottleStop_Out_Inv = this.ThrottleStop_Out_Inv;
            objetoATrocar.ThrottleStop_BumpUp_Inv = this.ThrottleStop_BumpUp_Inv;
            objetoATrocar.ThrottleStop_BumpDown_Inv = this.ThrottleStop_BumpDown_Inv;
            objetoATrocar.ThrottleStop_SuperBump_Inv = this.ThrottleStop_SuperBump_Inv;
            objetoATrocar.ThrottleStop_EN = this.ThrottleStop_EN;
            objetoATrocar.FuelCalc_Cons_EN = this.FuelCalc_Cons_EN;
            objetoATrocar.FuelCalc_RstOnlyStopped = this.FuelCalc_RstOnlyStopped;
            objetoATrocar.FuelCalc_DensiCustom = this.FuelCalc_DensiCustom;
            objetoATrocar.FuelCalc_EN = this.FuelCalc_EN;
            objetoATrocar.GearDetect_SpdSrc = this.GearDetect_SpdSrc;
            objetoATrocar.AuxOutPwm_LaunchOk_EN = this.AuxOutPwm_LaunchOk_EN;
            objetoATrocar.AutoGearBox_InterGears_EN = this.AutoGearBox_InterGears_EN;
            objetoATrocar.GCM_Interlock_EN = this.GCM_Interlock_EN;
            objetoATrocar.Sm_CalibInv = this.Sm_CalibInv;
            objetoATrocar.Lockup_ON_Inv = this.Lockup_ON_Inv;
            objetoATrocar.Lockup_OFF_Inv = this.Lockup_OFF_Inv;
            objetoATrocar.Lockup_ON_EnableMode = this.Lockup_ON_EnableMode;
            objetoATrocar.Lockup_OFF_EnableMode = this.Lockup_OFF_EnableMode;
            objetoATrocar.JetSkiDirCtrl_EN = this.JetSkiDirCtrl_EN;
            objetoATrocar.StarterBtn_On_Inv = this.StarterBtn_On_Inv;
            objetoATrocar.StarterBtn_Off_Inv = this.StarterBtn_Off_Inv;
            objetoATrocar.IgnitionByEvent_EN = this.IgnitionByEvent_EN;
            objetoATrocar.MAFCtrl_EN = this.MAFCtrl_EN;
            objetoATrocar.BlockStartOnSplash = this.BlockStartOnSplash;
            objetoATrocar.NoWake_EN = this.NoWake_EN;
            objetoATrocar.JetSki_SpeedLim_EN = this.JetSki_SpeedLim_EN;
            objetoATrocar.NoWake_Btn_Inv = this.NoWake_Btn_Inv;
            objetoATrocar.StepMotorModel = this.StepMotorModel;
            objetoATrocar.DataLoggerStartTPS_EN = this.DataLoggerStartTPS_EN;
            objetoATrocar.MAF_InputInvert = this.MAF_InputInvert;
            objetoATrocar.PWC_ForwardDelay_EN = this.PWC_ForwardDelay_EN;
            objetoATrocar.ExtCtrl_IGN_FlexFuelComp_EN = this.ExtCtrl_IGN_FlexFuelComp_EN;
            objetoATrocar.ExtCtrl_IGN_MAPComp_EN = this.ExtCtrl_IGN_MAPComp_EN;
            objetoATrocar.ExtCtrl_IGN_GearBasedComp_EN = this.ExtCtrl_IGN_GearBasedComp_EN;
            objetoATrocar.ExtCtrl_IGN_GearChangeComp_EN = this.ExtCtrl_IGN_GearChangeComp_EN;
            objetoATrocar.ExtCtrl_IGN_AirTempComp_EN = this.ExtCtrl_IGN_AirTempComp_EN;
            objetoATrocar.vehicleMode = this.vehicleMode;
            objetoATrocar.LaunchCtrl_EN = this.LaunchCtrl_EN;
            objetoATrocar.Eletro2_Source = this.Eletro2_Source;
            objetoATrocar.Ac_RPM_Source = this.Ac_RPM_Source;
            objetoATrocar.TimeBasedOut_RPM_Source = this.TimeBasedOut_RPM_Source;
            return (object)objetoATrocar;
        }

        /// <summary>
        /// Value comparison. Two null arguments count as equal through ReferenceEquals. The null
        /// test casts to object so that it compares references instead of calling this operator
        /// again, which would recurse without end. After that, properties are checked in
        /// declaration order and the first mismatch returns false. For example, two new instances
        /// that differ only in LaunchCtrl_EN pass every check before that property's line and fail
        /// there.
        /// </summary>
        public static bool operator ==(AuxOutFlags7Type objeto1, AuxOutFlags7Type objeto2)
        {
            //Se eles são um mesmo objeto na memória
            if (ReferenceEquals(objeto1, objeto2)) { return true; }
            //Se algum dos dois não é preenchido
            if (((object)objeto1 == null) || ((object)objeto2 == null)) { return false; }
            // Each line from here compares one property and must stay in the same set as the
            // property list, Clone and Equals.
            if (!(objeto1.Nitro1_Mode.Equals(objeto2.Nitro1_Mode))) return false;
            if (!(objeto1.FuelFlow_ReturnA_NotCalc.Equals(objeto2.FuelFlow_ReturnA_NotCalc))) return false;
            if (!(objeto1.FuelFlow_ReturnB_NotCalc.Equals(objeto2.FuelFlow_ReturnB_NotCalc))) return false;
            if (!(objeto1.Bracket_PreStagingOut_EN.Equals(objeto2.Bracket_PreStagingOut_EN))) return false;
            if (!(objeto1.Bracket_PreStagingOut_Mode.Equals(objeto2.Bracket_PreStagingOut_Mode))) return false;
            if (!(objeto1.Bracket_PreStagingOut_EnableMode.Equals(objeto2.Bracket_PreStagingOut_EnableMode))) return false;
            if (!(objeto1.Bracket_PreStagingButton_Inv.Equals(objeto2.Bracket_PreStagingButton_Inv))) return false;
            if (!(objeto1.DialBoard_EN.Equals(objeto2.DialBoard_EN))) return false;
            if (!(objeto1.ThrottleStop_TimerRunMode.Equals(objeto2.ThrottleStop_TimerRunMode))) return false;
            if (!(objeto1.ThrottleStop_OutConfig.Equals(objeto2.ThrottleStop_OutConfig))) return false;
            if (!(objeto1.ThrottleStop_Out_Inv.Equals(objeto2.ThrottleStop_Out_Inv))) return false;
            if (!(objeto1.ThrottleStop_BumpUp_Inv.Equals(objeto2.ThrottleStop_BumpUp_Inv))) return false;
            if (!(objeto1.ThrottleStop_BumpDown_Inv.Equals(objeto2.ThrottleStop_BumpDown_Inv))) return false;
            if (!(objeto1.ThrottleStop_SuperBump_Inv.Equals(objeto2.ThrottleStop_SuperBump_Inv))) return false;
            if (!(objeto1.ThrottleStop_EN.Equals(objeto2.ThrottleStop_EN))) return false;
            if (!(objeto1.FuelCalc_Cons_EN.Equals(objeto2.FuelCalc_Cons_EN))) return false;
            if (!(objeto1.FuelCalc_RstOnlyStopped.Equals(objeto2.FuelCalc_RstOnlyStopped))) return false;
            if (!(objeto1.FuelCalc_DensiCustom.Equals(objeto2.FuelCalc_DensiCustom))) return false;
            if (!(objeto1.FuelCalc_EN.Equals(objeto2.FuelCalc_EN))) return false;
            if (!(objeto1.GearDetect_SpdSrc.Equals(objeto2.GearDetect_SpdSrc))) return false;
            if (!(objeto1.AuxOutPwm_LaunchOk_EN.Equals(objeto2.AuxOutPwm_LaunchOk_EN))) return false;
            if (!(objeto1.AutoGearBox_InterGears_EN.Equals(objeto2.AutoGearBox_InterGears_EN))) return false;
            if (!(objeto1.GCM_Interlock_EN.Equals(objeto2.GCM_Interlock_EN))) return false;
            if (!(objeto1.Sm_CalibInv.Equals(objeto2.Sm_CalibInv))) return false;
            if (!(objeto1.Lockup_ON_Inv.Equals(objeto2.Lockup_ON_Inv))) return false;
            if (!(objeto1.Lockup_OFF_Inv.Equals(objeto2.Lockup_OFF_Inv))) return false;
            if (!(objeto1.Lockup_ON_EnableMode.Equals(objeto2.Lockup_ON_EnableMode))) return false;
            if (!(objeto1.Lockup_OFF_EnableMode.Equals(objeto2.Lockup_OFF_EnableMode))) return false;
            if (!(objeto1.JetSkiDirCtrl_EN.Equals(objeto2.JetSkiDirCtrl_EN))) return false;
            if (!(objeto1.StarterBtn_On_Inv.Equals(objeto2.StarterBtn_On_Inv))) return false;
            if (!(objeto1.StarterBtn_Off_Inv.Equals(objeto2.StarterBtn_Off_Inv))) return false;
            if (!(objeto1.IgnitionByEvent_EN.Equals(objeto2.IgnitionByEvent_EN))) return false;
            if (!(objeto1.MAFCtrl_EN.Equals(objeto2.MAFCtrl_EN))) return false;
            if (!(objeto1.BlockStartOnSplash.Equals(objeto2.BlockStartOnSplash))) return false;
            if (!(objeto1.NoWake_EN.Equals(objeto2.NoWake_EN))) return false;
            if (!(objeto1.JetSki_SpeedLim_EN.Equals(objeto2.JetSki_SpeedLim_EN))) return false;
            if (!(objeto1.NoWake_Btn_Inv.Equals(objeto2.NoWake_Btn_Inv))) return false;
            if (!(objeto1.StepMotorModel.Equals(objeto2.StepMotorModel))) return false;
            if (!(objeto1.DataLoggerStartTPS_EN.Equals(objeto2.DataLoggerStartTPS_EN))) return false;
            if (!(objeto1.MAF_InputInvert.Equals(objeto2.MAF_InputInvert))) return false;
            if (!(objeto1.PWC_ForwardDelay_EN.Equals(objeto2.PWC_ForwardDelay_EN))) return false;
            if (!(objeto1.ExtCtrl_IGN_FlexFuelComp_EN.Equals(objeto2.ExtCtrl_IGN_FlexFuelComp_EN))) return false;
            if (!(objeto1.ExtCtrl_IGN_MAPComp_EN.Equals(objeto2.ExtCtrl_IGN_MAPComp_EN))) return false;
            if (!(objeto1.ExtCtrl_IGN_GearBasedComp_EN.Equals(objeto2.ExtCtrl_IGN_GearBasedComp_EN))) return false;
            if (!(objeto1.ExtCtrl_IGN_GearChangeComp_EN.Equals(objeto2.ExtCtrl_IGN_GearChangeComp_EN))) return false;
            if (!(objeto1.ExtCtrl_IGN_AirTempComp_EN.Equals(objeto2.ExtCtrl_IGN_AirTempComp_EN))) return false;
            if (!(objeto1.vehicleMode.Equals(objeto2.vehicleMode))) return false;
            if (!(objeto1.LaunchCtrl_EN.Equals(objeto2.LaunchCtrl_EN))) return false;
            if (!(objeto1.Eletro2_Source.Equals(objeto2.Eletro2_Source))) return false;
            if (!(objeto1.Ac_RPM_Source.Equals(objeto2.Ac_RPM_Source))) return false;
            if (!(objeto1.TimeBasedOut_RPM_Source.Equals(objeto2.TimeBasedOut_RPM_Source))) return false;
            // Reached only when every property compared above matches.
            return true;
        }

        /// <summary>
        /// Defined as the negation of ==, so it keeps the same null rules: null != null is false,
        /// and an instance != null is true.
        /// </summary>
        public static bool operator !=(AuxOutFlags7Type objeto1, AuxOutFlags7Type objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Same property checks as the == operator, so for a non-null receiver a.Equals(b) and a ==
        /// b give the same answer.
        /// </summary>
        public override bool Equals(Object obj)
        {
            //Verifica se a referencia é identica
            if (ReferenceEquals(this, obj))
                return true;

            // The as cast turns both null and an object of another type into null, so either case
            // returns false below instead of throwing.
            AuxOutFlags7Type objeto2 = obj as AuxOutFlags7Type;

            //Se um deles ou os dois é nulo
            if (((object)this == null) || ((object)objeto2 == null)) { return false; }

            // Property sequence mirrors the == operator. A property added to one list but not the
            // other would make Equals and == disagree.
            if (!(Nitro1_Mode.Equals(objeto2.Nitro1_Mode))) return false;
            if (!(FuelFlow_ReturnA_NotCalc.Equals(objeto2.FuelFlow_ReturnA_NotCalc))) return false;
            if (!(FuelFlow_ReturnB_NotCalc.Equals(objeto2.FuelFlow_ReturnB_NotCalc))) return false;
            if (!(Bracket_PreStagingOut_EN.Equals(objeto2.Bracket_PreStagingOut_EN))) return false;
            if (!(Bracket_PreStagingOut_Mode.Equals(objeto2.Bracket_PreStagingOut_Mode))) return false;
            if (!(Bracket_PreStagingOut_EnableMode.Equals(objeto2.Bracket_PreStagingOut_EnableMode))) return false;
            if (!(Bracket_PreStagingButton_Inv.Equals(objeto2.Bracket_PreStagingButton_Inv))) return false;
            if (!(DialBoard_EN.Equals(objeto2.DialBoard_EN))) return false;
            if (!(ThrottleStop_TimerRunMode.Equals(objeto2.ThrottleStop_TimerRunMode))) return false;
            if (!(ThrottleStop_OutConfig.Equals(objeto2.ThrottleStop_OutConfig))) return false;
            if (!(ThrottleStop_Out_Inv.Equals(objeto2.ThrottleStop_Out_Inv))) return false;
            if (!(ThrottleStop_BumpUp_Inv.Equals(objeto2.ThrottleStop_BumpUp_Inv))) return false;
            if (!(ThrottleStop_BumpDown_Inv.Equals(objeto2.ThrottleStop_BumpDown_Inv))) return false;
            if (!(ThrottleStop_SuperBump_Inv.Equals(objeto2.ThrottleStop_SuperBump_Inv))) return false;
            if (!(ThrottleStop_EN.Equals(objeto2.ThrottleStop_EN))) return false;
            if (!(FuelCalc_Cons_EN.Equals(objeto2.FuelCalc_Cons_EN))) return false;
            if (!(FuelCalc_RstOnlyStopped.Equals(objeto2.FuelCalc_RstOnlyStopped))) return false;
            if (!(FuelCalc_DensiCustom.Equals(objeto2.FuelCalc_DensiCustom))) return false;
            if (!(FuelCalc_EN.Equals(objeto2.FuelCalc_EN))) return false;
            if (!(GearDetect_SpdSrc.Equals(objeto2.GearDetect_SpdSrc))) return false;
            if (!(AuxOutPwm_LaunchOk_EN.Equals(objeto2.AuxOutPwm_LaunchOk_EN))) return false;
            if (!(AutoGearBox_InterGears_EN.Equals(objeto2.AutoGearBox_InterGears_EN))) return false;
            if (!(GCM_Interlock_EN.Equals(objeto2.GCM_Interlock_EN))) return false;
            if (!(Sm_CalibInv.Equals(objeto2.Sm_CalibInv))) return false;
            if (!(Lockup_ON_Inv.Equals(objeto2.Lockup_ON_Inv))) return false;
            if (!(Lockup_OFF_Inv.Equals(objeto2.Lockup_OFF_Inv))) return false;
            if (!(Lockup_ON_EnableMode.Equals(objeto2.Lockup_ON_EnableMode))) return false;
            if (!(Lockup_OFF_EnableMode.Equals(objeto2.Lockup_OFF_EnableMode))) return false;
            if (!(JetSkiDirCtrl_EN.Equals(objeto2.JetSkiDirCtrl_EN))) return false;
            if (!(StarterBtn_On_Inv.Equals(objeto2.StarterBtn_On_Inv))) return false;
            if (!(StarterBtn_Off_Inv.Equals(objeto2.StarterBtn_Off_Inv))) return false;
            if (!(IgnitionByEvent_EN.Equals(objeto2.IgnitionByEvent_EN))) return false;
            if (!(MAFCtrl_EN.Equals(objeto2.MAFCtrl_EN))) return false;
            if (!(BlockStartOnSplash.Equals(objeto2.BlockStartOnSplash))) return false;
            if (!(NoWake_EN.Equals(objeto2.NoWake_EN))) return false;
            if (!(JetSki_SpeedLim_EN.Equals(objeto2.JetSki_SpeedLim_EN))) return false;
            if (!(NoWake_Btn_Inv.Equals(objeto2.NoWake_Btn_Inv))) return false;
            if (!(StepMotorModel.Equals(objeto2.StepMotorModel))) return false;
            if (!(DataLoggerStartTPS_EN.Equals(objeto2.DataLoggerStartTPS_EN))) return false;
            if (!(MAF_InputInvert.Equals(objeto2.MAF_InputInvert))) return false;
            if (!(PWC_ForwardDelay_EN.Equals(objeto2.PWC_ForwardDelay_EN))) return false;
            if (!(ExtCtrl_IGN_FlexFuelComp_EN.Equals(objeto2.ExtCtrl_IGN_FlexFuelComp_EN))) return false;
            if (!(ExtCtrl_IGN_MAPComp_EN.Equals(objeto2.ExtCtrl_IGN_MAPComp_EN))) return false;
            if (!(ExtCtrl_IGN_GearBasedComp_EN.Equals(objeto2.ExtCtrl_IGN_GearBasedComp_EN))) return false;
            if (!(ExtCtrl_IGN_GearChangeComp_EN.Equals(objeto2.ExtCtrl_IGN_GearChangeComp_EN))) return false;
            if (!(ExtCtrl_IGN_AirTempComp_EN.Equals(objeto2.ExtCtrl_IGN_AirTempComp_EN))) return false;
            if (!(vehicleMode.Equals(objeto2.vehicleMode))) return false;
            if (!(LaunchCtrl_EN.Equals(objeto2.LaunchCtrl_EN))) return false;
            if (!(Eletro2_Source.Equals(objeto2.Eletro2_Source))) return false;
            if (!(Ac_RPM_Source.Equals(objeto2.Ac_RPM_Source))) return false;
            if (!(TimeBasedOut_RPM_Source.Equals(objeto2.TimeBasedOut_RPM_Source))) return false;
            return true;
        }

        // Override the Object.GetHashCode() method:
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Metodos

        #region Enums

        /// <summary>
        /// Nested enums take implicit values counted from zero in declaration order. Here Traction
        /// is 0 and Drag is 1. Inserting or reordering members changes the number behind each name.
        /// </summary>
        public enum GearDetect_SpdScrEnum
        {
            Traction,
            Drag
        }

        /// <summary>
        /// ExternalSwitch is 0, DashboardButton 1 and SwitchPanel 2. Both lockup enable-mode
        /// properties use this type.
        /// </summary>
        public enum Lockup_EnableModeEnum
        {
            ExternalSwitch,
            DashboardButton,
            SwitchPanel
        }

        /// <summary>
        /// Values run BumpUp 0, BumpDown 1, DashboardButton 2, ExternalSwitch 3. Some names match
        /// Lockup_EnableModeEnum, but the numbers differ: ExternalSwitch is 0 there and 3 here, so
        /// casting between the two types does not keep the name.
        /// </summary>
        public enum PreStagingOut_EnableModeEnum
        {
            BumpUp,
            BumpDown,
            DashboardButton,
            ExternalSwitch
        }

        public enum PreStagingOut_ModeEnum
        {
            FullTreeMode,
            ProTreeMode
        }

        /// <summary>
        /// VehicleModeEnum and Ac_RPM_SourceEnum have the same names with the same values
        /// (Combustion 0, Eletric 1, Hybrid 2). They are still separate types, so moving a value
        /// between them needs an explicit cast.
        /// </summary>
        public enum VehicleModeEnum
        {
            Combustion,
            Eletric,
            Hybrid
        }

        public enum Ac_RPM_SourceEnum
        {
            Combustion,
            Eletric,
            Hybrid
        }

        public enum TimeBasedOut_RPM_SourceEnum
        {
            Combustion,
            Eletric
        }

        #endregion Enums

    }
}
