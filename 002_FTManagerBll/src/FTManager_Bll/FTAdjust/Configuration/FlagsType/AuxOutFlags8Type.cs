/*
 * Holds one set of auxiliary-output configuration flags as plain bool and enum properties, and
 * lets them be copied and compared by value. The constructor gives every property a default. Clone
 * builds a fresh instance and then overwrites each property from the source, so those defaults
 * only survive for properties the copy list leaves out. The == operator and Equals walk the same
 * property list and stop at the first difference, and != just negates ==. A new property has to be
 * added in four places (constructor, Clone, == and Equals), or copies and comparisons will pass
 * over it.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Marked for runtime serialization. With no custom hooks, the hidden backing fields of the
    /// auto-properties are what gets written, so renaming a property changes the stored field
    /// names.
    /// </summary>
    [Serializable]
    public class AuxOutFlags8Type
    {
       



        /// <summary>
        /// Type of MainRelayMode, with AlwaysON (0) as the constructor default. Every enum here
        /// numbers its members explicitly, so reordering members does not change the numbers stored
        /// for them.
        /// </summary>
        public enum MainRelayEnum
        {
            AlwaysON = 0x00,
            Temporizada  = 0x01,
            StartupOnly  = 0x02,
        }


        /// <summary>
        /// Type of WMI_FunctionEn. The constructor picks Interface (2) rather than the zero member
        /// as the default.
        /// </summary>
        public enum WMI_FuncEn_Enum
        {
            AlwaysON = 0x00,
            ExternalSwitch = 0x01,
            Interface = 0x02,
            CAN = 0x03,
        }

        /// <summary>
        /// Type of WMI_ModeCtrl. The default is Map (3), the highest member, not the zero member.
        /// </summary>
        public enum WMI_Mode_Enum
        {
            AirTemp = 0x00,
            EgtTemp = 0x01,
            Time = 0x02,
            Map = 0x03,
        }


        /// <summary>
        /// Type of Blip_InputMode: six members numbered 0 through 5, with button (0) as the
        /// constructor default.
        /// </summary>
        public enum Blip_Mode_Enum
        {
            button = 0x00,
            gearCut = 0x01,
            CAN = 0x02,
            GCM = 0x03,
            AutomaticGear = 0x04,
            BrakeAndClutch = 0x05,
        }

        /// <summary>
        /// Type of TCU_TorqueMode: two members, and Fix (0) is the default.
        /// </summary>
        public enum TCU_TorqueMode_Enum
        {
            Fix = 0x00,
            Table = 0x01,
        }




        

        /// <summary>
        /// Type of AutoGearBox_Load_Mode, defaulting to TPS (0).
        /// </summary>
        public enum AutoGearBox_Load_Mode_Enum
        {
            TPS = 0x00,
            Pedal = 0x01,
            Map = 0x02,
        }



        /// <summary>
        /// Gives every property a starting value, so a new instance is fully defined before any
        /// caller touches it. Most bools start false. The ones that start true are
        /// Receive_DSG_CanOemData, the four WMI protection enables, both bank trim enables and
        /// TCU_launchMode_Force. Of the enums declared in this class, only WMI_FunctionEn and
        /// WMI_ModeCtrl start at a non-zero member. Changing any default changes what a freshly
        /// built instance compares equal to.
        /// </summary>
        public AuxOutFlags8Type()
        {
            //Aux8Out

            ABS_Module = false;
            External_Tcu_Control_En = false;
            Receive_DSG_CanOemData = true;
            // The only property whose type is declared on another class, LaunchControlFlagsType,
            // so this class depends on that enum.
            ThreeStepInputMode = LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Jsk_Act_Neutral_DuringTwostep_EN = false;
            ElecBlowOffCtrl_En = false;
            ElecBlowOffCtrl_Out_Inv = false;
            ElecBlowOffCtrl_2Step_On = false;
            ElecBlowOffCtrl_3Step_On = false;
            ElecBlowOffCtrl_Idle_On = false;
            GCM_BlipEN = false;
            GCM_StrainGauge_InvInput = false;
            MainRelayMode = MainRelayEnum.AlwaysON;
            MainRelay_Out_Inv = false;
            MainRelay_TurnOffEngineStop = false;
            MainRelay_En =false;
            WMI_Ctrl_En = false;
            WMI_FunctionEn = WMI_FuncEn_Enum.Interface;
            WMI_ModeCtrl = WMI_Mode_Enum.Map;
            // These four protection enables start true even though WMI_Ctrl_En starts false; each
            // is stored and compared independently of that enable.
            WMI_AirTempMinProt_En = true;
            WMI_EngineTempMinProt_En = true;
            WMI_EgtTempMinProt_En = true;
            WMI_TankLevelProt_En = true;
            WMI_2Step_EN = false;
            WMI_3Step_EN = false;
            WMI_Burnout_EN = false;
            WMI_TPS_ProgOut_EN = false;
            WMI_PumpOut_Inv = false;
            WMI_SolenoidOut_Inv = false;
            WMI_Button_Inv = false;
            GCM_AnalogGearDetect_Inv = false;
            Blip_Out_En = false;
            Blip_Out_Inv = false;
            Blip_InputMode = Blip_Mode_Enum.button;
            TCU_TorqueMode = TCU_TorqueMode_Enum.Fix;
            TCU_SimulateSpeed = false;
            FuelPressRefComp_EN = false;
            FuelPressRefCompMode = false;
            EGateOverloadProt_En = false;
            FuelPressRefComp_B_EN = false;
            TCU_ReadCanABSData = false;
            CANOEM_Audi_SendRPM = false;
            BankAInjCylinderTrim_TIME_En = true;
            BankBInjCylinderTrim_TIME_En = true;
            AutoGearBox_GearDetecRef = false;
            TCU_launchMode_Force = true;
            AutoGearBox_Load_Mode = AutoGearBox_Load_Mode_Enum.TPS;
            AutoGearBox_Gear_Shift_Up_Table_En = false;
            AutoGearBox_Gear_Shift_Dn_Table_En = false;
            AutoGearBox_VirtualClutch_En = false;
            AutoGearBox_VirtualHandBrake_En = false;
            AutoGearBox_SoftEngagement = false;
            AutoGearBox_ValidateFirstGear = false;
            InputShaft_Interm_Source = false;
        }

        #region Aux8Out

        /// <summary>
        /// Each flag is a plain auto-property with no validation. An enum-typed property can hold
        /// any number of its underlying type, including one with no named member, and that value is
        /// copied and compared like any other.
        /// </summary>
        public bool ABS_Module { get; set; }
        public bool External_Tcu_Control_En { get; set; }
        public bool Receive_DSG_CanOemData { get; set; }
        public LaunchControlFlagsType.ThreeInputModeEnum ThreeStepInputMode { get; set; }

        public bool Jsk_Act_Neutral_DuringTwostep_EN { get; set; }

        public bool ElecBlowOffCtrl_En { get; set; }
        public bool ElecBlowOffCtrl_Out_Inv { get; set; }
        public bool ElecBlowOffCtrl_2Step_On { get; set; }
        public bool ElecBlowOffCtrl_3Step_On { get; set; }
        public bool ElecBlowOffCtrl_Idle_On { get; set; }


        public bool GCM_StrainGauge_InvInput { get; set; }
        public bool GCM_BlipEN { get; set; }


        /// <summary>
        /// The main-relay settings are four independent properties. Nothing here stops MainRelay_En
        /// being false while a mode or inversion is set.
        /// </summary>
        public MainRelayEnum MainRelayMode { get; set; }
        public bool MainRelay_Out_Inv { get; set; }
        public bool MainRelay_TurnOffEngineStop { get; set; }
        public bool MainRelay_En { get; set; }
        
        // wmi parameters
        public bool WMI_Ctrl_En { get; set; }
        public WMI_FuncEn_Enum WMI_FunctionEn { get; set; }
        public WMI_Mode_Enum WMI_ModeCtrl { get; set; }
        public bool WMI_AirTempMinProt_En { get; set; }
        public bool WMI_EngineTempMinProt_En { get; set; }
        public bool WMI_EgtTempMinProt_En { get; set; }
        public bool WMI_TankLevelProt_En { get; set; }
        public bool WMI_2Step_EN { get; set; }
        public bool WMI_3Step_EN { get; set; }
        public bool WMI_Burnout_EN { get; set; }
        public bool WMI_TPS_ProgOut_EN { get; set; }
        public bool WMI_PumpOut_Inv { get; set; }
        public bool WMI_SolenoidOut_Inv { get; set; }
        public bool WMI_Button_Inv { get; set; }
        /// <summary>
        /// Sits in the WMI group, but is checked right after MainRelay_En in both comparisons; its
        /// position affects only where a mismatch is found, not the result.
        /// </summary>
        public bool GCM_AnalogGearDetect_Inv { get; set; }
       




        /// <summary>
        /// Blip_Out_En, Blip_Out_Inv, Blip_InputMode and GCM_BlipEN are not tied together; each is
        /// stored, copied and compared on its own.
        /// </summary>
        public bool Blip_Out_En { get; set; }
        public bool Blip_Out_Inv { get; set; }
        public Blip_Mode_Enum Blip_InputMode { get; set; }
        public TCU_TorqueMode_Enum TCU_TorqueMode { get; set; }
        public bool TCU_SimulateSpeed { get; set; }


        public bool FuelPressRefComp_EN { get; set; }
        /// <summary>
        /// Held as a bool despite the name, so it has only two states, unlike the enum-typed modes.
        /// </summary>
        public bool FuelPressRefCompMode { get; set; }
        public bool EGateOverloadProt_En { get; set; }

        public bool FuelPressRefComp_B_EN { get; set; }
        public bool TCU_ReadCanABSData { get; set; }

        public bool CANOEM_Audi_SendRPM { get; set; }

        public bool BankAInjCylinderTrim_TIME_En { get; set; }
        public bool BankBInjCylinderTrim_TIME_En { get; set; }




        public bool AutoGearBox_GearDetecRef { get; set; }

        public bool TCU_launchMode_Force { get; set; }

        public AutoGearBox_Load_Mode_Enum AutoGearBox_Load_Mode { get; set; }



        public bool AutoGearBox_Gear_Shift_Up_Table_En { get; set; }
        public bool AutoGearBox_Gear_Shift_Dn_Table_En { get; set; }

        public bool AutoGearBox_VirtualClutch_En { get; set; }
        public bool AutoGearBox_VirtualHandBrake_En { get; set; }
        public bool AutoGearBox_SoftEngagement { get; set; }

        public bool AutoGearBox_ValidateFirstGear { get; set; }

        public bool InputShaft_Interm_Source { get; set; }




        #endregion

        #region Copy

        /// <summary>
        /// Returns a copy typed as object, so callers must cast it back to AuxOutFlags8Type. Every
        /// property is a bool or enum, so assigning copies the values themselves, and the clone
        /// shares nothing with the source: a later change to either is not seen in the other. The
        /// new instance runs the constructor first, so a property missing from this list would keep
        /// its default instead of the source value.
        /// </summary>
        public object Clone()
        {
            AuxOutFlags8Type par = new AuxOutFlags8Type();

            // Assignment order does not matter here, since no setter reads another property.
            par.ABS_Module = this.ABS_Module;
            par.External_Tcu_Control_En = this.External_Tcu_Control_En;
            par.Receive_DSG_CanOemData = this.Receive_DSG_CanOemData;
            par.ThreeStepInputMode = this.ThreeStepInputMode;
            par.Jsk_Act_Neutral_DuringTwostep_EN = this.Jsk_Act_Neutral_DuringTwostep_EN;
            par.ElecBlowOffCtrl_En = this.ElecBlowOffCtrl_En;
            par.ElecBlowOffCtrl_Out_Inv = this.ElecBlowOffCtrl_Out_Inv;
            par.ElecBlowOffCtrl_2Step_On = this.ElecBlowOffCtrl_2Step_On;
            par.ElecBlowOffCtrl_3Step_On = this.ElecBlowOffCtrl_3Step_On;
            par.ElecBlowOffCtrl_Idle_On = this.ElecBlowOffCtrl_Idle_On;
            par.GCM_BlipEN = this.GCM_BlipEN;
            par.GCM_StrainGauge_InvInput = this.GCM_StrainGauge_InvInput;
            par.MainRelayMode = this.MainRelayMode;
            par.MainRelay_Out_Inv = this.MainRelay_Out_Inv;
            par.MainRelay_TurnOffEngineStop = this.MainRelay_TurnOffEngineStop;
            par.MainRelay_En = this.MainRelay_En;
           
    
            par.WMI_Ctrl_En = this.WMI_Ctrl_En;
            par.WMI_FunctionEn = this.WMI_FunctionEn;
            par.WMI_ModeCtrl = this.WMI_ModeCtrl;
            par.WMI_AirTempMinProt_En = this.WMI_AirTempMinProt_En;
            par.WMI_EngineTempMinProt_En = this.WMI_EngineTempMinProt_En;
            par.WMI_EgtTempMinProt_En = this.WMI_EgtTempMinProt_En;
            par.WMI_TankLevelProt_En = this.WMI_TankLevelProt_En;
            par.WMI_2Step_EN = this.WMI_2Step_EN;
            par.WMI_3Step_EN = this.WMI_3Step_EN;
            par.WMI_Burnout_EN = this.WMI_Burnout_EN;
            par.WMI_TPS_ProgOut_EN = this.WMI_TPS_ProgOut_EN;
            par.WMI_PumpOut_Inv = this.WMI_PumpOut_Inv;
            par.WMI_SolenoidOut_Inv = this.WMI_SolenoidOut_Inv;
            par.WMI_Button_Inv = this.WMI_Button_Inv;
            par.GCM_AnalogGearDetect_Inv = this.GCM_AnalogGearDetect_Inv;



            par.Blip_Out_En = this.Blip_Out_En;
            par.Blip_Out_Inv = this.Blip_Out_Inv;
            par.Blip_InputMode = this.Blip_InputMode;
            par.TCU_TorqueMode = this.TCU_TorqueMode;
            par.TCU_SimulateSpeed = this.TCU_SimulateSpeed;


            par.FuelPressRefComp_EN = this.FuelPressRefComp_EN;
            par.FuelPressRefCompMode = this.FuelPressRefCompMode;
            par.EGateOverloadProt_En = this.EGateOverloadProt_En;

            par.FuelPressRefComp_B_EN = this.FuelPressRefComp_B_EN;
            par.TCU_ReadCanABSData = this.TCU_ReadCanABSData;

            par.CANOEM_Audi_SendRPM = this.CANOEM_Audi_SendRPM;


            par.BankAInjCylinderTrim_TIME_En = this.BankAInjCylinderTrim_TIME_En;
            par.BankBInjCylinderTrim_TIME_En = this.BankBInjCylinderTrim_TIME_En;


            par.AutoGearBox_GearDetecRef = this.AutoGearBox_GearDetecRef;


            par.TCU_launchMode_Force = this.TCU_launchMode_Force;




            par.AutoGearBox_Load_Mode = this.AutoGearBox_Load_Mode;


            par.AutoGearBox_Gear_Shift_Up_Table_En = this.AutoGearBox_Gear_Shift_Up_Table_En;
            par.AutoGearBox_Gear_Shift_Dn_Table_En = this.AutoGearBox_Gear_Shift_Dn_Table_En;

            par.AutoGearBox_VirtualClutch_En = this.AutoGearBox_VirtualClutch_En;
            par.AutoGearBox_VirtualHandBrake_En = this.AutoGearBox_VirtualHandBrake_En;
            par.AutoGearBox_SoftEngagement = this.AutoGearBox_SoftEngagement;
            par.AutoGearBox_ValidateFirstGear = this.AutoGearBox_ValidateFirstGear;


            par.InputShaft_Interm_Source = this.InputShaft_Interm_Source;

            return par;
        }

        /// <summary>
        /// Compares every property by value. Reference identity is checked first, which also makes
        /// null == null true; after that, one null side gives false. Example: two separately built
        /// default instances pass every check and compare equal, while flipping ABS_Module on one
        /// of them returns false at the first property check.
        /// </summary>
        public static bool operator ==(AuxOutFlags8Type objeto1, AuxOutFlags8Type objeto2)
        {
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // The casts to object force a reference test here. Without them the expression would
            // call this operator again and recurse until the stack overflows.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }


            // Checks return at the first mismatch. Their order only changes how early a difference
            // is found, never the result.
            if (objeto1.ABS_Module != objeto2.ABS_Module) return false;
            if (objeto1.External_Tcu_Control_En != objeto2.External_Tcu_Control_En) return false;
            if (objeto1.Receive_DSG_CanOemData != objeto2.Receive_DSG_CanOemData) return false;
            if (objeto1.ThreeStepInputMode != objeto2.ThreeStepInputMode) return false;
            if (objeto1.Jsk_Act_Neutral_DuringTwostep_EN != objeto2.Jsk_Act_Neutral_DuringTwostep_EN) return false;
            if (objeto1.ElecBlowOffCtrl_En != objeto2.ElecBlowOffCtrl_En) return false;
            if (objeto1.ElecBlowOffCtrl_Out_Inv != objeto2.ElecBlowOffCtrl_Out_Inv) return false;
            if (objeto1.ElecBlowOffCtrl_2Step_On != objeto2.ElecBlowOffCtrl_2Step_On) return false;
            if (objeto1.ElecBlowOffCtrl_3Step_On != objeto2.ElecBlowOffCtrl_3Step_On) return false;
            if (objeto1.ElecBlowOffCtrl_Idle_On != objeto2.ElecBlowOffCtrl_Idle_On) return false;
            if (objeto1.GCM_BlipEN != objeto2.GCM_BlipEN) return false;
            if (objeto1.GCM_StrainGauge_InvInput != objeto2.GCM_StrainGauge_InvInput) return false;
            if (objeto1.MainRelayMode != objeto2.MainRelayMode) return false;
            if (objeto1.MainRelay_Out_Inv != objeto2.MainRelay_Out_Inv) return false;
            if (objeto1.MainRelay_TurnOffEngineStop != objeto2.MainRelay_TurnOffEngineStop) return false;
            if (objeto1.MainRelay_En != objeto2.MainRelay_En) return false;
            if (objeto1.GCM_AnalogGearDetect_Inv != objeto2.GCM_AnalogGearDetect_Inv) return false;

            if (objeto1.WMI_Ctrl_En != objeto2.WMI_Ctrl_En) return false;
            if (objeto1.WMI_FunctionEn != objeto2.WMI_FunctionEn) return false;
            if (objeto1.WMI_ModeCtrl != objeto2.WMI_ModeCtrl) return false;
            if (objeto1.WMI_AirTempMinProt_En != objeto2.WMI_AirTempMinProt_En) return false;
            if (objeto1.WMI_EngineTempMinProt_En != objeto2.WMI_EngineTempMinProt_En) return false;
            if (objeto1.WMI_EgtTempMinProt_En != objeto2.WMI_EgtTempMinProt_En) return false;
            if (objeto1.WMI_TankLevelProt_En != objeto2.WMI_TankLevelProt_En) return false;
            if (objeto1.WMI_2Step_EN != objeto2.WMI_2Step_EN) return false;
            if (objeto1.WMI_3Step_EN != objeto2.WMI_3Step_EN) return false;
            if (objeto1.WMI_Burnout_EN != objeto2.WMI_Burnout_EN) return false;
            if (objeto1.WMI_TPS_ProgOut_EN != objeto2.WMI_TPS_ProgOut_EN) return false;
            if (objeto1.WMI_PumpOut_Inv != objeto2.WMI_PumpOut_Inv) return false;
            if (objeto1.WMI_SolenoidOut_Inv != objeto2.WMI_SolenoidOut_Inv) return false;
            if (objeto1.WMI_Button_Inv != objeto2.WMI_Button_Inv) return false;


            if (objeto1.Blip_Out_En != objeto2.Blip_Out_En) return false;
            if (objeto1.Blip_Out_Inv != objeto2.Blip_Out_Inv) return false;
            if (objeto1.Blip_InputMode != objeto2.Blip_InputMode) return false;
            if (objeto1.TCU_TorqueMode != objeto2.TCU_TorqueMode) return false;
            if (objeto1.TCU_SimulateSpeed != objeto2.TCU_SimulateSpeed) return false;
   
            if (objeto1.FuelPressRefComp_EN != objeto2.FuelPressRefComp_EN) return false;
            if (objeto1.FuelPressRefCompMode != objeto2.FuelPressRefCompMode) return false;
            if (objeto1.EGateOverloadProt_En != objeto2.EGateOverloadProt_En) return false;

            if (objeto1.FuelPressRefComp_B_EN != objeto2.FuelPressRefComp_B_EN) return false;
            if (objeto1.TCU_ReadCanABSData != objeto2.TCU_ReadCanABSData) return false;

            if (objeto1.CANOEM_Audi_SendRPM != objeto2.CANOEM_Audi_SendRPM) return false;


            if (objeto1.BankAInjCylinderTrim_TIME_En != objeto2.BankAInjCylinderTrim_TIME_En) return false;
            if (objeto1.BankBInjCylinderTrim_TIME_En != objeto2.BankBInjCylinderTrim_TIME_En) return false;


            if (objeto1.AutoGearBox_GearDetecRef != objeto2.AutoGearBox_GearDetecRef) return false;

            if (objeto1.TCU_launchMode_Force != objeto2.TCU_launchMode_Force) return false;


            if (objeto1.AutoGearBox_Load_Mode != objeto2.AutoGearBox_Load_Mode) return false;
            if (objeto1.AutoGearBox_Gear_Shift_Up_Table_En != objeto2.AutoGearBox_Gear_Shift_Up_Table_En) return false;
            if (objeto1.AutoGearBox_Gear_Shift_Dn_Table_En != objeto2.AutoGearBox_Gear_Shift_Dn_Table_En) return false;
            if (objeto1.AutoGearBox_VirtualClutch_En != objeto2.AutoGearBox_VirtualClutch_En) return false;
            if (objeto1.AutoGearBox_VirtualHandBrake_En != objeto2.AutoGearBox_VirtualHandBrake_En) return false;
            if (objeto1.AutoGearBox_ValidateFirstGear != objeto2.AutoGearBox_ValidateFirstGear) return false;
            if (objeto1.AutoGearBox_SoftEngagement != objeto2.AutoGearBox_SoftEngagement) return false;

            if (objeto1.InputShaft_Interm_Source != objeto2.InputShaft_Interm_Source) return false;




            // Reached only when every compared property matched.
            return true;

        }

        /// <summary>
        /// The exact negation of ==, so the two operators agree for every pair, including null
        /// operands.
        /// </summary>
        public static bool operator !=(AuxOutFlags8Type objeto1, AuxOutFlags8Type objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// The same property-by-property test as ==, repeated here for an object-typed argument so
        /// that collections and other object-based callers get value equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            // obj is typed object, so the overloaded operator does not apply and this is a plain
            // reference test. The same instance returns true at once.
            if (this == obj)
            {
                return true;
            }

            // as gives null when obj is null or of another type, so both cases end as false just
            // below.
            AuxOutFlags8Type compare = obj as AuxOutFlags8Type;

            // compare == null goes through the overloaded operator, whose ReferenceEquals check
            // returns true for a null compare.
            if (this == null || compare == null)
            {
                return false;
            }

            // This list must stay the same as the one in operator ==; if the two drift apart,
            // Equals and == can answer differently for the same pair.
            if (this.ABS_Module != compare.ABS_Module) return false;
            if (this.External_Tcu_Control_En != compare.External_Tcu_Control_En) return false;
            if (this.Receive_DSG_CanOemData != compare.Receive_DSG_CanOemData) return false;
            if (this.ThreeStepInputMode != compare.ThreeStepInputMode) return false;
            if (this.Jsk_Act_Neutral_DuringTwostep_EN != compare.Jsk_Act_Neutral_DuringTwostep_EN) return false;
            if (this.ElecBlowOffCtrl_En != compare.ElecBlowOffCtrl_En) return false;
            if (this.ElecBlowOffCtrl_Out_Inv != compare.ElecBlowOffCtrl_Out_Inv) return false;
            if (this.ElecBlowOffCtrl_2Step_On != compare.ElecBlowOffCtrl_2Step_On) return false;
            if (this.ElecBlowOffCtrl_3Step_On != compare.ElecBlowOffCtrl_3Step_On) return false;
            if (this.ElecBlowOffCtrl_Idle_On != compare.ElecBlowOffCtrl_Idle_On) return false;
            if (this.GCM_BlipEN != compare.GCM_BlipEN) return false;
            if (this.GCM_StrainGauge_InvInput != compare.GCM_StrainGauge_InvInput) return false;
            if (this.MainRelayMode != compare.MainRelayMode) return false;
            if (this.MainRelay_Out_Inv != compare.MainRelay_Out_Inv) return false;
            if (this.MainRelay_TurnOffEngineStop != compare.MainRelay_TurnOffEngineStop) return false;
            if (this.MainRelay_En != compare.MainRelay_En) return false;
            if (this.GCM_AnalogGearDetect_Inv != compare.GCM_AnalogGearDetect_Inv) return false;

            if (this.WMI_Ctrl_En != compare.WMI_Ctrl_En) return false;
            if (this.WMI_FunctionEn != compare.WMI_FunctionEn) return false;
            if (this.WMI_ModeCtrl != compare.WMI_ModeCtrl) return false;
            if (this.WMI_AirTempMinProt_En != compare.WMI_AirTempMinProt_En) return false;
            if (this.WMI_EngineTempMinProt_En != compare.WMI_EngineTempMinProt_En) return false;
            if (this.WMI_EgtTempMinProt_En != compare.WMI_EgtTempMinProt_En) return false;
            if (this.WMI_TankLevelProt_En != compare.WMI_TankLevelProt_En) return false;
            if (this.WMI_2Step_EN != compare.WMI_2Step_EN) return false;
            if (this.WMI_3Step_EN != compare.WMI_3Step_EN) return false;
            if (this.WMI_Burnout_EN != compare.WMI_Burnout_EN) return false;
            if (this.WMI_TPS_ProgOut_EN != compare.WMI_TPS_ProgOut_EN) return false;
            if (this.WMI_PumpOut_Inv != compare.WMI_PumpOut_Inv) return false;
            if (this.WMI_SolenoidOut_Inv != compare.WMI_SolenoidOut_Inv) return false;
            if (this.WMI_Button_Inv != compare.WMI_Button_Inv) return false;


            if (this.Blip_Out_En != compare.Blip_Out_En) return false;
            if (this.Blip_Out_Inv != compare.Blip_Out_Inv) return false;
            if (this.Blip_InputMode != compare.Blip_InputMode) return false;
            if (this.TCU_TorqueMode != compare.TCU_TorqueMode) return false;
            if (this.TCU_SimulateSpeed != compare.TCU_SimulateSpeed) return false;

            if (this.FuelPressRefComp_EN != compare.FuelPressRefComp_EN) return false;
            if (this.FuelPressRefCompMode != compare.FuelPressRefCompMode) return false;
            if (this.EGateOverloadProt_En != compare.EGateOverloadProt_En) return false;

            if (this.FuelPressRefComp_B_EN != compare.FuelPressRefComp_B_EN) return false;
            if (this.TCU_ReadCanABSData != compare.TCU_ReadCanABSData) return false;

            if (this.CANOEM_Audi_SendRPM != compare.CANOEM_Audi_SendRPM) return false;

            if (this.BankAInjCylinderTrim_TIME_En != compare.BankAInjCylinderTrim_TIME_En) return false;
            if (this.BankBInjCylinderTrim_TIME_En != compare.BankBInjCylinderTrim_TIME_En) return false;

            if (this.AutoGearBox_GearDetecRef != compare.AutoGearBox_GearDetecRef) return false;

            if (this.TCU_launchMode_Force != compare.TCU_launchMode_Force) return false;

            if (this.AutoGearBox_Load_Mode != compare.AutoGearBox_Load_Mode) return false;
            if (this.AutoGearBox_Gear_Shift_Up_Table_En != compare.AutoGearBox_Gear_Shift_Up_Table_En) return false;
            if (this.AutoGearBox_Gear_Shift_Dn_Table_En != compare.AutoGearBox_Gear_Shift_Dn_Table_En) return false;
            if (this.AutoGearBox_VirtualClutch_En != compare.AutoGearBox_VirtualClutch_En) return false;
            if (this.AutoGearBox_VirtualHandBrake_En != compare.AutoGearBox_VirtualHandBrake_En) return false;
            if (this.AutoGearBox_ValidateFirstGear != compare.AutoGearBox_ValidateFirstGear) return false;
            if (this.AutoGearBox_SoftEngagement != compare.AutoGearBox_SoftEngagement) return false;
            

            if (this.InputShaft_Interm_Source != compare.InputShaft_Interm_Source) return false;


            // Every compared property matched.
            return true;
        }

        /// <summary>
        /// Returns the object hash of this instance; none of the flag values are used to compute
        /// it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

  



        #endregion
    }
}
