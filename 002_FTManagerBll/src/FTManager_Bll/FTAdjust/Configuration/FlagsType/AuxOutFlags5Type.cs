/*
 * Holds 57 settings, all bool switches or enum choices, as one serializable value object whose
 * constructor sets every default. Clone copies every property into a new instance. ==, != and
 * Equals compare all 57 properties, returning false at the first one that differs. Because each
 * property is a bool or an enum, a clone shares no state with its source. The four member lists
 * (constructor, Clone, == and Equals) must stay in step. A property left out of Clone falls back
 * to its default on copies. A property left out of == or Equals no longer affects any comparison.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Marks the type as serializable by the runtime's formatters, so an instance can be written
    /// out and read back as a whole.
    /// </summary>
    [Serializable]
    public class AuxOutFlags5Type
    {
        public bool MapOut_2_En { get; set; }
        /// <summary>
        /// Reuses the mode enum declared on AuxOutFlags2Type instead of a local one, so its members
        /// and their numbers come from that type. The constructor picks its ALWAYS member.
        /// </summary>
        public AuxOutFlags2Type.MapOutputModeEnum MapOut_2_Mode { get; set; }
        public bool MapOut_2_RPM_En { get; set; }
        public bool MapOut_2_TPS_En { get; set; }
        public bool MapOut_2_InvertOuput { get; set; }
        public bool Bracket_Delay2_En { get; set; }
        /// <summary>
        /// Button is 0 and Toggle is 1 under C#'s default numbering. The constructor selects
        /// Button, the zero value.
        /// </summary>
        public enum TwoStepButtonModeEnum { Button, Toggle }
        public TwoStepButtonModeEnum TwoStep_ButtonMode { get; set; }
        public bool TwoStep_CutRPM2_En { get; set; }
        public bool Bracket_Delay2Override { get; set; }
        public bool Bracket_BumpUp_Inv { get; set; }
        public bool Bracket_BumpDn_Inv { get; set; }
        public bool Bracket_SuperBump_Inv { get; set; }
        public bool Bracket_PreLauchOut_Inv { get; set; }
        public bool Bracket_Dial_En { get; set; }
        /// <summary>
        /// RPM_Controle is 0 and RPM_Instantaneo is 1. Both properties of this type start at
        /// RPM_Instantaneo, so they do not match the zero value an unset enum would hold.
        /// </summary>
        public enum TimeBasedRPMSourceEnum { RPM_Controle, RPM_Instantaneo }
        public TimeBasedRPMSourceEnum TimeBased_RPM_Cut_Source { get; set; }
        public TimeBasedRPMSourceEnum TimeBased_RPM_Ret_Source { get; set; }
        /// <summary>
        /// The five members are numbered 0 to 4, starting with Engine_Temp. C# accepts the trailing
        /// comma after the last member, and it adds no sixth value.
        /// </summary>
        public enum EletroTempSourceEnum
        {
            Engine_Temp, Air_Temp, Transmission_temp, Inverter_temp, Water_temp,
        }
        public EletroTempSourceEnum Eletro1_Source { get; set; }
        /// <summary>
        /// Eletro2_Source_old2 uses the same enum as Eletro1_Source. It is set, copied and compared
        /// like every other property, so it still counts toward equality.
        /// </summary>
        public EletroTempSourceEnum Eletro2_Source_old2 { get; set; }
        /// <summary>
        /// Digital is 0 and Analog is 1. AccSource starts at Digital.
        /// </summary>
        public enum AccSourceEnum { Digital, Analog }
        public AccSourceEnum AccSource { get; set; }
        /// <summary>
        /// One enum serves both GearChange_CutMode and GearController_CutMode, so a member added
        /// here becomes a choice for both. Each starts at Ignition, the 0 member.
        /// </summary>
        public enum CutModeEnum { Ignition, Fuel_Ignition }
        public CutModeEnum GearChange_CutMode { get; set; }
        public CutModeEnum GearController_CutMode { get; set; }
        /// <summary>
        /// Normal is 0 and PID is 1. TwoStepCutMode starts at Normal.
        /// </summary>
        public enum TwoStepCutModeEnum { Normal, PID }
        public TwoStepCutModeEnum TwoStepCutMode { get; set; }
        public bool LineLock_MultFncBtn_En { get; set; }
        /// <summary>
        /// ExternalSensor is 0 and InternalAcc is 1. Wheelie_PitchSource starts at ExternalSensor.
        /// </summary>
        public enum WheelieSourceEnum { ExternalSensor, InternalAcc }
        public WheelieSourceEnum Wheelie_PitchSource { get; set; }
        /// <summary>
        /// Wheelie_HeightOnError and Wheelie_PitchOnError share this enum. Both start at
        /// SemAtuacao, the 0 member.
        /// </summary>
        public enum WheelieOnErrorEnum { SemAtuacao, AtuaMaximo }
        public WheelieOnErrorEnum Wheelie_HeightOnError { get; set; }
        public WheelieOnErrorEnum Wheelie_PitchOnError { get; set; }
        /// <summary>
        /// Nitro1 and Nitro2 each have the same three switches, and all six start false.
        /// </summary>
        public bool Nitro1_TwoStep_On { get; set; }
        public bool Nitro1_ThreeStep_On { get; set; }
        public bool Nitro1_Burnout_On { get; set; }
        public bool Nitro2_TwoStep_On { get; set; }
        public bool Nitro2_ThreeStep_On { get; set; }
        public bool Nitro2_Burnout_On { get; set; }
        /// <summary>
        /// Engine is 0 and DriveShaft is 1. GearChangeOutRpmSrc starts at Engine.
        /// </summary>
        public enum GearChangeOutRpmSrcEnum { Engine, DriveShaft }
        public GearChangeOutRpmSrcEnum GearChangeOutRpmSrc { get; set; }
        public bool Linelock_TPS_Min_En { get; set; }
        /// <summary>
        /// Launch_Validated is 0 and is the constructor's choice for Bracket_TimerRunMode.
        /// </summary>
        public enum BracketTimerRunModeEnum { Launch_Validated, Launch_Unvalidated }
        public BracketTimerRunModeEnum Bracket_TimerRunMode { get; set; }
        public bool VVTI_AcionarAcimaDeEN { get; set; }
        public bool StarterBtnTimeoutEn { get; set; }
        public bool StarterBtnAutoStartEn { get; set; }
        public bool LineLock_TwoStepBurnout { get; set; }
        public bool GearChangeOut_Out_TPS_MinEn { get; set; }
        /// <summary>
        /// StarterBtnProtectEn and the four StarterBtnProtect switches after it all start false.
        /// </summary>
        public bool StarterBtnProtectEn { get; set; }
        public bool StarterBtnProtectClutch { get; set; }
        public bool StarterBtnProtectBrake { get; set; }
        public bool StarterBtnProtectShiftP { get; set; }
        public bool StarterBtnProtectShiftN { get; set; }
        public bool ETC_EngineOffTimeoutEn { get; set; }
        public bool Idle_EngineOffTimeoutEn { get; set; }
        public bool P2P_En { get; set; }
        public bool P2P_Button_Inv { get; set; }
        public bool Inj_Lambda_GearProt_En { get; set; }
        /// <summary>
        /// DesligaMF is 0 and CongelarTarget is 1. Inj_Lambda_GearProt_Mode starts at DesligaMF.
        /// </summary>
        public enum InjLambdaGearProtModeEnum { DesligaMF, CongelarTarget }
        public InjLambdaGearProtModeEnum Inj_Lambda_GearProt_Mode { get; set; }
        public bool ALS_En { get; set; }
        /// <summary>
        /// AlwaysOn is 0, Button is 1 and Dashboard is 2. ALS_EnMode starts at AlwaysOn.
        /// </summary>
        public enum ALSEnModeEnum { AlwaysOn, Button, Dashboard }
        public ALSEnModeEnum ALS_EnMode { get; set; }
        public bool ALS_BrakeEn { get; set; }
        /// <summary>
        /// WithBreak is 0 and NoBreak is 1. ALS_BrakeMode starts at WithBreak.
        /// </summary>
        public enum ALSBrakeModeEnum { WithBreak, NoBreak }
        public ALSBrakeModeEnum ALS_BrakeMode { get; set; }
        public bool ALS_ClutchEn { get; set; }
        /// <summary>
        /// WithClutch is 0 and NoClutch is 1. ALS_ClutchMode starts at WithClutch.
        /// </summary>
        public enum ALSClutchModeEnum { WithClutch, NoClutch }
        public ALSClutchModeEnum ALS_ClutchMode { get; set; }

        /// <summary>
        /// Sets all 57 properties explicitly, in declaration order. Almost every value equals what
        /// C# leaves in an unset bool or enum: false, or the 0 member. The exceptions are
        /// Bracket_Dial_En, which starts true, and the two TimeBased_RPM sources, which start at
        /// value 1. MapOut_2_Mode is not covered by that rule, because its enum is declared on
        /// AuxOutFlags2Type. Removing any of the exception lines would change the defaults of every
        /// new instance.
        /// </summary>
        public AuxOutFlags5Type()
        {
            MapOut_2_En = false;
            MapOut_2_Mode = AuxOutFlags2Type.MapOutputModeEnum.ALWAYS;
            MapOut_2_RPM_En = false;
            MapOut_2_TPS_En = false;
            MapOut_2_InvertOuput = false;
            Bracket_Delay2_En = false;
            TwoStep_ButtonMode = TwoStepButtonModeEnum.Button;
            TwoStep_CutRPM2_En = false;
            Bracket_Delay2Override = false;
            Bracket_BumpUp_Inv = false;
            Bracket_BumpDn_Inv = false;
            Bracket_SuperBump_Inv = false;
            Bracket_PreLauchOut_Inv = false;
            // The only switch that starts true, so every newly built instance has it on.
            Bracket_Dial_En = true;
            // These two lines choose the second enum member, value 1, rather than the zero value.
            TimeBased_RPM_Cut_Source = TimeBasedRPMSourceEnum.RPM_Instantaneo;
            TimeBased_RPM_Ret_Source = TimeBasedRPMSourceEnum.RPM_Instantaneo;
            Eletro1_Source = EletroTempSourceEnum.Engine_Temp;
            Eletro2_Source_old2 = EletroTempSourceEnum.Engine_Temp;
            AccSource = AccSourceEnum.Digital;
            GearChange_CutMode = CutModeEnum.Ignition;
            GearController_CutMode = CutModeEnum.Ignition;
            TwoStepCutMode = TwoStepCutModeEnum.Normal;
            LineLock_MultFncBtn_En = false;
            Wheelie_PitchSource = WheelieSourceEnum.ExternalSensor;
            Wheelie_HeightOnError = WheelieOnErrorEnum.SemAtuacao;
            Wheelie_PitchOnError = WheelieOnErrorEnum.SemAtuacao;
            Nitro1_TwoStep_On = false;
            Nitro1_ThreeStep_On = false;
            Nitro1_Burnout_On = false;
            Nitro2_TwoStep_On = false;
            Nitro2_ThreeStep_On = false;
            Nitro2_Burnout_On = false;
            GearChangeOutRpmSrc = GearChangeOutRpmSrcEnum.Engine;
            Linelock_TPS_Min_En = false;
            Bracket_TimerRunMode = BracketTimerRunModeEnum.Launch_Validated;
            VVTI_AcionarAcimaDeEN = false;
            StarterBtnTimeoutEn = false;
            StarterBtnAutoStartEn = false;
            LineLock_TwoStepBurnout = false;
            GearChangeOut_Out_TPS_MinEn = false;
            StarterBtnProtectEn = false;
            StarterBtnProtectClutch = false;
            StarterBtnProtectBrake = false;
            StarterBtnProtectShiftP = false;
            StarterBtnProtectShiftN = false;
            ETC_EngineOffTimeoutEn = false;
            Idle_EngineOffTimeoutEn = false;
            P2P_En = false;
            P2P_Button_Inv = false;
            Inj_Lambda_GearProt_En = false;
            Inj_Lambda_GearProt_Mode = InjLambdaGearProtModeEnum.DesligaMF;
            ALS_En = false;
            ALS_EnMode = ALSEnModeEnum.AlwaysOn;
            ALS_BrakeEn = false;
            ALS_BrakeMode = ALSBrakeModeEnum.WithBreak;
            ALS_ClutchEn = false;
            ALS_ClutchMode = ALSClutchModeEnum.WithClutch;
        }

        /// <summary>
        /// Starts from a default instance and assigns all 57 properties from this one, so every
        /// constructor default is overwritten. ShiftN is copied before ShiftP here. Each assignment
        /// is independent, so the order does not matter. The result is typed as object, so callers
        /// cast it back.
        /// </summary>
        public object Clone()
        {
            AuxOutFlags5Type objetoClone = new AuxOutFlags5Type();

            objetoClone.MapOut_2_En = this.MapOut_2_En;
            objetoClone.MapOut_2_Mode = this.MapOut_2_Mode;
            objetoClone.MapOut_2_RPM_En = this.MapOut_2_RPM_En;
            objetoClone.MapOut_2_TPS_En = this.MapOut_2_TPS_En;
            objetoClone.MapOut_2_InvertOuput = this.MapOut_2_InvertOuput;
            objetoClone.Bracket_Delay2_En = this.Bracket_Delay2_En;
            objetoClone.TwoStep_ButtonMode = this.TwoStep_ButtonMode;
            objetoClone.TwoStep_CutRPM2_En = this.TwoStep_CutRPM2_En;
            objetoClone.Bracket_Delay2Override = this.Bracket_Delay2Override;
            objetoClone.Bracket_BumpUp_Inv = this.Bracket_BumpUp_Inv;
            objetoClone.Bracket_BumpDn_Inv = this.Bracket_BumpDn_Inv;
            objetoClone.Bracket_SuperBump_Inv = this.Bracket_SuperBump_Inv;
            objetoClone.Bracket_PreLauchOut_Inv = this.Bracket_PreLauchOut_Inv;
            objetoClone.Bracket_Dial_En = this.Bracket_Dial_En;
            objetoClone.TimeBased_RPM_Cut_Source = this.TimeBased_RPM_Cut_Source;
            objetoClone.TimeBased_RPM_Ret_Source = this.TimeBased_RPM_Ret_Source;
            objetoClone.Eletro1_Source = this.Eletro1_Source;
            objetoClone.Eletro2_Source_old2 = this.Eletro2_Source_old2;
            objetoClone.AccSource = this.AccSource;
            objetoClone.GearChange_CutMode = this.GearChange_CutMode;
            objetoClone.GearController_CutMode = this.GearController_CutMode;
            objetoClone.TwoStepCutMode = this.TwoStepCutMode;
            objetoClone.LineLock_MultFncBtn_En = this.LineLock_MultFncBtn_En;
            objetoClone.Wheelie_PitchSource = this.Wheelie_PitchSource;
            objetoClone.Wheelie_HeightOnError = this.Wheelie_HeightOnError;
            objetoClone.Wheelie_PitchOnError = this.Wheelie_PitchOnError;
            objetoClone.Nitro1_TwoStep_On = this.Nitro1_TwoStep_On;
            objetoClone.Nitro1_ThreeStep_On = this.Nitro1_ThreeStep_On;
            objetoClone.Nitro1_Burnout_On = this.Nitro1_Burnout_On;
            objetoClone.Nitro2_TwoStep_On = this.Nitro2_TwoStep_On;
            objetoClone.Nitro2_ThreeStep_On = this.Nitro2_ThreeStep_On;
            objetoClone.Nitro2_Burnout_On = this.Nitro2_Burnout_On;
            objetoClone.GearChangeOutRpmSrc = this.GearChangeOutRpmSrc;
            objetoClone.Linelock_TPS_Min_En = this.Linelock_TPS_Min_En;
            objetoClone.Bracket_TimerRunMode = this.Bracket_TimerRunMode;
            objetoClone.VVTI_AcionarAcimaDeEN = this.VVTI_AcionarAcimaDeEN;
            objetoClone.StarterBtnTimeoutEn = this.StarterBtnTimeoutEn;
            objetoClone.StarterBtnAutoStartEn = this.StarterBtnAutoStartEn;
            objetoClone.LineLock_TwoStepBurnout = this.LineLock_TwoStepBurnout;
            objetoClone.GearChangeOut_Out_TPS_MinEn = this.GearChangeOut_Out_TPS_MinEn;
            objetoClone.StarterBtnProtectEn = this.StarterBtnProtectEn;
            objetoClone.StarterBtnProtectClutch = this.StarterBtnProtectClutch;
            objetoClone.StarterBtnProtectBrake = this.StarterBtnProtectBrake;
            objetoClone.StarterBtnProtectShiftN = this.StarterBtnProtectShiftN;
            objetoClone.StarterBtnProtectShiftP = this.StarterBtnProtectShiftP;
            objetoClone.ETC_EngineOffTimeoutEn = this.ETC_EngineOffTimeoutEn;
            objetoClone.Idle_EngineOffTimeoutEn = this.Idle_EngineOffTimeoutEn;
            objetoClone.P2P_En = this.P2P_En;
            objetoClone.P2P_Button_Inv = this.P2P_Button_Inv;
            objetoClone.Inj_Lambda_GearProt_En = this.Inj_Lambda_GearProt_En;
            objetoClone.Inj_Lambda_GearProt_Mode = this.Inj_Lambda_GearProt_Mode;
            objetoClone.ALS_En = this.ALS_En;
            objetoClone.ALS_EnMode = this.ALS_EnMode;
            objetoClone.ALS_BrakeEn = this.ALS_BrakeEn;
            objetoClone.ALS_BrakeMode = this.ALS_BrakeMode;
            objetoClone.ALS_ClutchEn = this.ALS_ClutchEn;
            objetoClone.ALS_ClutchMode = this.ALS_ClutchMode;

            return objetoClone;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators can never disagree. Two nulls give
        /// false, and exactly one null gives true.
        /// </summary>
        public static bool operator !=(AuxOutFlags5Type objeto1, AuxOutFlags5Type objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// The same instance, or two nulls, passes ReferenceEquals and returns true. If exactly one
        /// side is null, the result is false. The casts to object make the null tests compare
        /// references instead of calling this operator again, which would recurse.
        /// </summary>
        public static bool operator ==(AuxOutFlags5Type objeto1, AuxOutFlags5Type objeto2)
        {
            if (object.ReferenceEquals(objeto1, objeto2))
                return true;

            if ((object)objeto1 == null || (object)objeto2 == null)
                return false;

            // Compares properties in declaration order and returns false at the first mismatch.
            // For example, two instances that differ only in ALS_ClutchMode pass all 56 earlier
            // checks, and the last check returns false.
            if (objeto1.MapOut_2_En != objeto2.MapOut_2_En) return false;
            if (objeto1.MapOut_2_Mode != objeto2.MapOut_2_Mode) return false;
            if (objeto1.MapOut_2_RPM_En != objeto2.MapOut_2_RPM_En) return false;
            if (objeto1.MapOut_2_TPS_En != objeto2.MapOut_2_TPS_En) return false;
            if (objeto1.MapOut_2_InvertOuput != objeto2.MapOut_2_InvertOuput) return false;
            if (objeto1.Bracket_Delay2_En != objeto2.Bracket_Delay2_En) return false;
            if (objeto1.TwoStep_ButtonMode != objeto2.TwoStep_ButtonMode) return false;
            if (objeto1.TwoStep_CutRPM2_En != objeto2.TwoStep_CutRPM2_En) return false;
            if (objeto1.Bracket_Delay2Override != objeto2.Bracket_Delay2Override) return false;
            if (objeto1.Bracket_BumpUp_Inv != objeto2.Bracket_BumpUp_Inv) return false;
            if (objeto1.Bracket_BumpDn_Inv != objeto2.Bracket_BumpDn_Inv) return false;
            if (objeto1.Bracket_SuperBump_Inv != objeto2.Bracket_SuperBump_Inv) return false;
            if (objeto1.Bracket_PreLauchOut_Inv != objeto2.Bracket_PreLauchOut_Inv) return false;
            if (objeto1.Bracket_Dial_En != objeto2.Bracket_Dial_En) return false;
            if (objeto1.TimeBased_RPM_Cut_Source != objeto2.TimeBased_RPM_Cut_Source) return false;
            if (objeto1.TimeBased_RPM_Ret_Source != objeto2.TimeBased_RPM_Ret_Source) return false;
            if (objeto1.Eletro1_Source != objeto2.Eletro1_Source) return false;
            if (objeto1.Eletro2_Source_old2 != objeto2.Eletro2_Source_old2) return false;
            if (objeto1.AccSource != objeto2.AccSource) return false;
            if (objeto1.GearChange_CutMode != objeto2.GearChange_CutMode) return false;
            if (objeto1.GearController_CutMode != objeto2.GearController_CutMode) return false;
            if (objeto1.TwoStepCutMode != objeto2.TwoStepCutMode) return false;
            if (objeto1.LineLock_MultFncBtn_En != objeto2.LineLock_MultFncBtn_En) return false;
            if (objeto1.Wheelie_PitchSource != objeto2.Wheelie_PitchSource) return false;
            if (objeto1.Wheelie_HeightOnError != objeto2.Wheelie_HeightOnError) return false;
            if (objeto1.Wheelie_PitchOnError != objeto2.Wheelie_PitchOnError) return false;
            if (objeto1.Nitro1_TwoStep_On != objeto2.Nitro1_TwoStep_On) return false;
            if (objeto1.Nitro1_ThreeStep_On != objeto2.Nitro1_ThreeStep_On) return false;
            if (objeto1.Nitro1_Burnout_On != objeto2.Nitro1_Burnout_On) return false;
            if (objeto1.Nitro2_TwoStep_On != objeto2.Nitro2_TwoStep_On) return false;
            if (objeto1.Nitro2_ThreeStep_On != objeto2.Nitro2_ThreeStep_On) return false;
            if (objeto1.Nitro2_Burnout_On != objeto2.Nitro2_Burnout_On) return false;
            if (objeto1.GearChangeOutRpmSrc != objeto2.GearChangeOutRpmSrc) return false;
            if (objeto1.Linelock_TPS_Min_En != objeto2.Linelock_TPS_Min_En) return false;
            if (objeto1.Bracket_TimerRunMode != objeto2.Bracket_TimerRunMode) return false;
            if (objeto1.VVTI_AcionarAcimaDeEN != objeto2.VVTI_AcionarAcimaDeEN) return false;
            if (objeto1.StarterBtnTimeoutEn != objeto2.StarterBtnTimeoutEn) return false;
            if (objeto1.StarterBtnAutoStartEn != objeto2.StarterBtnAutoStartEn) return false;
            if (objeto1.LineLock_TwoStepBurnout != objeto2.LineLock_TwoStepBurnout) return false;
            if (objeto1.GearChangeOut_Out_TPS_MinEn != objeto2.GearChangeOut_Out_TPS_MinEn) return false;
            if (objeto1.StarterBtnProtectEn != objeto2.StarterBtnProtectEn) return false;
            if (objeto1.StarterBtnProtectClutch != objeto2.StarterBtnProtectClutch) return false;
            if (objeto1.StarterBtnProtectBrake != objeto2.StarterBtnProtectBrake) return false;
            // ShiftN is checked before ShiftP, the reverse of their declaration order. Every check
            // must pass to return true, so the order only changes which line exits first, not the
            // result.
            if (objeto1.StarterBtnProtectShiftN != objeto2.StarterBtnProtectShiftN) return false;
            if (objeto1.StarterBtnProtectShiftP != objeto2.StarterBtnProtectShiftP) return false;
            if (objeto1.ETC_EngineOffTimeoutEn != objeto2.ETC_EngineOffTimeoutEn) return false;
            if (objeto1.Idle_EngineOffTimeoutEn != objeto2.Idle_EngineOffTimeoutEn) return false;
            if (objeto1.P2P_En != objeto2.P2P_En) return false;
            if (objeto1.P2P_Button_Inv != objeto2.P2P_Button_Inv) return false;
            if (objeto1.Inj_Lambda_GearProt_En != objeto2.Inj_Lambda_GearProt_En) return false;
            if (objeto1.Inj_Lambda_GearProt_Mode != objeto2.Inj_Lambda_GearProt_Mode) return false;
            if (objeto1.ALS_En != objeto2.ALS_En) return false;
            if (objeto1.ALS_EnMode != objeto2.ALS_EnMode) return false;
            if (objeto1.ALS_BrakeEn != objeto2.ALS_BrakeEn) return false;
            if (objeto1.ALS_BrakeMode != objeto2.ALS_BrakeMode) return false;
            if (objeto1.ALS_ClutchEn != objeto2.ALS_ClutchEn) return false;
            if (objeto1.ALS_ClutchMode != objeto2.ALS_ClutchMode) return false;

            return true;
        }

        /// <summary>
        /// Applies the same rules as == to a call made on an instance. ReferenceEquals returns true
        /// straight away when obj is this same object.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
                return true;

            // A null obj casts to a null reference, and the test after this line then returns
            // false.
            AuxOutFlags5Type objeto2 = (AuxOutFlags5Type)obj;

            if ((object)this == null || (object)objeto2 == null)
                return false;

            // Compares the same 57 properties as ==, in the same order. A property added to one
            // list must be added to the other, or == and Equals can disagree.
            if (this.MapOut_2_En != objeto2.MapOut_2_En) return false;
            if (this.MapOut_2_Mode != objeto2.MapOut_2_Mode) return false;
            if (this.MapOut_2_RPM_En != objeto2.MapOut_2_RPM_En) return false;
            if (this.MapOut_2_TPS_En != objeto2.MapOut_2_TPS_En) return false;
            if (this.MapOut_2_InvertOuput != objeto2.MapOut_2_InvertOuput) return false;
            if (this.Bracket_Delay2_En != objeto2.Bracket_Delay2_En) return false;
            if (this.TwoStep_ButtonMode != objeto2.TwoStep_ButtonMode) return false;
            if (this.TwoStep_CutRPM2_En != objeto2.TwoStep_CutRPM2_En) return false;
            if (this.Bracket_Delay2Override != objeto2.Bracket_Delay2Override) return false;
            if (this.Bracket_BumpUp_Inv != objeto2.Bracket_BumpUp_Inv) return false;
            if (this.Bracket_BumpDn_Inv != objeto2.Bracket_BumpDn_Inv) return false;
            if (this.Bracket_SuperBump_Inv != objeto2.Bracket_SuperBump_Inv) return false;
            if (this.Bracket_PreLauchOut_Inv != objeto2.Bracket_PreLauchOut_Inv) return false;
            if (this.Bracket_Dial_En != objeto2.Bracket_Dial_En) return false;
            if (this.TimeBased_RPM_Cut_Source != objeto2.TimeBased_RPM_Cut_Source) return false;
            if (this.TimeBased_RPM_Ret_Source != objeto2.TimeBased_RPM_Ret_Source) return false;
            if (this.Eletro1_Source != objeto2.Eletro1_Source) return false;
            if (this.Eletro2_Source_old2 != objeto2.Eletro2_Source_old2) return false;
            if (this.AccSource != objeto2.AccSource) return false;
            if (this.GearChange_CutMode != objeto2.GearChange_CutMode) return false;
            if (this.GearController_CutMode != objeto2.GearController_CutMode) return false;
            if (this.TwoStepCutMode != objeto2.TwoStepCutMode) return false;
            if (this.LineLock_MultFncBtn_En != objeto2.LineLock_MultFncBtn_En) return false;
            if (this.Wheelie_PitchSource != objeto2.Wheelie_PitchSource) return false;
            if (this.Wheelie_HeightOnError != objeto2.Wheelie_HeightOnError) return false;
            if (this.Wheelie_PitchOnError != objeto2.Wheelie_PitchOnError) return false;
            if (this.Nitro1_TwoStep_On != objeto2.Nitro1_TwoStep_On) return false;
            if (this.Nitro1_ThreeStep_On != objeto2.Nitro1_ThreeStep_On) return false;
            if (this.Nitro1_Burnout_On != objeto2.Nitro1_Burnout_On) return false;
            if (this.Nitro2_TwoStep_On != objeto2.Nitro2_TwoStep_On) return false;
            if (this.Nitro2_ThreeStep_On != objeto2.Nitro2_ThreeStep_On) return false;
            if (this.Nitro2_Burnout_On != objeto2.Nitro2_Burnout_On) return false;
            if (this.GearChangeOutRpmSrc != objeto2.GearChangeOutRpmSrc) return false;
            if (this.Linelock_TPS_Min_En != objeto2.Linelock_TPS_Min_En) return false;
            if (this.Bracket_TimerRunMode != objeto2.Bracket_TimerRunMode) return false;
            if (this.VVTI_AcionarAcimaDeEN != objeto2.VVTI_AcionarAcimaDeEN) return false;
            if (this.StarterBtnTimeoutEn != objeto2.StarterBtnTimeoutEn) return false;
            if (this.StarterBtnAutoStartEn != objeto2.StarterBtnAutoStartEn) return false;
            if (this.LineLock_TwoStepBurnout != objeto2.LineLock_TwoStepBurnout) return false;
            if (this.GearChangeOut_Out_TPS_MinEn != objeto2.GearChangeOut_Out_TPS_MinEn) return false;
            if (this.StarterBtnProtectEn != objeto2.StarterBtnProtectEn) return false;
            if (this.StarterBtnProtectClutch != objeto2.StarterBtnProtectClutch) return false;
            if (this.StarterBtnProtectBrake != objeto2.StarterBtnProtectBrake) return false;
            if (this.StarterBtnProtectShiftN != objeto2.StarterBtnProtectShiftN) return false;
            if (this.StarterBtnProtectShiftP != objeto2.StarterBtnProtectShiftP) return false;
            if (this.ETC_EngineOffTimeoutEn != objeto2.ETC_EngineOffTimeoutEn) return false;
            if (this.Idle_EngineOffTimeoutEn != objeto2.Idle_EngineOffTimeoutEn) return false;
            if (this.P2P_En != objeto2.P2P_En) return false;
            if (this.P2P_Button_Inv != objeto2.P2P_Button_Inv) return false;
            if (this.Inj_Lambda_GearProt_En != objeto2.Inj_Lambda_GearProt_En) return false;
            if (this.Inj_Lambda_GearProt_Mode != objeto2.Inj_Lambda_GearProt_Mode) return false;
            if (this.ALS_En != objeto2.ALS_En) return false;
            if (this.ALS_EnMode != objeto2.ALS_EnMode) return false;
            if (this.ALS_BrakeEn != objeto2.ALS_BrakeEn) return false;
            if (this.ALS_BrakeMode != objeto2.ALS_BrakeMode) return false;
            if (this.ALS_ClutchEn != objeto2.ALS_ClutchEn) return false;
            if (this.ALS_ClutchMode != objeto2.ALS_ClutchMode) return false;

            return true;
        }

        /// <summary>
        /// Returns the hash inherited from the base object, not one built from the 57 properties.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
