/*
 * Holds one block of output, input and mode settings as 56 public auto-properties: booleans, enums
 * nested here, and one enum taken from AuxOutFlags2Type. The constructor gives every property a
 * default. Clone copies all of them into a new instance. The == and != operators and Equals
 * compare two instances property by property, so two separate objects with the same settings count
 * as equal. Because none of the properties validate or depend on each other, any combination of
 * values can be stored. Whenever a property is added, it must also be added to the constructor,
 * Clone, == and Equals, or copies and comparisons will silently leave it out.
 */
using System;


namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Marks the type for .NET runtime serialization; every member is a bool or an enum, so nothing
    /// here stops an instance from being serialized.
    /// </summary>
    [Serializable()]
    public class AuxOutFlags3Type
    {
        #region Enums

        /// <summary>
        /// Both members have explicit underlying values, so their integer form stays 0 and 1 even
        /// if the members are reordered; 0 is also the value a fresh enum field holds before the
        /// constructor runs.
        /// </summary>
        public enum GearControllerSensorTypeEnum
        {
            StrainGage = 0,
            Shifter5Vdc = 1
        }

        /// <summary>
        /// Has a single member with the implicit value 0, so External is both the only named value
        /// and the enum's default; the constructor still assigns it explicitly.
        /// </summary>
        public enum DiffCtrlButtonModeEnum
        {
            External
        }

        /// <summary>
        /// The explicit values pin Indefinido to 0, Normal to 1 and Invertido to 2; the constructor
        /// starts at Indefinido, which is also the zero default.
        /// </summary>
        public enum DiffCtrlHBridgeModeEnum
        {
            Indefinido = 0,
            Normal = 1,
            Invertido = 2
        }

        /// <summary>
        /// Only the first member is given a number; the rest follow by position, so SwitchPad is 1,
        /// NanoPro 2 and CanOem 3, and inserting a member before CanOem would shift its integer
        /// value.
        /// </summary>
        public enum TwoStep_CANSourceEnum
        {
            GearController = 0,
            SwitchPad,
            NanoPro,
            CanOem
        }

        /// <summary>
        /// Numbers follow position from the explicit 0: PainelInstrum 0, BotaoExterno 1,
        /// ChaveExterna 2; the constructor selects PainelInstrum.
        /// </summary>
        public enum PitLimitSwitchModeEnum
        {
            PainelInstrum = 0,
            BotaoExterno,
            ChaveExterna
        }

        /// <summary>
        /// UniqueButton is 0 and EachButton is 1 by position; the constructor picks UniqueButton
        /// together with all six button-inversion flags set to false.
        /// </summary>
        public enum AdjustChangerModeEnum
        {
            UniqueButton = 0,
            EachButton
        }

        #endregion Enums

        /// <summary>
        /// Each property is a plain get/set with no checks, so callers may set flags in any order
        /// and in any combination, including enable flags left false while their related inversion
        /// flags are true.
        /// </summary>
        public bool TransbreakPulse_InvertOutput { get; set; }
        public bool Burnout_InvertOutput { get; set; }
        public bool Burnout_InvertInput { get; set; }
        public bool GearController_Ignition_En { get; set; }
        /// <summary>
        /// Holds GearControllerSensorTypeEnum; the constructor starts it at StrainGage, whose value
        /// is 0.
        /// </summary>
        public GearControllerSensorTypeEnum GearController_SensorType { get; set; }
        public bool StarterBtn_Enabled { get; set; }
        /// <summary>
        /// This flag and StarterBtn_Dash_Switch_On are two of the five booleans the constructor
        /// starts at true; the others start at false.
        /// </summary>
        public bool StarterBtn_External_Switch_On { get; set; }
        public bool StarterBtn_Dash_Switch_On { get; set; }
        public bool StarterBtn_External_Switch_Inv { get; set; }
        public bool StarterBtn_InvertOutput { get; set; }
        public bool LambdaClosedLoop_EngTemp_EN { get; set; }
        public bool GenPWMOut_MAPMin_En { get; set; }
        public bool ComVar_InvertOutput { get; set; }
        /// <summary>
        /// Its enum type is nested in AuxOutFlags2Type, so this class depends on that type, and the
        /// constructor's DRAGRACING default comes from there as well.
        /// </summary>
        public AuxOutFlags2Type.WheelieStagesModeEnum Wheelie_CutStages_Mode { get; set; } 
        /// <summary>
        /// One of the boolean properties whose default is true, along with Eletro1_EN and
        /// LineLock_TwoStep below.
        /// </summary>
        public bool FuelPump_En { get; set; }
        public bool FuelPump_InvertOuput { get; set; }
        public bool AuxPump_En { get; set; }
        public bool AuxPump_InvertOuput { get; set; }
        public bool RPMBasedOut_En { get; set; }
        public bool RPMBasedOut_InvertOuput { get; set; }
        public bool Eletro1_EN { get; set; }
        public bool Eletro2_EN { get; set; }
        public bool DiffCtrl_EN { get; set; }
        /// <summary>
        /// With DiffCtrlButtonModeEnum having only External, this property can hold no other named
        /// value, although an unnamed integer cast to the enum could still be assigned.
        /// </summary>
        public DiffCtrlButtonModeEnum DiffCtrl_BtnMode { get; set; }
        /// <summary>
        /// Starts at Indefinido (0) rather than Normal or Invertido, so a freshly built instance
        /// has no H-bridge direction selected.
        /// </summary>
        public DiffCtrlHBridgeModeEnum DiffCtrl_HBridgeMode { get; set; }
        public bool LineLock_EN { get; set; }
        public bool LineLock_Burnout { get; set; }
        public bool LineLock_TwoStep { get; set; }
        public bool LineLock_ThreeStep { get; set; }
        public bool LineLock_PressCtrl_EN { get; set; }
        /// <summary>
        /// The constructor starts it at GearController (0); CanOem is the highest named value, at
        /// 3.
        /// </summary>
        public TwoStep_CANSourceEnum TwoStep_CANSource { get; set; }
        public bool AC_EN { get; set; }
        public bool AC_InvertOutput { get; set; }
        public bool ThreeStep_InvertInput { get; set; }
        public bool ProNitro_InvertInput { get; set; }
        public bool Nitro_InvertInput { get; set; }
        public bool ProgOut_InvertInput { get; set; }
        public bool AC_InvertInput { get; set; }
        public bool ThreeStep_RollStart_En { get; set; }
        public bool MaxThrottlePos_En { get; set; }
        //---- Changer mode config (FT600)
        public AdjustChangerModeEnum Adjust_Changer_Mode { get; set; }
        /// <summary>
        /// The BtnA and Btn1 to Btn5 inversion flags are independent booleans; none of the code
        /// here links them to Adjust_Changer_Mode or Adjust_Changer_En.
        /// </summary>
        public bool Adjust_Changer_BtnA_Inv { get; set; }
        public bool Adjust_Changer_Btn1_Inv { get; set; }
        public bool Adjust_Changer_Btn2_Inv { get; set; }
        public bool Adjust_Changer_Btn3_Inv { get; set; }
        public bool Adjust_Changer_Btn4_Inv { get; set; }
        public bool Adjust_Changer_Btn5_Inv { get; set; }
        public bool Adjust_Changer_En { get; set; }
        public bool PitLimit_En { get; set; }
        /// <summary>
        /// Starts at PainelInstrum (0); the stored enum is copied by Clone and compared by == and
        /// Equals like every other property.
        /// </summary>
        public PitLimitSwitchModeEnum PitLimit_SwitchMode { get; set; }
        public bool PitLimit_InvertInput { get; set; }
        public bool MAP_DigFilter_En { get; set; }
        public bool TimeBasedOut_InvertOutput { get; set; }
        public bool Transbreak_Timeout_En { get; set; }
        public bool Transbreak_AddStaging_En { get; set; }
        /// <summary>
        /// Last declared property, and also last in the constructor, Clone and both comparisons;
        /// keeping that order makes it easy to check that all four lists match.
        /// </summary>
        public bool Eletro1_InvertOutput { get; set; }
        /// <summary>
        /// Sets all 56 properties explicitly, even those whose default equals the CLR zero value,
        /// so the full default set can be read in one place. Five booleans start true:
        /// StarterBtn_External_Switch_On, StarterBtn_Dash_Switch_On, FuelPump_En, Eletro1_EN and
        /// LineLock_TwoStep. Wheelie_CutStages_Mode starts at DRAGRACING.
        /// </summary>
        public AuxOutFlags3Type()
        {
            TransbreakPulse_InvertOutput = false;
            Burnout_InvertOutput = false;
            Burnout_InvertInput = false;
            GearController_Ignition_En = false;
            GearController_SensorType = GearControllerSensorTypeEnum.StrainGage;
            StarterBtn_Enabled = false;
            StarterBtn_External_Switch_On = true;
            StarterBtn_Dash_Switch_On = true;
            StarterBtn_External_Switch_Inv = false;
            StarterBtn_InvertOutput = false;
            LambdaClosedLoop_EngTemp_EN = false;
            GenPWMOut_MAPMin_En = false;
            ComVar_InvertOutput = false;
            // The only default taken from another type's enum; if that enum changes, this
            // assignment has to follow it.
            Wheelie_CutStages_Mode = AuxOutFlags2Type.WheelieStagesModeEnum.DRAGRACING;
            FuelPump_En = true;
            FuelPump_InvertOuput = false;
            AuxPump_En = false;
            AuxPump_InvertOuput = false;
            RPMBasedOut_En = false;
            RPMBasedOut_InvertOuput = false;
            Eletro1_EN = true;
            Eletro2_EN = false;
            DiffCtrl_EN = false;
            DiffCtrl_BtnMode = DiffCtrlButtonModeEnum.External;
            DiffCtrl_HBridgeMode = DiffCtrlHBridgeModeEnum.Indefinido;
            LineLock_EN = false;
            LineLock_Burnout = false;
            LineLock_TwoStep = true;
            LineLock_ThreeStep = false;
            LineLock_PressCtrl_EN = false;
            TwoStep_CANSource = TwoStep_CANSourceEnum.GearController;
            AC_EN = false;
            AC_InvertOutput = false;
            ThreeStep_InvertInput = false;
            ProNitro_InvertInput = false;
            Nitro_InvertInput = false;
            ProgOut_InvertInput = false;
            AC_InvertInput = false;
            ThreeStep_RollStart_En = false;
            MaxThrottlePos_En = false;
            //---- Changer mode config (FT600)
            Adjust_Changer_Mode = AdjustChangerModeEnum.UniqueButton;
            Adjust_Changer_BtnA_Inv = false;
            Adjust_Changer_Btn1_Inv = false;
            Adjust_Changer_Btn2_Inv = false;
            Adjust_Changer_Btn3_Inv = false;
            Adjust_Changer_Btn4_Inv = false;
            Adjust_Changer_Btn5_Inv = false;
            Adjust_Changer_En = false;
            PitLimit_En = false;
            PitLimit_SwitchMode = PitLimitSwitchModeEnum.PainelInstrum;
            PitLimit_InvertInput = false;
            MAP_DigFilter_En = false;
            TimeBasedOut_InvertOutput = false;
            Transbreak_Timeout_En = false;
            Transbreak_AddStaging_En = false;
            Eletro1_InvertOutput = false;
        }

        /// <summary>
        /// Builds the copy in two stages: the constructor first writes its defaults, then the
        /// object initializer overwrites all 56 properties with this instance's values. Every
        /// property is a bool or an enum, so the copy shares no state with the original. The result
        /// is typed as object, so callers cast it back. A clone compares equal to its source under
        /// == and Equals but is a different reference.
        /// </summary>
        public object Clone()
        {
            // If a property is left out of this initializer, the copy keeps the constructor
            // default for it rather than the source's value.
            AuxOutFlags3Type auxOutFlags3 = new AuxOutFlags3Type
            {
                TransbreakPulse_InvertOutput = TransbreakPulse_InvertOutput,
                Burnout_InvertOutput = Burnout_InvertOutput,
                Burnout_InvertInput = Burnout_InvertInput,
                GearController_Ignition_En = GearController_Ignition_En,
                GearController_SensorType = GearController_SensorType,
                StarterBtn_Enabled = StarterBtn_Enabled,
                StarterBtn_External_Switch_On = StarterBtn_External_Switch_On,
                StarterBtn_Dash_Switch_On = StarterBtn_Dash_Switch_On,
                StarterBtn_External_Switch_Inv = StarterBtn_External_Switch_Inv,
                StarterBtn_InvertOutput = StarterBtn_InvertOutput,
                LambdaClosedLoop_EngTemp_EN = LambdaClosedLoop_EngTemp_EN ,
                GenPWMOut_MAPMin_En = GenPWMOut_MAPMin_En,
                ComVar_InvertOutput = ComVar_InvertOutput,
                Wheelie_CutStages_Mode = Wheelie_CutStages_Mode,
                FuelPump_En = FuelPump_En,
                FuelPump_InvertOuput = FuelPump_InvertOuput,
                AuxPump_En = AuxPump_En,
                AuxPump_InvertOuput = AuxPump_InvertOuput,
                RPMBasedOut_En = RPMBasedOut_En,
                RPMBasedOut_InvertOuput = RPMBasedOut_InvertOuput,
                Eletro1_EN = Eletro1_EN,
                Eletro2_EN = Eletro2_EN,
                DiffCtrl_EN = DiffCtrl_EN,
                DiffCtrl_BtnMode = DiffCtrl_BtnMode,
                DiffCtrl_HBridgeMode = DiffCtrl_HBridgeMode,
                LineLock_EN = LineLock_EN,
                LineLock_Burnout = LineLock_Burnout,
                LineLock_TwoStep = LineLock_TwoStep,
                LineLock_ThreeStep = LineLock_ThreeStep,
                LineLock_PressCtrl_EN = LineLock_PressCtrl_EN,
                TwoStep_CANSource = TwoStep_CANSource,
                AC_EN = AC_EN,
                AC_InvertOutput = AC_InvertOutput,
                ThreeStep_InvertInput = ThreeStep_InvertInput,
                ProNitro_InvertInput = ProNitro_InvertInput,
                Nitro_InvertInput = Nitro_InvertInput,
                ProgOut_InvertInput = ProgOut_InvertInput,
                AC_InvertInput = AC_InvertInput,
                ThreeStep_RollStart_En = ThreeStep_RollStart_En,
                MaxThrottlePos_En = MaxThrottlePos_En,
                Adjust_Changer_Mode = Adjust_Changer_Mode,
                Adjust_Changer_BtnA_Inv = Adjust_Changer_BtnA_Inv,
                Adjust_Changer_Btn1_Inv = Adjust_Changer_Btn1_Inv,
                Adjust_Changer_Btn2_Inv = Adjust_Changer_Btn2_Inv,
                Adjust_Changer_Btn3_Inv = Adjust_Changer_Btn3_Inv,
                Adjust_Changer_Btn4_Inv = Adjust_Changer_Btn4_Inv,
                Adjust_Changer_Btn5_Inv = Adjust_Changer_Btn5_Inv,
                Adjust_Changer_En = Adjust_Changer_En,
                PitLimit_En = PitLimit_En,
                PitLimit_SwitchMode = PitLimit_SwitchMode,
                PitLimit_InvertInput = PitLimit_InvertInput,
                MAP_DigFilter_En = MAP_DigFilter_En,
                TimeBasedOut_InvertOutput = TimeBasedOut_InvertOutput,
                Transbreak_Timeout_En = Transbreak_Timeout_En,
                Transbreak_AddStaging_En = Transbreak_AddStaging_En,
                Eletro1_InvertOutput = Eletro1_InvertOutput
            };

            // Returns the new instance; nothing in it refers back to this one, so later changes to
            // either side do not affect the other.
            return auxOutFlags3;
        }

        /// <summary>
        /// Simply negates ==, so its null handling matches: two nulls are not unequal, and null
        /// against an instance is unequal.
        /// </summary>
        public static bool operator !=(AuxOutFlags3Type objeto1, AuxOutFlags3Type objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Decides value equality in three steps: same reference, then one side null, then each of
        /// the 56 properties in declaration order. For example, two instances that differ only in
        /// PitLimit_SwitchMode pass every earlier check and return false at that line.
        /// </summary>
        public static bool operator ==(AuxOutFlags3Type objeto1, AuxOutFlags3Type objeto2)
        {
            // Catches both the same instance passed twice and both arguments null, since
            // ReferenceEquals(null, null) is true.
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            // The operands are cast to object so that == here uses reference comparison; using
            // this type's own == would call this operator again and recurse. Only one side can be
            // null at this point, because both-null was handled above.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            // Each line compares one property with Equals on the bool or enum value and returns
            // false at the first mismatch, so the order of lines affects only speed, never the
            // result.
            if (!objeto1.TransbreakPulse_InvertOutput.Equals(objeto2.TransbreakPulse_InvertOutput)) return false;
            if (!objeto1.Burnout_InvertOutput.Equals(objeto2.Burnout_InvertOutput)) return false;
            if (!objeto1.Burnout_InvertInput.Equals(objeto2.Burnout_InvertInput)) return false;
            if (!objeto1.GearController_Ignition_En.Equals(objeto2.GearController_Ignition_En)) return false;
            if (!objeto1.GearController_SensorType.Equals(objeto2.GearController_SensorType)) return false;
            if (!objeto1.StarterBtn_Enabled.Equals(objeto2.StarterBtn_Enabled)) return false;
            if (!objeto1.StarterBtn_External_Switch_On.Equals(objeto2.StarterBtn_External_Switch_On)) return false;
            if (!objeto1.StarterBtn_Dash_Switch_On.Equals(objeto2.StarterBtn_Dash_Switch_On)) return false;
            if (!objeto1.StarterBtn_External_Switch_Inv.Equals(objeto2.StarterBtn_External_Switch_Inv)) return false;
            if (!objeto1.StarterBtn_InvertOutput.Equals(objeto2.StarterBtn_InvertOutput)) return false;
            if (!objeto1.LambdaClosedLoop_EngTemp_EN.Equals(objeto2.LambdaClosedLoop_EngTemp_EN)) return false;
            if (!objeto1.GenPWMOut_MAPMin_En.Equals(objeto2.GenPWMOut_MAPMin_En)) return false;
            if (!objeto1.ComVar_InvertOutput.Equals(objeto2.ComVar_InvertOutput)) return false;
            if (!objeto1.Wheelie_CutStages_Mode.Equals(objeto2.Wheelie_CutStages_Mode)) return false;
            if (!objeto1.FuelPump_En.Equals(objeto2.FuelPump_En)) return false;
            if (!objeto1.FuelPump_InvertOuput.Equals(objeto2.FuelPump_InvertOuput)) return false;
            if (!objeto1.AuxPump_En.Equals(objeto2.AuxPump_En)) return false;
            if (!objeto1.AuxPump_InvertOuput.Equals(objeto2.AuxPump_InvertOuput)) return false;
            if (!objeto1.RPMBasedOut_En.Equals(objeto2.RPMBasedOut_En)) return false;
            if (!objeto1.RPMBasedOut_InvertOuput.Equals(objeto2.RPMBasedOut_InvertOuput)) return false;
            if (!objeto1.Eletro1_EN.Equals(objeto2.Eletro1_EN)) return false;
            if (!objeto1.Eletro2_EN.Equals(objeto2.Eletro2_EN)) return false;
            if (!objeto1.DiffCtrl_EN.Equals(objeto2.DiffCtrl_EN)) return false;
            if (!objeto1.DiffCtrl_BtnMode.Equals(objeto2.DiffCtrl_BtnMode)) return false;
            if (!objeto1.DiffCtrl_HBridgeMode.Equals(objeto2.DiffCtrl_HBridgeMode)) return false;
            if (!objeto1.LineLock_EN.Equals(objeto2.LineLock_EN)) return false;
            if (!objeto1.LineLock_Burnout.Equals(objeto2.LineLock_Burnout)) return false;
            if (!objeto1.LineLock_TwoStep.Equals(objeto2.LineLock_TwoStep)) return false;
            if (!objeto1.LineLock_ThreeStep.Equals(objeto2.LineLock_ThreeStep)) return false;
            if (!objeto1.LineLock_PressCtrl_EN.Equals(objeto2.LineLock_PressCtrl_EN)) return false;
            if (!objeto1.TwoStep_CANSource.Equals(objeto2.TwoStep_CANSource)) return false;
            if (!objeto1.AC_EN.Equals(objeto2.AC_EN)) return false;
            if (!objeto1.AC_InvertOutput.Equals(objeto2.AC_InvertOutput)) return false;
            if (!objeto1.ThreeStep_InvertInput.Equals(objeto2.ThreeStep_InvertInput)) return false;
            if (!objeto1.ProNitro_InvertInput.Equals(objeto2.ProNitro_InvertInput)) return false;
            if (!objeto1.Nitro_InvertInput.Equals(objeto2.Nitro_InvertInput)) return false;
            if (!objeto1.ProgOut_InvertInput.Equals(objeto2.ProgOut_InvertInput)) return false;
            if (!objeto1.AC_InvertInput.Equals(objeto2.AC_InvertInput)) return false;
            if (!objeto1.ThreeStep_RollStart_En.Equals(objeto2.ThreeStep_RollStart_En)) return false;
            if (!objeto1.MaxThrottlePos_En.Equals(objeto2.MaxThrottlePos_En)) return false;
            if (!objeto1.Adjust_Changer_Mode.Equals(objeto2.Adjust_Changer_Mode)) return false;
            if (!objeto1.Adjust_Changer_BtnA_Inv.Equals(objeto2.Adjust_Changer_BtnA_Inv)) return false;
            if (!objeto1.Adjust_Changer_Btn1_Inv.Equals(objeto2.Adjust_Changer_Btn1_Inv)) return false;
            if (!objeto1.Adjust_Changer_Btn2_Inv.Equals(objeto2.Adjust_Changer_Btn2_Inv)) return false;
            if (!objeto1.Adjust_Changer_Btn3_Inv.Equals(objeto2.Adjust_Changer_Btn3_Inv)) return false;
            if (!objeto1.Adjust_Changer_Btn4_Inv.Equals(objeto2.Adjust_Changer_Btn4_Inv)) return false;
            if (!objeto1.Adjust_Changer_Btn5_Inv.Equals(objeto2.Adjust_Changer_Btn5_Inv)) return false;
            if (!objeto1.Adjust_Changer_En.Equals(objeto2.Adjust_Changer_En)) return false;
            if (!objeto1.PitLimit_En.Equals(objeto2.PitLimit_En)) return false;
            if (!objeto1.PitLimit_SwitchMode.Equals(objeto2.PitLimit_SwitchMode)) return false;
            if (!objeto1.PitLimit_InvertInput.Equals(objeto2.PitLimit_InvertInput)) return false;
            if (!objeto1.MAP_DigFilter_En.Equals(objeto2.MAP_DigFilter_En)) return false;
            if (!objeto1.TimeBasedOut_InvertOutput.Equals(objeto2.TimeBasedOut_InvertOutput)) return false;
            if (!objeto1.Transbreak_Timeout_En.Equals(objeto2.Transbreak_Timeout_En)) return false;
            if (!objeto1.Transbreak_AddStaging_En.Equals(objeto2.Transbreak_AddStaging_En)) return false;
            if (!objeto1.Eletro1_InvertOutput.Equals(objeto2.Eletro1_InvertOutput)) return false;
            
            // Reached only after all 56 property comparisons match.
            return true;          
        }

        /// <summary>
        /// Mirrors == for callers that compare as object, such as collections and object.Equals;
        /// the property checks are the same and come in the same order.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Returns true at once for the same reference, without reading any properties.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Using as makes objeto2 null both when obj is null and when it is some other type, so
            // either case falls through to the false return below instead of throwing.
            AuxOutFlags3Type objeto2 = obj as AuxOutFlags3Type;
            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }
            
            // Same property-by-property comparison as the == operator; when a property is added or
            // removed, both lists must be edited together or == and Equals will disagree.
            if (!this.TransbreakPulse_InvertOutput.Equals(objeto2.TransbreakPulse_InvertOutput)) return false;
            if (!this.Burnout_InvertOutput.Equals(objeto2.Burnout_InvertOutput)) return false;
            if (!this.Burnout_InvertInput.Equals(objeto2.Burnout_InvertInput)) return false;
            if (!this.GearController_Ignition_En.Equals(objeto2.GearController_Ignition_En)) return false;
            if (!this.GearController_SensorType.Equals(objeto2.GearController_SensorType)) return false;
            if (!this.StarterBtn_Enabled.Equals(objeto2.StarterBtn_Enabled)) return false;
            if (!this.StarterBtn_External_Switch_On.Equals(objeto2.StarterBtn_External_Switch_On)) return false;
            if (!this.StarterBtn_Dash_Switch_On.Equals(objeto2.StarterBtn_Dash_Switch_On)) return false;
            if (!this.StarterBtn_External_Switch_Inv.Equals(objeto2.StarterBtn_External_Switch_Inv)) return false;
            if (!this.StarterBtn_InvertOutput.Equals(objeto2.StarterBtn_InvertOutput)) return false;
            if (!this.LambdaClosedLoop_EngTemp_EN.Equals(objeto2.LambdaClosedLoop_EngTemp_EN)) return false;
            if (!this.GenPWMOut_MAPMin_En.Equals(objeto2.GenPWMOut_MAPMin_En)) return false;
            if (!this.ComVar_InvertOutput.Equals(objeto2.ComVar_InvertOutput)) return false;
            if (!this.Wheelie_CutStages_Mode.Equals(objeto2.Wheelie_CutStages_Mode)) return false;
            if (!this.FuelPump_En.Equals(objeto2.FuelPump_En)) return false;
            if (!this.FuelPump_InvertOuput.Equals(objeto2.FuelPump_InvertOuput)) return false;
            if (!this.AuxPump_En.Equals(objeto2.AuxPump_En)) return false;
            if (!this.AuxPump_InvertOuput.Equals(objeto2.AuxPump_InvertOuput)) return false;
            if (!this.RPMBasedOut_En.Equals(objeto2.RPMBasedOut_En)) return false;
            if (!this.RPMBasedOut_InvertOuput.Equals(objeto2.RPMBasedOut_InvertOuput)) return false;
            if (!this.Eletro1_EN.Equals(objeto2.Eletro1_EN)) return false;
            if (!this.Eletro2_EN.Equals(objeto2.Eletro2_EN)) return false;
            if (!this.DiffCtrl_EN.Equals(objeto2.DiffCtrl_EN)) return false;
            if (!this.DiffCtrl_BtnMode.Equals(objeto2.DiffCtrl_BtnMode)) return false;
            if (!this.DiffCtrl_HBridgeMode.Equals(objeto2.DiffCtrl_HBridgeMode)) return false;
            if (!this.LineLock_EN.Equals(objeto2.LineLock_EN)) return false;
            if (!this.LineLock_Burnout.Equals(objeto2.LineLock_Burnout)) return false;
            if (!this.LineLock_TwoStep.Equals(objeto2.LineLock_TwoStep)) return false;
            if (!this.LineLock_ThreeStep.Equals(objeto2.LineLock_ThreeStep)) return false;
            if (!this.LineLock_PressCtrl_EN.Equals(objeto2.LineLock_PressCtrl_EN)) return false;
            if (!this.TwoStep_CANSource.Equals(objeto2.TwoStep_CANSource)) return false;
            if (!this.AC_EN.Equals(objeto2.AC_EN)) return false;
            if (!this.AC_InvertOutput.Equals(objeto2.AC_InvertOutput)) return false;
            if (!this.ThreeStep_InvertInput.Equals(objeto2.ThreeStep_InvertInput)) return false;
            if (!this.ProNitro_InvertInput.Equals(objeto2.ProNitro_InvertInput)) return false;
            if (!this.Nitro_InvertInput.Equals(objeto2.Nitro_InvertInput)) return false;
            if (!this.ProgOut_InvertInput.Equals(objeto2.ProgOut_InvertInput)) return false;
            if (!this.AC_InvertInput.Equals(objeto2.AC_InvertInput)) return false;
            if (!this.ThreeStep_RollStart_En.Equals(objeto2.ThreeStep_RollStart_En)) return false;
            if (!this.MaxThrottlePos_En.Equals(objeto2.MaxThrottlePos_En)) return false;
            if (!this.Adjust_Changer_Mode.Equals(objeto2.Adjust_Changer_Mode)) return false;
            if (!this.Adjust_Changer_BtnA_Inv.Equals(objeto2.Adjust_Changer_BtnA_Inv)) return false;
            if (!this.Adjust_Changer_Btn1_Inv.Equals(objeto2.Adjust_Changer_Btn1_Inv)) return false;
            if (!this.Adjust_Changer_Btn2_Inv.Equals(objeto2.Adjust_Changer_Btn2_Inv)) return false;
            if (!this.Adjust_Changer_Btn3_Inv.Equals(objeto2.Adjust_Changer_Btn3_Inv)) return false;
            if (!this.Adjust_Changer_Btn4_Inv.Equals(objeto2.Adjust_Changer_Btn4_Inv)) return false;
            if (!this.Adjust_Changer_Btn5_Inv.Equals(objeto2.Adjust_Changer_Btn5_Inv)) return false;
            if (!this.Adjust_Changer_En.Equals(objeto2.Adjust_Changer_En)) return false;
            if (!this.PitLimit_En.Equals(objeto2.PitLimit_En)) return false;
            if (!this.PitLimit_SwitchMode.Equals(objeto2.PitLimit_SwitchMode)) return false;
            if (!this.PitLimit_InvertInput.Equals(objeto2.PitLimit_InvertInput)) return false;
            if (!this.MAP_DigFilter_En.Equals(objeto2.MAP_DigFilter_En)) return false;
            if (!this.TimeBasedOut_InvertOutput.Equals(objeto2.TimeBasedOut_InvertOutput)) return false;
            if (!this.Transbreak_Timeout_En.Equals(objeto2.Transbreak_Timeout_En)) return false;
            if (!this.Transbreak_AddStaging_En.Equals(objeto2.Transbreak_AddStaging_En)) return false;
            if (!this.Eletro1_InvertOutput.Equals(objeto2.Eletro1_InvertOutput)) return false;
            
            // Reached only when all 56 properties match those of objeto2.
            return true;          
        }

        /// <summary>
        /// Returns the hash inherited from the base type rather than one built from the 56
        /// properties compared above.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
