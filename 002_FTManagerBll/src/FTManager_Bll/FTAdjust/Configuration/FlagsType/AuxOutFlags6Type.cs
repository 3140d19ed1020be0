/*
 * Stores one ECU settings snapshot as a flat list of auto-properties, each either a bool switch or
 * a value from a small nested enum, and compares instances by their contents rather than by
 * reference. The constructor writes the factory values. Clone builds a fresh instance through that
 * constructor and then overwrites every property from the source. Operator == and Equals each walk
 * the same property list in declaration order, and != is defined through ==, so == and Equals are
 * the two comparison paths that must agree. The Serializable attribute marks the type for .NET
 * serializers that require it, and instances share no state because every property holds a value
 * type.
 */
using System;
namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
	/// <summary>
	/// Holds one set of ECU configuration switches. Each property must appear in five places: its
	/// declaration, the constructor, Clone, operator == and Equals. A property missing from Clone
	/// reverts to its constructor default in the copy. A property missing from the comparisons is
	/// ignored, so two sets differing only in it would compare equal.
	/// </summary>
	[Serializable]
	public class AuxOutFlags6Type
	{
        /// <summary>
        /// The first three ALS switches start false in the constructor and are the first properties
        /// both == and Equals read, so a mismatch in ALS_OnStart ends either comparison before any
        /// later property is touched.
        /// </summary>
        public bool ALS_OnStart { get; set; }

        public bool ALS_Ign_Timing_En { get; set; }

        public bool ALS_Ign_Cut_En { get; set; }

        /// <summary>
        /// Enum members take implicit values from their position, for example Off = 0, Fixed = 1,
        /// Table = 2. Inserting or reordering members changes which setting a stored number maps
        /// to. The same holds for every enum in this class.
        /// </summary>
        public enum ALSOpeninSourceEnum
		{
            Off,
            Fixed,
            Table,
        }

        /// <summary>
        /// ALS_Opening_Mode starts as Off, member 0, so the constructor line for it leaves the same
        /// number a never-assigned enum property would hold.
        /// </summary>
        public ALSOpeninSourceEnum ALS_Opening_Mode { get; set; }

        public enum ALSCutoffModeEnum
        {
            Disabled,
            Enabled,
        }

        /// <summary>
        /// ALS_Cutoff_Mode has only Disabled (0) and Enabled (1), so it carries the same
        /// information as a bool but is read and compared as a named state.
        /// </summary>
        public ALSCutoffModeEnum ALS_Cutoff_Mode { get; set; }

        public enum LambdaALSModeEnum
        {
            Disabled,
            Fixed,
            MainTable,
        }

        /// <summary>
        /// Lambda_ALS_Mode numbers Disabled 0, Fixed 1 and MainTable 2, so the constructor's choice
        /// makes a new instance hold 2, while an instance whose property was never written would
        /// hold 0.
        /// </summary>
        public LambdaALSModeEnum Lambda_ALS_Mode { get; set; }

        public bool ALS_Button_Inv { get; set; }

        public bool ALS_AuxOut_Inv { get; set; }

        public enum ALSButtonModeEnum
		{
            PushButton,
            StateButton,
        }

        /// <summary>
        /// PushButton is 0 and StateButton 1, so the constructor's default leaves 1 in this
        /// property rather than the 0 of an unassigned enum.
        /// </summary>
        public ALSButtonModeEnum ALS_Button_Mode { get; set; }

        public enum AccelECUPosEnum
        {
            Vertical,
            Horizontal,
        }

        /// <summary>
        /// Accel_ECU_Pos, Accel_Direction and Accel_Signal are three separate two-member enums with
        /// no link between them, so all 2 x 2 x 2 = 8 combinations can be stored, copied and
        /// compared.
        /// </summary>
        public AccelECUPosEnum Accel_ECU_Pos { get; set; }

        public enum AccelDirectionEnum
        {
            Lateral,
            Perpendicular,
        }

        public AccelDirectionEnum Accel_Direction { get; set; }

        public enum AccelSignalEnum
        {
            Normal,
            Invertido,
        }

        public AccelSignalEnum Accel_Signal { get; set; }

        public enum WheelCanSelectEnum
        {
            /// <summary>
            /// Ambas is 0, Direita 1 and Esquerda 2. Both wheel properties use this one numbering,
            /// so a stored 1 means Direita whichever axle holds it.
            /// </summary>
            Ambas,
            Direita,
            Esquerda,
        }

        /// <summary>
        /// Front and rear are chosen independently and share one enum type.
        /// </summary>
        public WheelCanSelectEnum FrontWheelSideSelected { get; set; }
        public WheelCanSelectEnum RearWheelSideSelected { get; set; }

        public enum AlertMinOilPressRpmSourceEnum
        {
            Fixed,
            Table,
        }

        /// <summary>
        /// Fixed is 0 and Table 1; the constructor picks Fixed, the same value an unset property
        /// would have.
        /// </summary>
        public AlertMinOilPressRpmSourceEnum AlertMinOilPressRpmSource { get; set; }

        public bool Interlock_Button_Inv { get; set; }

        /// <summary>
        /// AirCompressor_EN, AirCompressor_Mode and AirCompressor_Out_Inv are independent
        /// properties. Each is copied and compared on its own, so the mode and inversion keep their
        /// values, and still take part in equality, while AirCompressor_EN is false.
        /// </summary>
        public bool AirCompressor_EN { get; set; }

        public enum AirCompressorModeEnum
        {
            /// <summary>
            /// OnlyEngineOn is 0 and Always 1, and the constructor selects OnlyEngineOn.
            /// </summary>
            OnlyEngineOn,
            Always,
        }

        public AirCompressorModeEnum AirCompressor_Mode { get; set; }

        public bool AirCompressor_Out_Inv { get; set; }

        public bool P2P_Timeout_EN { get; set; }

        /// <summary>
        /// VVT_Independent_Source_En and VVT_Source_Select are plain bools with no coupling in this
        /// class; setting one never changes the other, and both are compared separately.
        /// </summary>
        public bool VVT_Independent_Source_En { get; set; }

        public bool VVT_Source_Select { get; set; }

        public bool DynamicGapTreshold { get; set; }

        public bool StepMotorOffOnTarget_En { get; set; }

        public bool TacoFunction_En { get; set; }

        public bool ExtIgn_1_Inv { get; set; }

        /// <summary>
        /// The ExtCtrl_ switches are independent bools: the enable flag, the RPM, MAP and TPS
        /// flags, and the ETC and IGN flags declared further down. Nothing in this class stops a
        /// source or action flag from being true while ExtCtrl_En is false, and such a combination
        /// is stored and compared as is.
        /// </summary>
        public bool ExtCtrl_En { get; set; }

        public bool ExtCtrl_RPM_En { get; set; }

        public bool ExtCtrl_MAP_En { get; set; }

        public bool ExtCtrl_TPS_En { get; set; }

        /// <summary>
        /// TacoMode starts false while TacoFunction_En just above starts true. The two are separate
        /// properties, each with its own line in the constructor, Clone, == and Equals.
        /// </summary>
        public bool TacoMode { get; set; }

        public bool BlipInputMode { get; set; }

        public bool ExtCtrl_ETC_Act { get; set; }

        public bool ExtCtrl_IGN_Act { get; set; }

        /// <summary>
        /// ExtIgn_2_Inv to ExtIgn_8_Inv continue the per-channel series that ExtIgn_1_Inv begins
        /// further up. Every channel, ExtIgn_1_Inv included, has its own line in the constructor,
        /// Clone, == and Equals, so the eight flags can be set in any mix.
        /// </summary>
        public bool ExtIgn_2_Inv { get; set; }

        public bool ExtIgn_3_Inv { get; set; }

        public bool ExtIgn_4_Inv { get; set; }

        public bool ExtIgn_5_Inv { get; set; }

        public bool ExtIgn_6_Inv { get; set; }

        public bool ExtIgn_7_Inv { get; set; }

        public bool ExtIgn_8_Inv { get; set; }

        /// <summary>
        /// Alert_Out_Inv and Alert_Out_UntilReset are declared a few properties apart but work the
        /// same way: independent bools that start false.
        /// </summary>
        public bool Alert_Out_Inv { get; set; }

        /// <summary>
        /// TimeBased_Cil_RetardEN and TimeBased_Cil_EnrichEN are separate switches, so both can be
        /// true at once and each is compared on its own.
        /// </summary>
        public bool TimeBased_Cil_RetardEN { get; set; }

        public bool TimeBased_Cil_EnrichEN { get; set; }

        public bool Alert_Out_UntilReset { get; set; }

        /// <summary>
        /// Eletro1_AfterEngineStart_En and Eletro2_AfterEngineStart_En are independent per-output
        /// switches that both start false.
        /// </summary>
        public bool Eletro1_AfterEngineStart_En { get; set; }

        public bool Eletro2_AfterEngineStart_En { get; set; }

        public enum AC_ModeEnum
        {
            /// <summary>
            /// The three AC_ModeEnum members number 0, 1 and 2 in declaration order.
            /// </summary>
            ExternalInput,
            DashButton,
            NanoPRO,
        }

        /// <summary>
        /// AC_Mode defaults to ExternalInput, the first member.
        /// </summary>
        public AC_ModeEnum AC_Mode { get; set; }
        /// <summary>
        /// Shift_Out_Inv is compared and cloned like the other inversion flags and defaults to
        /// false.
        /// </summary>
        public bool Shift_Out_Inv { get; set; }

        public enum FuelCalc_Cons_ModeEnum
        {
            /// <summary>
            /// InjectionTime is 0 and FluxSensor 1.
            /// </summary>
            InjectionTime,
            FluxSensor,
        }

        /// <summary>
        /// FuelCalc_Cons_Mode defaults to InjectionTime, the first member.
        /// </summary>
        public FuelCalc_Cons_ModeEnum FuelCalc_Cons_Mode { get; set; }

        /// <summary>
        /// FuelCalc_Level_Mode is a bool, so it can hold two settings only, whereas
        /// FuelCalc_Cons_Mode beside it uses an enum.
        /// </summary>
        public bool FuelCalc_Level_Mode { get; set; }
        public bool FuelCalc_ResetButton_Inv { get; set; }

        /// <summary>
        /// This property's enum type is declared in AuxOutFlagsType. Any change to that enum also
        /// changes the values this property can hold.
        /// </summary>
        public FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum Nitro2_Mode { get; set; }
        /// <summary>
        /// Factory defaults. Most are false or the first enum member, the same values a field would
        /// have anyway. A few explicitly pick a later member or true, and removing those lines
        /// would silently change the defaults.
        /// </summary>
        public AuxOutFlags6Type()  // Construtor
        {
            // No assignment here reads another property, so the order of these lines has no effect
            // on the result. They follow the declaration order, which makes a missing property
            // easier to spot.
            ALS_OnStart = false;
            ALS_Ign_Timing_En = false;
            ALS_Ign_Cut_En = false;
            ALS_Opening_Mode = ALSOpeninSourceEnum.Off;
            ALS_Cutoff_Mode = ALSCutoffModeEnum.Disabled;
            // Default is MainTable, the last member, not Disabled.
            Lambda_ALS_Mode = LambdaALSModeEnum.MainTable;
            ALS_Button_Inv = false;
            ALS_AuxOut_Inv = false;
            // Default is StateButton, not the first member PushButton.
            ALS_Button_Mode = ALSButtonModeEnum.StateButton;
            // Vertical and Normal are member 0 of their enums, so those two lines restate the
            // unset value.
            Accel_ECU_Pos = AccelECUPosEnum.Vertical;
            // Default is Perpendicular, not the first member Lateral.
            Accel_Direction = AccelDirectionEnum.Perpendicular;
            Accel_Signal = AccelSignalEnum.Normal;
            // Front and rear default to the same side choice, Ambas.
            FrontWheelSideSelected = WheelCanSelectEnum.Ambas;
            RearWheelSideSelected = WheelCanSelectEnum.Ambas;
            // Fixed is member 0 of its enum, so this line restates the unset value.
            AlertMinOilPressRpmSource = AlertMinOilPressRpmSourceEnum.Fixed;
            Interlock_Button_Inv = false;
            AirCompressor_EN = false;
            AirCompressor_Mode = AirCompressorModeEnum.OnlyEngineOn;
            AirCompressor_Out_Inv = false;
            P2P_Timeout_EN = false;
            VVT_Independent_Source_En = false;
            VVT_Source_Select = false;
            DynamicGapTreshold = false;
            StepMotorOffOnTarget_En = false;
            // This is the only bool here that defaults to true.
            TacoFunction_En = true;
            ExtIgn_1_Inv = false;
            ExtCtrl_En = false;
            ExtCtrl_RPM_En = false;
            ExtCtrl_MAP_En = false;
            ExtCtrl_TPS_En = false;
            TacoMode = false;
            BlipInputMode = false;
            ExtCtrl_ETC_Act = false;
            ExtCtrl_IGN_Act = false;
            ExtIgn_2_Inv = false;
            ExtIgn_3_Inv = false;
            ExtIgn_4_Inv = false;
            ExtIgn_5_Inv = false;
            ExtIgn_6_Inv = false;
            ExtIgn_7_Inv = false;
            ExtIgn_8_Inv = false;
            Alert_Out_Inv = false;
            TimeBased_Cil_RetardEN = false;
            TimeBased_Cil_EnrichEN = false;
            Alert_Out_UntilReset = false;
            Eletro1_AfterEngineStart_En = false;
            Eletro2_AfterEngineStart_En = false;
            // ExternalInput is member 0, so a new instance stores 0 here. Pointing this line at
            // the second member would make it store 1.
            AC_Mode = AC_ModeEnum.ExternalInput;
            Shift_Out_Inv = false;
            FuelCalc_Cons_Mode = FuelCalc_Cons_ModeEnum.InjectionTime;
            FuelCalc_Level_Mode = false;
            FuelCalc_ResetButton_Inv = false;
            // Uses the Disabled member of the enum shared with AuxOutFlagsType, so this default
            // depends on that member continuing to exist there.
            Nitro2_Mode = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum.Disabled;
        }

        /// <summary>
        /// Returns a new instance with every property copied from this one. The return type is
        /// object, so callers must cast the result back to AuxOutFlags6Type.
        /// </summary>
        public object Clone()
        {
            // The copy starts from the constructor defaults. Any property not assigned below keeps
            // its default rather than this instance's value.
            AuxOutFlags6Type f = new AuxOutFlags6Type();
            // Every property is a bool or an enum, both value types, so each assignment copies the
            // value itself. Later changes to the original or the copy leave the other untouched.
            f.ALS_OnStart = ALS_OnStart;
            f.ALS_Ign_Timing_En = ALS_Ign_Timing_En;
            f.ALS_Ign_Cut_En = ALS_Ign_Cut_En;
            f.ALS_Opening_Mode = ALS_Opening_Mode;
            f.ALS_Cutoff_Mode = ALS_Cutoff_Mode;
            f.Lambda_ALS_Mode = Lambda_ALS_Mode;
            f.ALS_Button_Inv = ALS_Button_Inv;
            f.ALS_AuxOut_Inv = ALS_AuxOut_Inv;
            f.ALS_Button_Mode = ALS_Button_Mode;
            f.Accel_ECU_Pos = Accel_ECU_Pos;
            f.Accel_Direction = Accel_Direction;
            f.Accel_Signal = Accel_Signal;
            f.FrontWheelSideSelected = FrontWheelSideSelected;
            f.RearWheelSideSelected = RearWheelSideSelected;
            f.AlertMinOilPressRpmSource = AlertMinOilPressRpmSource;
            f.Interlock_Button_Inv = Interlock_Button_Inv;
            f.AirCompressor_EN = AirCompressor_EN;
            f.AirCompressor_Mode = AirCompressor_Mode;
            f.AirCompressor_Out_Inv = AirCompressor_Out_Inv;
            f.P2P_Timeout_EN = P2P_Timeout_EN;
            f.VVT_Independent_Source_En = VVT_Independent_Source_En;
            f.VVT_Source_Select = VVT_Source_Select;
            f.DynamicGapTreshold = DynamicGapTreshold;
            f.StepMotorOffOnTarget_En = StepMotorOffOnTarget_En;
            f.TacoFunction_En = TacoFunction_En;
            f.ExtIgn_1_Inv = ExtIgn_1_Inv;
            f.ExtCtrl_En = ExtCtrl_En;
            f.ExtCtrl_RPM_En = ExtCtrl_RPM_En;
            f.ExtCtrl_MAP_En = ExtCtrl_MAP_En;
            f.ExtCtrl_TPS_En = ExtCtrl_TPS_En;
            f.TacoMode = TacoMode;
            f.BlipInputMode = BlipInputMode;
            f.ExtCtrl_ETC_Act = ExtCtrl_ETC_Act;
            f.ExtCtrl_IGN_Act = ExtCtrl_IGN_Act;
            f.ExtIgn_2_Inv = ExtIgn_2_Inv;
            f.ExtIgn_3_Inv = ExtIgn_3_Inv;
            f.ExtIgn_4_Inv = ExtIgn_4_Inv;
            f.ExtIgn_5_Inv = ExtIgn_5_Inv;
            f.ExtIgn_6_Inv = ExtIgn_6_Inv;
            f.ExtIgn_7_Inv = ExtIgn_7_Inv;
            f.ExtIgn_8_Inv = ExtIgn_8_Inv;
            f.Alert_Out_Inv = Alert_Out_Inv;
            f.TimeBased_Cil_RetardEN = TimeBased_Cil_RetardEN;
            f.TimeBased_Cil_EnrichEN = TimeBased_Cil_EnrichEN;
            f.Alert_Out_UntilReset = Alert_Out_UntilReset;
            f.Eletro1_AfterEngineStart_En = Eletro1_AfterEngineStart_En;
            f.Eletro2_AfterEngineStart_En = Eletro2_AfterEngineStart_En;
            f.AC_Mode = AC_Mode;
            f.Shift_Out_Inv = Shift_Out_Inv;
            // FuelCalc_Level_Mode is copied before FuelCalc_Cons_Mode, the reverse of their
            // declaration order. This has no effect because each line copies a single independent
            // property.
            f.FuelCalc_Level_Mode = FuelCalc_Level_Mode;
            f.FuelCalc_Cons_Mode = FuelCalc_Cons_Mode;
            f.FuelCalc_ResetButton_Inv = FuelCalc_ResetButton_Inv;
            // Nitro2_Mode is the last property copied. A property declared after it also needs its
            // own line here before the return, or the copy would keep the constructor default.
            f.Nitro2_Mode = Nitro2_Mode;
            // With every property copied, clone == original and original.Equals(clone) are true,
            // while ReferenceEquals(clone, original) is false because the result is a separate
            // instance.
            return f;
        }

        /// <summary>
        /// C# requires == and != to be overloaded together. Defining != as the negation of == keeps
        /// the two from ever disagreeing.
        /// </summary>
        public static bool operator != (AuxOutFlags6Type objeto1, AuxOutFlags6Type objeto2)
        {
            // Traced through ==: two nulls make == return true, so this returns false. One null
            // makes == return false, so this returns true. Two instances differing only in
            // Nitro2_Mode reach the final property check in ==, which returns false, so this
            // returns true.
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Compares two sets field by field and stops at the first difference. Two nulls are equal,
        /// and null never equals a non-null instance.
        /// </summary>
        public static bool operator == (AuxOutFlags6Type objeto1, AuxOutFlags6Type objeto2)
        {
            // The casts to Object force a reference comparison. Writing objeto1 == objeto2 here
            // would call this operator again and recurse without end. This check also returns true
            // when both sides are null.
            if (objeto1 == (Object)objeto2)
            {
                // Reached for the same instance on both sides or for two nulls, so no property is
                // read.
                return true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                // Exactly one side is null at this point, because the both-null case already
                // returned true above.
                return false;
            }
            else if (objeto1.ALS_OnStart != objeto2.ALS_OnStart)
                return false;
            else if (objeto1.ALS_Ign_Timing_En != objeto2.ALS_Ign_Timing_En)
                return false;
            else if (objeto1.ALS_Ign_Cut_En != objeto2.ALS_Ign_Cut_En)
                return false;
            else if (objeto1.ALS_Opening_Mode != objeto2.ALS_Opening_Mode)
                return false;
            else if (objeto1.ALS_Cutoff_Mode != objeto2.ALS_Cutoff_Mode)
                return false;
            else if (objeto1.Lambda_ALS_Mode != objeto2.Lambda_ALS_Mode)
                return false;
            else if (objeto1.ALS_Button_Inv != objeto2.ALS_Button_Inv)
                return false;
            else if (objeto1.ALS_AuxOut_Inv != objeto2.ALS_AuxOut_Inv)
                return false;
            else if (objeto1.ALS_Button_Mode != objeto2.ALS_Button_Mode)
                return false;
            else if (objeto1.Accel_ECU_Pos != objeto2.Accel_ECU_Pos)
                return false;
            else if (objeto1.Accel_Direction != objeto2.Accel_Direction)
                return false;
            else if (objeto1.Accel_Signal != objeto2.Accel_Signal)
                return false;
            else if (objeto1.FrontWheelSideSelected != objeto2.FrontWheelSideSelected)
                return false;
            else if (objeto1.RearWheelSideSelected != objeto2.RearWheelSideSelected)
                return false;
            else if (objeto1.AlertMinOilPressRpmSource != objeto2.AlertMinOilPressRpmSource)
                return false;
            else if (objeto1.Interlock_Button_Inv != objeto2.Interlock_Button_Inv)
                return false;
            else if (objeto1.AirCompressor_EN != objeto2.AirCompressor_EN)
                return false;
            else if (objeto1.AirCompressor_Mode != objeto2.AirCompressor_Mode)
                return false;
            else if (objeto1.AirCompressor_Out_Inv != objeto2.AirCompressor_Out_Inv)
                return false;
            else if (objeto1.P2P_Timeout_EN != objeto2.P2P_Timeout_EN)
                return false;
            else if (objeto1.VVT_Independent_Source_En != objeto2.VVT_Independent_Source_En)
                return false;
            else if (objeto1.VVT_Source_Select != objeto2.VVT_Source_Select)
                return false;
            else if (objeto1.DynamicGapTreshold != objeto2.DynamicGapTreshold)
                return false;
            else if (objeto1.StepMotorOffOnTarget_En != objeto2.StepMotorOffOnTarget_En)
                return false;
            else if (objeto1.TacoFunction_En != objeto2.TacoFunction_En)
                return false;
            else if (objeto1.ExtIgn_1_Inv != objeto2.ExtIgn_1_Inv)
                return false;
            else if (objeto1.ExtCtrl_En != objeto2.ExtCtrl_En)
                return false;
            else if (objeto1.ExtCtrl_RPM_En != objeto2.ExtCtrl_RPM_En)
                return false;
            else if (objeto1.ExtCtrl_MAP_En != objeto2.ExtCtrl_MAP_En)
                return false;
            else if (objeto1.ExtCtrl_TPS_En != objeto2.ExtCtrl_TPS_En)
                return false;
            else if (objeto1.TacoMode != objeto2.TacoMode)
                return false;
            else if (objeto1.BlipInputMode != objeto2.BlipInputMode)
                return false;
            else if (objeto1.ExtCtrl_ETC_Act != objeto2.ExtCtrl_ETC_Act)
                return false;
            else if (objeto1.ExtCtrl_IGN_Act != objeto2.ExtCtrl_IGN_Act)
                return false;
            else if (objeto1.ExtIgn_2_Inv != objeto2.ExtIgn_2_Inv)
                return false;
            else if (objeto1.ExtIgn_3_Inv != objeto2.ExtIgn_3_Inv)
                return false;
            else if (objeto1.ExtIgn_4_Inv != objeto2.ExtIgn_4_Inv)
                return false;
            else if (objeto1.ExtIgn_5_Inv != objeto2.ExtIgn_5_Inv)
                return false;
            else if (objeto1.ExtIgn_6_Inv != objeto2.ExtIgn_6_Inv)
                return false;
            else if (objeto1.ExtIgn_7_Inv != objeto2.ExtIgn_7_Inv)
                return false;
            else if (objeto1.ExtIgn_8_Inv != objeto2.ExtIgn_8_Inv)
                return false;
            else if (objeto1.Alert_Out_Inv != objeto2.Alert_Out_Inv)
                return false;
            else if (objeto1.TimeBased_Cil_RetardEN != objeto2.TimeBased_Cil_RetardEN)
                return false;
            else if (objeto1.TimeBased_Cil_EnrichEN != objeto2.TimeBased_Cil_EnrichEN)
                return false;
            else if (objeto1.Alert_Out_UntilReset != objeto2.Alert_Out_UntilReset)
                return false;
            else if (objeto1.Eletro1_AfterEngineStart_En != objeto2.Eletro1_AfterEngineStart_En)
                return false;
            else if (objeto1.Eletro2_AfterEngineStart_En != objeto2.Eletro2_AfterEngineStart_En)
                return false;
            else if (objeto1.AC_Mode != objeto2.AC_Mode)
                return false;
            else if (objeto1.Shift_Out_Inv != objeto2.Shift_Out_Inv)
                return false;
            else if (objeto1.FuelCalc_Cons_Mode != objeto2.FuelCalc_Cons_Mode)
                return false;
            else if (objeto1.FuelCalc_Level_Mode != objeto2.FuelCalc_Level_Mode)
                return false;
            else if (objeto1.FuelCalc_ResetButton_Inv != objeto2.FuelCalc_ResetButton_Inv)
                return false;
            else if (objeto1.Nitro2_Mode != objeto2.Nitro2_Mode)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Value equality with the same field list as operator ==. Keep the two in step so that a
        /// == b and a.Equals(b) give the same answer.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            // Same-instance shortcut: a.Equals(a) is true without reading any property. The
            // property checks below call each value's own Equals, which for two bools, or two
            // enums of the same type, gives the same answer as the != used in operator ==.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The as cast gives null when obj is null or not an AuxOutFlags6Type. Both cases then
            // return false instead of throwing.
            AuxOutFlags6Type objeto2 = obj as AuxOutFlags6Type;
            // objeto2 is null here when the argument is null or of another type, for example
            // a.Equals("text"), and both cases give false. An instance of a class derived from
            // AuxOutFlags6Type passes the as cast and is then compared on the properties declared
            // in this class only.
            if ((Object)this == null || (Object)objeto2 == null)
            {
                return false;
            }
            else if (!this.ALS_OnStart.Equals(objeto2.ALS_OnStart))
                return false;
            else if (!this.ALS_Ign_Timing_En.Equals(objeto2.ALS_Ign_Timing_En))
                return false;
            else if (!this.ALS_Ign_Cut_En.Equals(objeto2.ALS_Ign_Cut_En))
                return false;
            else if (!this.ALS_Opening_Mode.Equals(objeto2.ALS_Opening_Mode))
                return false;
            else if (!this.ALS_Cutoff_Mode.Equals(objeto2.ALS_Cutoff_Mode))
                return false;
            else if (!this.Lambda_ALS_Mode.Equals(objeto2.Lambda_ALS_Mode))
                return false;
            else if (!this.ALS_Button_Inv.Equals(objeto2.ALS_Button_Inv))
                return false;
            else if (!this.ALS_AuxOut_Inv.Equals(objeto2.ALS_AuxOut_Inv))
                return false;
            else if (!this.ALS_Button_Mode.Equals(objeto2.ALS_Button_Mode))
                return false;
            else if (!this.Accel_ECU_Pos.Equals(objeto2.Accel_ECU_Pos))
                return false;
            else if (!this.Accel_Direction.Equals(objeto2.Accel_Direction))
                return false;
            else if (!this.Accel_Signal.Equals(objeto2.Accel_Signal))
                return false;
            else if (!this.FrontWheelSideSelected.Equals(objeto2.FrontWheelSideSelected))
                return false;
            else if (!this.RearWheelSideSelected.Equals(objeto2.RearWheelSideSelected))
                return false;
            else if (!this.AlertMinOilPressRpmSource.Equals(objeto2.AlertMinOilPressRpmSource))
                return false;
            else if (!this.Interlock_Button_Inv.Equals(objeto2.Interlock_Button_Inv))
                return false;
            else if (!this.AirCompressor_EN.Equals(objeto2.AirCompressor_EN))
                return false;
            else if (!this.AirCompressor_Mode.Equals(objeto2.AirCompressor_Mode))
                return false;
            else if (!this.AirCompressor_Out_Inv.Equals(objeto2.AirCompressor_Out_Inv))
                return false;
            else if (!this.P2P_Timeout_EN.Equals(objeto2.P2P_Timeout_EN))
                return false;
            else if (!this.VVT_Independent_Source_En.Equals(objeto2.VVT_Independent_Source_En))
                return false;
            else if (!this.VVT_Source_Select.Equals(objeto2.VVT_Source_Select))
                return false;
            else if (!this.DynamicGapTreshold.Equals(objeto2.DynamicGapTreshold))
                return false;
            else if (!this.StepMotorOffOnTarget_En.Equals(objeto2.StepMotorOffOnTarget_En))
                return false;
            else if (!this.TacoFunction_En.Equals(objeto2.TacoFunction_En))
                return false;
            else if (!this.ExtIgn_1_Inv.Equals(objeto2.ExtIgn_1_Inv))
                return false;
            else if (!this.ExtCtrl_En.Equals(objeto2.ExtCtrl_En))
                return false;
            else if (!this.ExtCtrl_RPM_En.Equals(objeto2.ExtCtrl_RPM_En))
                return false;
            else if (!this.ExtCtrl_MAP_En.Equals(objeto2.ExtCtrl_MAP_En))
                return false;
            else if (!this.ExtCtrl_TPS_En.Equals(objeto2.ExtCtrl_TPS_En))
                return false;
            else if (!this.TacoMode.Equals(objeto2.TacoMode))
                return false;
            else if (!this.BlipInputMode.Equals(objeto2.BlipInputMode))
                return false;
            else if (!this.ExtCtrl_ETC_Act.Equals(objeto2.ExtCtrl_ETC_Act))
                return false;
            else if (!this.ExtCtrl_IGN_Act.Equals(objeto2.ExtCtrl_IGN_Act))
                return false;
            else if (!this.ExtIgn_2_Inv.Equals(objeto2.ExtIgn_2_Inv))
                return false;
            else if (!this.ExtIgn_3_Inv.Equals(objeto2.ExtIgn_3_Inv))
                return false;
            else if (!this.ExtIgn_4_Inv.Equals(objeto2.ExtIgn_4_Inv))
                return false;
            else if (!this.ExtIgn_5_Inv.Equals(objeto2.ExtIgn_5_Inv))
                return false;
            else if (!this.ExtIgn_6_Inv.Equals(objeto2.ExtIgn_6_Inv))
                return false;
            else if (!this.ExtIgn_7_Inv.Equals(objeto2.ExtIgn_7_Inv))
                return false;
            else if (!this.ExtIgn_8_Inv.Equals(objeto2.ExtIgn_8_Inv))
                return false;
            else if (!this.Alert_Out_Inv.Equals(objeto2.Alert_Out_Inv))
                return false;
            else if (!this.TimeBased_Cil_RetardEN.Equals(objeto2.TimeBased_Cil_RetardEN))
                return false;
            else if (!this.TimeBased_Cil_EnrichEN.Equals(objeto2.TimeBased_Cil_EnrichEN))
                return false;
            else if (!this.Alert_Out_UntilReset.Equals(objeto2.Alert_Out_UntilReset))
                return false;
            else if (!this.Eletro1_AfterEngineStart_En.Equals(objeto2.Eletro1_AfterEngineStart_En))
                return false;
            else if (!this.Eletro2_AfterEngineStart_En.Equals(objeto2.Eletro2_AfterEngineStart_En))
                return false;
            else if (!this.AC_Mode.Equals(objeto2.AC_Mode))
                return false;
            else if (!this.Shift_Out_Inv.Equals(objeto2.Shift_Out_Inv))
                return false;
            else if (!this.FuelCalc_Cons_Mode.Equals(objeto2.FuelCalc_Cons_Mode))
                return false;
            else if (!this.FuelCalc_Level_Mode.Equals(objeto2.FuelCalc_Level_Mode))
                return false;
            else if (!this.FuelCalc_ResetButton_Inv.Equals(objeto2.FuelCalc_ResetButton_Inv))
                return false;
            else if (!this.Nitro2_Mode.Equals(objeto2.Nitro2_Mode))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns the hash inherited from object instead of one built from the flag properties, so
        /// the result does not depend on any value compared in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
	}
}
