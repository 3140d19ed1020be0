/*
 * Holds a serializable set of auxiliary-output options: 49 properties, mostly booleans and small
 * enums plus two integer quantities, with no logic beyond defaults, copying and comparison. The
 * constructor assigns every property a default. Clone builds a fresh instance through that
 * constructor and then copies each property across. The == operator and Equals compare the same
 * properties one by one, stopping at the first difference, and != is the negation of ==. Because
 * every member is a value type, a copy shares nothing with its source. A new property has to be
 * added to the constructor, Clone, == and Equals, or copies and comparisons will silently ignore
 * it.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// The attribute lets serializers that honor SerializableAttribute persist the backing fields
    /// of the auto-properties below; each one is a bool, int or enum, so no other type needs
    /// marking.
    /// </summary>
    [Serializable]
    public class AuxOutFlags2Type
    {
        /// <summary>
        /// Type of MapOutputMode. With no explicit values, members number 0, 1 and 2 in declaration
        /// order; inserting or reordering members shifts those numbers for anything that stored
        /// them as integers.
        /// </summary>
        public enum MapOutputModeEnum
        {
            ALWAYS,
            ON_2STEP,
            OUT_2STEP
        }

        /// <summary>
        /// Type of AuxLambdaType; TIME is 0, RPMxSTAGE 1 and TIMExSTAGE 2, and the constructor
        /// picks TIME.
        /// </summary>
        public enum AuxLambdaTypeEnum
        {
            TIME,
            RPMxSTAGE,
            TIMExSTAGE
        }

        /// <summary>
        /// Two-way choice stored in LambdaClosedLoopOnCutMode, FIXED being 0 and TABLE 1; the
        /// constructor starts from FIXED.
        /// </summary>
        public enum LambdaClosedLoopCutModeEnum
        {
            FIXED,
            TABLE
        }

        /// <summary>
        /// Held in TimeBasedOutputActivationMode; ON_OFF (0) is the constructor default and PULSE
        /// (1) the alternative.
        /// </summary>
        public enum TimeBasedOutputActivationModeEnum
        {
            ON_OFF,
            PULSE
        }

        /// <summary>
        /// Four modes for NitroSwitchMode, numbered 0 to 3 in the listed order; AlwaysOn, the 0
        /// member, is what the constructor assigns.
        /// </summary>
        public enum NitroSwitchModeEnum
        {
            AlwaysOn,
            ExternalSwitch,
            Dashboard,
            ProNitro
        }

        /// <summary>
        /// Backs BurnoutSwitchMode with Dashboard = 0, ExternalButton = 1 and ExternalSwitch = 2;
        /// the blank lines between members do not affect the numbering, and this Dashboard is a
        /// different constant from the one in NitroSwitchModeEnum.
        /// </summary>
        public enum BurnoutSwitchModeEnum
        {
            Dashboard,

            ExternalButton,

            ExternalSwitch
        }

        /// <summary>
        /// Type of GearChangeOut_Mode. AutomaticAndManual is a third value of its own (2), not a
        /// bitwise mix of the other two, since the enum has no Flags attribute and no bit values.
        /// </summary>
        public enum GearChangeOutModeEnum
        {
            Automatic,
            Manual,
            AutomaticAndManual
        }

        /// <summary>
        /// Chosen in GearChangeOut_ResetSource; the constructor uses TwoStep (0), and Button is 1.
        /// </summary>
        public enum GearChangeResetSourceEnum
        {
            TwoStep,
            Button
        }

        /// <summary>
        /// Type of GearChangeOut_MultiOutMode, defaulting to Single (0); OnePerGear is 1 and
        /// AutoGearbox 2.
        /// </summary>
        public enum GearChangeMultiOutModeEnum
        {
            Single,
            OnePerGear,
            AutoGearbox
        }

        /// <summary>
        /// Type of GearChangeOut_DurationMode; the three members are exclusive values 0 to 2, and
        /// the constructor sets Pulse.
        /// </summary>
        public enum GearChangeOutDurationModeEnum
        {
            Pulse,
            KeepActive,
            OneAtTime
        }

        /// <summary>
        /// Type of Wheelie_Stages_Mode. The constructor sets DRAGRACING, value 1, so this default
        /// differs from the zero value of the type.
        /// </summary>
        public enum WheelieStagesModeEnum
        {
            ALWAYS,
            DRAGRACING
        }

        /// <summary>
        /// Type of GearController_StGage_Shifter_Type; H_Inline (0) is the constructor default and
        /// Sequencial (1) the other option, spelled as declared.
        /// </summary>
        public enum StGageShifterTypeEnum
        {
            H_Inline,
            Sequencial
        }

        // 2016/03/20 FTMANAGER-118 -> Aux Lambda Type
        public bool AuxLambdaEnabled { get; set; }

        /// <summary>
        /// Stored next to AuxLambdaEnabled but not tied to it: a type can be set while the flag is
        /// false, and both values are still copied and compared.
        /// </summary>
        public AuxLambdaTypeEnum AuxLambdaType { get; set; }

        // 2016/02/02 FTMANAGER-95 -> RPM DROP delay
        public bool GearRPMDropTimeOut_EN { get; set; }

        // 2016/03/02 FTMANAGER-103 -> TIME BASED OUTPUT
        public bool TimeBasedOutput_EN { get; set; }
        /// <summary>
        /// Kept and compared independently of TimeBasedOutput_EN, so the mode survives while the
        /// output flag is off.
        /// </summary>
        public TimeBasedOutputActivationModeEnum TimeBasedOutputActivationMode { get; set; }

        /// <summary>
        /// These four flags are independent booleans; any combination, including all four true or
        /// all four false, is accepted as set.
        /// </summary>
        public bool TimeBasedOutput_RPM_EN { get; set; }
        public bool TimeBasedOutput_TPS_EN { get; set; }
        public bool TimeBasedOutput_DriveShaft_EN { get; set; }
        public bool TimeBasedOutput_Speed_EN { get; set; }

        // 2016/03/02 FTMANAGER-105 -> OUTPUT MAP CONDITIONS (RPM & TPS)
        public MapOutputModeEnum MapOutputMode { get; set; }

        // 2016/03/02 FTMANAGER-104 -> MAP OUTPUT RPM
        public bool MapOutput_RPM_EN { get; set; }
        // 2016/03/02 FTMANAGER-101 -> MAP OUTPUT TPS
        public bool MapOutput_TPS_EN { get; set; }

        // 2016/02/02 FTMANAGER-94 -> GEAR CHANGE ENRICHMENT NITRO
        public bool GearChangeEnrich_EN { get; set; }
        /// <summary>
        /// Starts true while GearChangeEnrich_EN starts false, so a fresh instance already carries
        /// the TPS choice before the enrichment flag is turned on.
        /// </summary>
        public bool GearChangeEnrich_UseTPS { get; set; }

        // 2016/02/02 FTMANAGER-93 -> NITRO SWITCH MODE
        public NitroSwitchModeEnum NitroSwitchMode { get; set; }

        // 2016/02/02 FTMANAGER-92 -> GEARCHANGE MIN TIME
        public bool GearChangeMinTime_EN { get; set; }

        // 2016/02/02 FTMANAGER-91 -> INVERT MAP OUTPUT
        public bool MapOutputInverted { get; set; }

        // 2016/03/02 FTMANAGER-108 -> WHEELIE RETARD STAGE
        public bool Wheelie_RetardStage_EN { get; set; }
        /// <summary>
        /// The inversion flag and the two source flags below belong to the retard stage; the cut
        /// stage has its own matching set, and neither group reads the other.
        /// </summary>
        public bool Wheelie_RetardStage_InvertOutputs { get; set; }

        /// <summary>
        /// The constructor turns Height on and YawRate off, and it uses the same pattern for the
        /// cut stage.
        /// </summary>
        public bool Wheelie_RetardStage_Height_EN { get; set; }
        public bool Wheelie_RetardStage_YawRate_EN { get; set; }

        // 2016/03/02 FTMANAGER-109 -> WHEELIE CUT STAGE
        public bool Wheelie_CutStage_EN { get; set; }
        public bool Wheelie_CutStage_InvertOutputs { get; set; }

        public bool Wheelie_CutStage_Height_EN { get; set; }
        public bool Wheelie_CutStage_YawRate_EN { get; set; }
        /// <summary>
        /// Declared after the cut-stage flags but named for the stages in general; it is the only
        /// enum among the wheelie settings.
        /// </summary>
        public WheelieStagesModeEnum Wheelie_Stages_Mode { get; set; }

        // 2016/03/02 FTMANAGER-122 -> LAMBDA CLOSED LOOP CUT
        public LambdaClosedLoopCutModeEnum LambdaClosedLoopOnCutMode { get; set; }

        // 2016/03/02 FTMANAGER-97 -> AVR SENSOR PROTECTION
        public bool LambdaClosedLoopAvrProtec_EN { get; set; }

        // 2016/02/02 FTMANAGER-90 -> BURNOUT SWITCH MODE
        public BurnoutSwitchModeEnum BurnoutSwitchMode { get; set; }

        // 2016/05/20 FTMANAGER-177 -> INJ BANK A/B REDUCTION QTTY
        public int Inj_BankA_FuelFlow_DecQtty { get; set; }
        /// <summary>
        /// Plain ints with no range check in this class: any value, negative included, is stored,
        /// copied and compared exactly as given.
        /// </summary>
        public int Inj_BankB_FuelFlow_DecQtty { get; set; }

        // 2018/10/26, GEARCHANGE OUTPUTS
        public GearChangeOutModeEnum GearChangeOut_Mode { get; set; }
        public bool GearChangeOut_PwrRed_En { get; set; }
        /// <summary>
        /// The two _12V button flags just below are separate settings; they are kept even when this
        /// source is TwoStep rather than Button.
        /// </summary>
        public GearChangeResetSourceEnum GearChangeOut_ResetSource { get; set; }

        /// <summary>
        /// Both button flags start false and are not linked to each other here.
        /// </summary>
        public bool GearChangeOut_ResetBtnAct_12V { get; set; }
        public bool GearChangeOut_UpShiftBtnAct_12V { get; set; }

        /// <summary>
        /// Multi-output and duration modes are independent enums, so any pairing, such as
        /// OnePerGear with KeepActive, can be stored; nothing here rejects combinations.
        /// </summary>
        public GearChangeMultiOutModeEnum GearChangeOut_MultiOutMode { get; set; }
        public GearChangeOutDurationModeEnum GearChangeOut_DurationMode { get; set; }
        /// <summary>
        /// Output-side counterpart of the two button _12V flags above, also false by default.
        /// </summary>
        public bool GearChangeOut_OutSignal_12V { get; set; }

        // 2018/10/26, H-Type gear controller
        public bool GearController_EN { get; set; }
        /// <summary>
        /// Not checked against GearController_EN, so it can be true while the controller flag is
        /// false.
        /// </summary>
        public bool GearController_MinTPS_EN { get; set; }

        /// <summary>
        /// The shifter type and its inversion flag below default to H_Inline and not inverted.
        /// </summary>
        public StGageShifterTypeEnum GearController_StGage_Shifter_Type { get; set; }
        public bool GearController_StGage_Shifter_Inv { get; set; }

        // 2018/11/21, 2-Step advanced options
        public bool TwoStep_Button_InvertInput { get; set; }
        /// <summary>
        /// Each of these flags is independent and starts false, so a new instance inverts no input
        /// or output and has the launch delay off.
        /// </summary>
        public bool TwoStep_ClutchBtn_InvertInput { get; set; }
        public bool TwoStep_LineLock_InvertOutput { get; set; }
        public bool TwoStep_Launch_Delay_EN { get; set; }

        // 2021/01/08, Transbreak pulse at reset
        public bool TransbreakPulse_En { get; set; }
        /// <summary>
        /// Separate from TransbreakPulse_En; both start false.
        /// </summary>
        public bool TransbreakPulse_InvertInput { get; set; }
        #region Alocados para a classe
        /// <summary>
        /// Assigns all 49 properties, including those whose value equals the type's zero default.
        /// The only non-zero defaults are TimeBasedOutput_TPS_EN, GearChangeEnrich_UseTPS, both
        /// wheelie Height flags and Wheelie_Stages_Mode.
        /// </summary>
        public AuxOutFlags2Type()
        {
            /** Default values of AUX options */
            // 2016/03/20 FTMANAGER-118 -> Aux. Lambda
            this.AuxLambdaEnabled = false;
            this.AuxLambdaType = AuxLambdaTypeEnum.TIME;

            // 2016/02/02 FTMANAGER-95 -> RPM DROP delay
            this.GearRPMDropTimeOut_EN = false;

            // 2016/02/02 FTMANAGER-103 -> TIME BASED OUTPUT
            this.TimeBasedOutput_EN = false;
            this.TimeBasedOutputActivationMode = TimeBasedOutputActivationModeEnum.ON_OFF;
            this.TimeBasedOutput_RPM_EN = false;
            // TPS is the only time-based source flag that starts enabled; RPM, DriveShaft and
            // Speed start false.
            this.TimeBasedOutput_TPS_EN = true;
            this.TimeBasedOutput_DriveShaft_EN = false;
            this.TimeBasedOutput_Speed_EN = false;

            // 2016/02/02 FTMANAGER-105 -> OUTPUT MAP CONDITIONS (RPM & TPS)
            this.MapOutputMode = MapOutputModeEnum.ALWAYS;

            // 2016/02/02 FTMANAGER-104 -> MAP OUTPUT RPM
            this.MapOutput_RPM_EN = false;

            // 2016/02/02 FTMANAGER-101 -> MAP OUTPUT TPS
            this.MapOutput_TPS_EN = false;

            // 2016/02/02 FTMANAGER-94 -> GEAR CHANGE ENRICHMENT NITRO
            this.GearChangeEnrich_EN = false;
            // True by default, unlike the enrichment flag assigned just above it.
            this.GearChangeEnrich_UseTPS = true;

            // 2016/02/02 FTMANAGER-93 -> NITRO SWITCH MODE
            this.NitroSwitchMode = NitroSwitchModeEnum.AlwaysOn;

            // 2016/02/02 FTMANAGER-92 -> GEARCHANGE MIN TIME
            this.GearChangeMinTime_EN = false;

            // 2016/02/02 FTMANAGER-91 -> INVERT MAP OUTPUT
            this.MapOutputInverted = false;

            // 2016/03/02 FTMANAGER-108 -> RETARD STAGE
            this.Wheelie_RetardStage_EN = false;
            this.Wheelie_RetardStage_InvertOutputs = false;
            // Height on, YawRate off; the cut stage below repeats the same source pattern.
            this.Wheelie_RetardStage_Height_EN = true;
            this.Wheelie_RetardStage_YawRate_EN = false;

            // 2016/03/02 FTMANAGER-109 -> CUT STAGE
            this.Wheelie_CutStage_EN = false;
            this.Wheelie_CutStage_InvertOutputs = false;
            this.Wheelie_CutStage_Height_EN = true;
            this.Wheelie_CutStage_YawRate_EN = false;
            // DRAGRACING is value 1, so a default instance does not hold the ALWAYS member of this
            // enum.
            this.Wheelie_Stages_Mode = WheelieStagesModeEnum.DRAGRACING;

            // 2016/03/02 FTMANAGER-122 -> LAMBDA CLOSED LOOP CUT
            this.LambdaClosedLoopOnCutMode = LambdaClosedLoopCutModeEnum.FIXED;

            // 2016/03/02 FTMANAGER-97 -> AVR SENSOR PROTECTION
            this.LambdaClosedLoopAvrProtec_EN = false;

            // 2016/02/02 FTMANAGER-90 -> BURNOUT SWITCH MODE
            this.BurnoutSwitchMode = BurnoutSwitchModeEnum.Dashboard;

            // 2016/05/20 FTMANAGER-177 -> INJ BANK A/B REDUCTION QTTY
            this.Inj_BankA_FuelFlow_DecQtty = 0;
            // Both banks start at zero; the int type also allows negative values, and nothing here
            // clamps them.
            this.Inj_BankB_FuelFlow_DecQtty = 0;

            // 2018/10/26, GEARCHANGE OUTPUTS
            this.GearChangeOut_Mode = GearChangeOutModeEnum.Automatic;
            this.GearChangeOut_PwrRed_En = false;
            // TwoStep, together with the false button flags that follow, makes a default
            // instance's gear-change reset independent of the button settings.
            this.GearChangeOut_ResetSource = GearChangeResetSourceEnum.TwoStep;

            this.GearChangeOut_ResetBtnAct_12V = false;
            this.GearChangeOut_UpShiftBtnAct_12V = false;

            this.GearChangeOut_MultiOutMode = GearChangeMultiOutModeEnum.Single;
            this.GearChangeOut_DurationMode = GearChangeOutDurationModeEnum.Pulse;

            this.GearChangeOut_OutSignal_12V = false;

            // 2018/10/26, H-Type gear controller
            this.GearController_EN = false;
            this.GearController_MinTPS_EN = false;

            // H_Inline is the 0 member of its enum.
            this.GearController_StGage_Shifter_Type = StGageShifterTypeEnum.H_Inline;

            this.GearController_StGage_Shifter_Inv = false;

            // 2018/11/21, 2-Step adv. opts.
            this.TwoStep_Button_InvertInput = false;
            this.TwoStep_ClutchBtn_InvertInput = false;
            this.TwoStep_LineLock_InvertOutput = false;
            this.TwoStep_Launch_Delay_EN = false;

            this.TransbreakPulse_En = false;
            // When a property is added to the class, its default goes here, next to the matching
            // lines in Clone, == and Equals.
            this.TransbreakPulse_InvertInput = false;
        }
        #endregion
        /// <summary>
        /// Returns object rather than AuxOutFlags2Type, so callers must cast the result. Every
        /// property is a bool, int or enum, so the result shares no state with this instance, and
        /// editing one never changes the other.
        /// </summary>
        public object Clone()
        {
            // The constructor runs first, so a property left out of the copy list below would
            // quietly keep its default instead of the source's value.
            AuxOutFlags2Type clone = new AuxOutFlags2Type();
            clone.AuxLambdaEnabled = this.AuxLambdaEnabled;
            clone.AuxLambdaType = this.AuxLambdaType;
            clone.GearRPMDropTimeOut_EN = this.GearRPMDropTimeOut_EN;
            clone.TimeBasedOutput_EN = this.TimeBasedOutput_EN;
            clone.TimeBasedOutputActivationMode = this.TimeBasedOutputActivationMode;
            clone.TimeBasedOutput_RPM_EN = this.TimeBasedOutput_RPM_EN;
            clone.TimeBasedOutput_TPS_EN = this.TimeBasedOutput_TPS_EN;
            clone.TimeBasedOutput_DriveShaft_EN = this.TimeBasedOutput_DriveShaft_EN;
            clone.TimeBasedOutput_Speed_EN = this.TimeBasedOutput_Speed_EN;
            clone.MapOutputMode = this.MapOutputMode;
            clone.MapOutput_RPM_EN = this.MapOutput_RPM_EN;
            clone.MapOutput_TPS_EN = this.MapOutput_TPS_EN;
            clone.GearChangeEnrich_EN = this.GearChangeEnrich_EN;
            clone.GearChangeEnrich_UseTPS = this.GearChangeEnrich_UseTPS;
            clone.NitroSwitchMode = this.NitroSwitchMode;
            clone.GearChangeMinTime_EN = this.GearChangeMinTime_EN;
            clone.MapOutputInverted = this.MapOutputInverted;
            clone.Wheelie_RetardStage_EN = this.Wheelie_RetardStage_EN;
            clone.Wheelie_RetardStage_InvertOutputs = this.Wheelie_RetardStage_InvertOutputs;
            clone.Wheelie_RetardStage_Height_EN = this.Wheelie_RetardStage_Height_EN;
            clone.Wheelie_RetardStage_YawRate_EN = this.Wheelie_RetardStage_YawRate_EN;
            clone.Wheelie_CutStage_EN = this.Wheelie_CutStage_EN;
            clone.Wheelie_CutStage_InvertOutputs = this.Wheelie_CutStage_InvertOutputs;
            clone.Wheelie_CutStage_Height_EN = this.Wheelie_CutStage_Height_EN;
            clone.Wheelie_CutStage_YawRate_EN = this.Wheelie_CutStage_YawRate_EN;
            clone.Wheelie_Stages_Mode = this.Wheelie_Stages_Mode;
            clone.LambdaClosedLoopOnCutMode = this.LambdaClosedLoopOnCutMode;
            clone.LambdaClosedLoopAvrProtec_EN = this.LambdaClosedLoopAvrProtec_EN;
            clone.BurnoutSwitchMode = this.BurnoutSwitchMode;
            clone.Inj_BankA_FuelFlow_DecQtty = this.Inj_BankA_FuelFlow_DecQtty;
            clone.Inj_BankB_FuelFlow_DecQtty = this.Inj_BankB_FuelFlow_DecQtty;
            clone.GearChangeOut_Mode = this.GearChangeOut_Mode;
            clone.GearChangeOut_PwrRed_En = this.GearChangeOut_PwrRed_En;
            clone.GearChangeOut_ResetSource = this.GearChangeOut_ResetSource;
            clone.GearChangeOut_ResetBtnAct_12V = this.GearChangeOut_ResetBtnAct_12V;
            clone.GearChangeOut_UpShiftBtnAct_12V = this.GearChangeOut_UpShiftBtnAct_12V;
            clone.GearChangeOut_MultiOutMode = this.GearChangeOut_MultiOutMode;
            clone.GearChangeOut_DurationMode = this.GearChangeOut_DurationMode;
            clone.GearChangeOut_OutSignal_12V = this.GearChangeOut_OutSignal_12V;
            clone.GearController_EN = this.GearController_EN;
            clone.GearController_MinTPS_EN = this.GearController_MinTPS_EN;
            clone.GearController_StGage_Shifter_Type = this.GearController_StGage_Shifter_Type;
            clone.GearController_StGage_Shifter_Inv = this.GearController_StGage_Shifter_Inv;
            clone.TwoStep_Button_InvertInput = this.TwoStep_Button_InvertInput;
            clone.TwoStep_ClutchBtn_InvertInput = this.TwoStep_ClutchBtn_InvertInput;
            clone.TwoStep_LineLock_InvertOutput = this.TwoStep_LineLock_InvertOutput;
            clone.TwoStep_Launch_Delay_EN = this.TwoStep_Launch_Delay_EN;
            clone.TransbreakPulse_En = this.TransbreakPulse_En;
            clone.TransbreakPulse_InvertInput = this.TransbreakPulse_InvertInput;
            // Example: cloning an instance whose Wheelie_Stages_Mode is ALWAYS gives a clone
            // holding ALWAYS, even though the constructor had just set DRAGRACING.
            return clone;
        }

        /// <summary>
        /// Defined as the exact negation of ==, so its null handling and property-by-property
        /// comparison come from there; C# requires the two operators to be declared as a pair.
        /// </summary>
        public static bool operator !=(AuxOutFlags2Type objeto1, AuxOutFlags2Type objeto2)
        { return !(objeto1 == objeto2); }

        /// <summary>
        /// Compares all 49 properties in declaration order, returning false at the first mismatch
        /// and true only when none differs.
        /// </summary>
        public static bool operator ==(AuxOutFlags2Type objeto1, AuxOutFlags2Type objeto2)
        {
            // Covers the same instance passed twice and also two nulls, which therefore compare
            // equal.
            if (object.ReferenceEquals(objeto1, objeto2))
                return true;
            // The casts to object make these null tests use reference comparison; written as
            // objeto1 == null they would call this operator again and recurse without end.
            // Reaching this line means at least one side is non-null, so a null against an
            // instance is unequal.
            if (((object)objeto1) == null || ((object)objeto2) == null)
                return false;
            // Both arguments are non-null from here on, so the property reads cannot throw.
            if (objeto1.AuxLambdaEnabled != objeto2.AuxLambdaEnabled)
                return false;
            if (objeto1.AuxLambdaType != objeto2.AuxLambdaType)
                return false;
            if (objeto1.GearRPMDropTimeOut_EN != objeto2.GearRPMDropTimeOut_EN)
                return false;
            if (objeto1.TimeBasedOutput_EN != objeto2.TimeBasedOutput_EN)
                return false;
            if (objeto1.TimeBasedOutputActivationMode != objeto2.TimeBasedOutputActivationMode)
                return false;
            if (objeto1.TimeBasedOutput_RPM_EN != objeto2.TimeBasedOutput_RPM_EN)
                return false;
            if (objeto1.TimeBasedOutput_TPS_EN != objeto2.TimeBasedOutput_TPS_EN)
                return false;
            if (objeto1.TimeBasedOutput_DriveShaft_EN != objeto2.TimeBasedOutput_DriveShaft_EN)
                return false;
            if (objeto1.TimeBasedOutput_Speed_EN != objeto2.TimeBasedOutput_Speed_EN)
                return false;
            if (objeto1.MapOutputMode != objeto2.MapOutputMode)
                return false;
            if (objeto1.MapOutput_RPM_EN != objeto2.MapOutput_RPM_EN)
                return false;
            if (objeto1.MapOutput_TPS_EN != objeto2.MapOutput_TPS_EN)
                return false;
            if (objeto1.GearChangeEnrich_EN != objeto2.GearChangeEnrich_EN)
                return false;
            if (objeto1.GearChangeEnrich_UseTPS != objeto2.GearChangeEnrich_UseTPS)
                return false;
            if (objeto1.NitroSwitchMode != objeto2.NitroSwitchMode)
                return false;
            if (objeto1.GearChangeMinTime_EN != objeto2.GearChangeMinTime_EN)
                return false;
            if (objeto1.MapOutputInverted != objeto2.MapOutputInverted)
                return false;
            if (objeto1.Wheelie_RetardStage_EN != objeto2.Wheelie_RetardStage_EN)
                return false;
            if (objeto1.Wheelie_RetardStage_InvertOutputs != objeto2.Wheelie_RetardStage_InvertOutputs)
                return false;
            if (objeto1.Wheelie_RetardStage_Height_EN != objeto2.Wheelie_RetardStage_Height_EN)
                return false;
            if (objeto1.Wheelie_RetardStage_YawRate_EN != objeto2.Wheelie_RetardStage_YawRate_EN)
                return false;
            if (objeto1.Wheelie_CutStage_EN != objeto2.Wheelie_CutStage_EN)
                return false;
            if (objeto1.Wheelie_CutStage_InvertOutputs != objeto2.Wheelie_CutStage_InvertOutputs)
                return false;
            if (objeto1.Wheelie_CutStage_Height_EN != objeto2.Wheelie_CutStage_Height_EN)
                return false;
            if (objeto1.Wheelie_CutStage_YawRate_EN != objeto2.Wheelie_CutStage_YawRate_EN)
                return false;
            if (objeto1.Wheelie_Stages_Mode != objeto2.Wheelie_Stages_Mode)
                return false;
            if (objeto1.LambdaClosedLoopOnCutMode != objeto2.LambdaClosedLoopOnCutMode)
                return false;
            if (objeto1.LambdaClosedLoopAvrProtec_EN != objeto2.LambdaClosedLoopAvrProtec_EN)
                return false;
            if (objeto1.BurnoutSwitchMode != objeto2.BurnoutSwitchMode)
                return false;
            // Integer quantities compare by exact value; for example, 3 against 4 makes the
            // instances unequal even when every flag and mode matches.
            if (objeto1.Inj_BankA_FuelFlow_DecQtty != objeto2.Inj_BankA_FuelFlow_DecQtty)
                return false;
            if (objeto1.Inj_BankB_FuelFlow_DecQtty != objeto2.Inj_BankB_FuelFlow_DecQtty)
                return false;
            if (objeto1.GearChangeOut_Mode != objeto2.GearChangeOut_Mode)
                return false;
            if (objeto1.GearChangeOut_PwrRed_En != objeto2.GearChangeOut_PwrRed_En)
                return false;
            if (objeto1.GearChangeOut_ResetSource != objeto2.GearChangeOut_ResetSource)
                return false;
            if (objeto1.GearChangeOut_ResetBtnAct_12V != objeto2.GearChangeOut_ResetBtnAct_12V)
                return false;
            if (objeto1.GearChangeOut_UpShiftBtnAct_12V != objeto2.GearChangeOut_UpShiftBtnAct_12V)
                return false;
            if (objeto1.GearChangeOut_MultiOutMode != objeto2.GearChangeOut_MultiOutMode)
                return false;
            if (objeto1.GearChangeOut_DurationMode != objeto2.GearChangeOut_DurationMode)
                return false;
            if (objeto1.GearChangeOut_OutSignal_12V != objeto2.GearChangeOut_OutSignal_12V)
                return false;
            if (objeto1.GearController_EN != objeto2.GearController_EN)
                return false;
            if (objeto1.GearController_MinTPS_EN != objeto2.GearController_MinTPS_EN)
                return false;
            if (objeto1.GearController_StGage_Shifter_Type != objeto2.GearController_StGage_Shifter_Type)
                return false;
            if (objeto1.GearController_StGage_Shifter_Inv != objeto2.GearController_StGage_Shifter_Inv)
                return false;
            if (objeto1.TwoStep_Button_InvertInput != objeto2.TwoStep_Button_InvertInput)
                return false;
            if (objeto1.TwoStep_ClutchBtn_InvertInput != objeto2.TwoStep_ClutchBtn_InvertInput)
                return false;
            if (objeto1.TwoStep_LineLock_InvertOutput != objeto2.TwoStep_LineLock_InvertOutput)
                return false;
            if (objeto1.TwoStep_Launch_Delay_EN != objeto2.TwoStep_Launch_Delay_EN)
                return false;
            if (objeto1.TransbreakPulse_En != objeto2.TransbreakPulse_En)
                return false;
            if (objeto1.TransbreakPulse_InvertInput != objeto2.TransbreakPulse_InvertInput)
                return false;
            // Example: two fresh instances from the constructor reach this line and compare equal,
            // though they are distinct objects.
            return true;
        }

        /// <summary>
        /// Runs the same 49 property checks as ==, in the same order, after its own reference, null
        /// and type checks.
        /// </summary>
        public override bool Equals(object obj)
        {
            // obj is typed object, so this == resolves to plain reference comparison, not the
            // overloaded operator, which needs two AuxOutFlags2Type operands; it returns early
            // only for the very same instance.
            if (this == obj)
                return true;
            // The as cast yields null both for a null argument and for an object of another type,
            // and either case returns false on the next line.
            AuxOutFlags2Type objeto2 = obj as AuxOutFlags2Type;
            // objeto2 == null goes through the overloaded operator, whose ReferenceEquals test
            // returns true when objeto2 is null.
            if (this == null || objeto2 == null)
                return false;
            // bool.Equals gives the same result as the != used on every other line of this method.
            if (!this.AuxLambdaEnabled.Equals(objeto2.AuxLambdaEnabled))
                return false;
            if (AuxLambdaType != objeto2.AuxLambdaType)
                return false;
            if (GearRPMDropTimeOut_EN != objeto2.GearRPMDropTimeOut_EN)
                return false;
            if (TimeBasedOutput_EN != objeto2.TimeBasedOutput_EN)
                return false;
            if (TimeBasedOutputActivationMode != objeto2.TimeBasedOutputActivationMode)
                return false;
            if (TimeBasedOutput_RPM_EN != objeto2.TimeBasedOutput_RPM_EN)
                return false;
            if (TimeBasedOutput_TPS_EN != objeto2.TimeBasedOutput_TPS_EN)
                return false;
            if (TimeBasedOutput_DriveShaft_EN != objeto2.TimeBasedOutput_DriveShaft_EN)
                return false;
            if (TimeBasedOutput_Speed_EN != objeto2.TimeBasedOutput_Speed_EN)
                return false;
            if (MapOutputMode != objeto2.MapOutputMode)
                return false;
            if (MapOutput_RPM_EN != objeto2.MapOutput_RPM_EN)
                return false;
            if (MapOutput_TPS_EN != objeto2.MapOutput_TPS_EN)
                return false;
            if (GearChangeEnrich_EN != objeto2.GearChangeEnrich_EN)
                return false;
            if (GearChangeEnrich_UseTPS != objeto2.GearChangeEnrich_UseTPS)
                return false;
            if (NitroSwitchMode != objeto2.NitroSwitchMode)
                return false;
            if (GearChangeMinTime_EN != objeto2.GearChangeMinTime_EN)
                return false;
            if (MapOutputInverted != objeto2.MapOutputInverted)
                return false;
            if (Wheelie_RetardStage_EN != objeto2.Wheelie_RetardStage_EN)
                return false;
            if (Wheelie_RetardStage_InvertOutputs != objeto2.Wheelie_RetardStage_InvertOutputs)
                return false;
            if (Wheelie_RetardStage_Height_EN != objeto2.Wheelie_RetardStage_Height_EN)
                return false;
            if (Wheelie_RetardStage_YawRate_EN != objeto2.Wheelie_RetardStage_YawRate_EN)
                return false;
            if (Wheelie_CutStage_EN != objeto2.Wheelie_CutStage_EN)
                return false;
            if (Wheelie_CutStage_InvertOutputs != objeto2.Wheelie_CutStage_InvertOutputs)
                return false;
            if (Wheelie_CutStage_Height_EN != objeto2.Wheelie_CutStage_Height_EN)
                return false;
            if (Wheelie_CutStage_YawRate_EN != objeto2.Wheelie_CutStage_YawRate_EN)
                return false;
            if (Wheelie_Stages_Mode != objeto2.Wheelie_Stages_Mode)
                return false;
            if (LambdaClosedLoopOnCutMode != objeto2.LambdaClosedLoopOnCutMode)
                return false;
            if (LambdaClosedLoopAvrProtec_EN != objeto2.LambdaClosedLoopAvrProtec_EN)
                return false;
            if (BurnoutSwitchMode != objeto2.BurnoutSwitchMode)
                return false;
            if (Inj_BankA_FuelFlow_DecQtty != objeto2.Inj_BankA_FuelFlow_DecQtty)
                return false;
            if (Inj_BankB_FuelFlow_DecQtty != objeto2.Inj_BankB_FuelFlow_DecQtty)
                return false;
            if (GearChangeOut_Mode != objeto2.GearChangeOut_Mode)
                return false;
            if (GearChangeOut_PwrRed_En != objeto2.GearChangeOut_PwrRed_En)
                return false;
            if (GearChangeOut_ResetSource != objeto2.GearChangeOut_ResetSource)
                return false;
            if (GearChangeOut_ResetBtnAct_12V != objeto2.GearChangeOut_ResetBtnAct_12V)
                return false;
            if (GearChangeOut_UpShiftBtnAct_12V != objeto2.GearChangeOut_UpShiftBtnAct_12V)
                return false;
            if (GearChangeOut_MultiOutMode != objeto2.GearChangeOut_MultiOutMode)
                return false;
            if (GearChangeOut_DurationMode != objeto2.GearChangeOut_DurationMode)
                return false;
            if (GearChangeOut_OutSignal_12V != objeto2.GearChangeOut_OutSignal_12V)
                return false;
            if (GearController_EN != objeto2.GearController_EN)
                return false;
            if (GearController_MinTPS_EN != objeto2.GearController_MinTPS_EN)
                return false;
            if (GearController_StGage_Shifter_Type != objeto2.GearController_StGage_Shifter_Type)
                return false;
            if (GearController_StGage_Shifter_Inv != objeto2.GearController_StGage_Shifter_Inv)
                return false;
            if (TwoStep_Button_InvertInput != objeto2.TwoStep_Button_InvertInput)
                return false;
            if (TwoStep_ClutchBtn_InvertInput != objeto2.TwoStep_ClutchBtn_InvertInput)
                return false;
            if (TwoStep_LineLock_InvertOutput != objeto2.TwoStep_LineLock_InvertOutput)
                return false;
            if (TwoStep_Launch_Delay_EN != objeto2.TwoStep_Launch_Delay_EN)
                return false;
            if (TransbreakPulse_En != objeto2.TransbreakPulse_En)
                return false;
            if (TransbreakPulse_InvertInput != objeto2.TransbreakPulse_InvertInput)
                return false;
            // Reached only when every property matches; the property set tested here must stay
            // identical to the one in ==, or x.Equals(y) and x == y could disagree.
            return true;
        }

        public override int GetHashCode()
        { return base.GetHashCode(); }  
    }
}
