/*
 * Holds eleven engine option values, nine booleans and two enums. The constructor sets the
 * defaults, Clone makes a field-by-field copy, and ==, != and Equals compare by value. Every
 * property is a bool or an enum, so Clone yields a fully independent copy. Two separately built
 * objects with identical settings compare equal. A property added to the class has to be added to
 * the constructor, Clone, == and Equals alike, or copies will drop it and comparisons will ignore
 * it.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.Engine {
    /// <summary>
    /// Marks the type for .NET runtime serialization, which covers the compiler-generated backing
    /// fields of every auto-property.
    /// </summary>
    [Serializable]
    public class EngineFlags2Type {
        public Boolean BankAFastInj_EN { get; set; }
        public Boolean BankBFastInj_EN { get; set; }
        public Boolean HardCut_UseHiResRPM { get; set; }
        /// <summary>
        /// The explicit values fix each member's underlying integer, so reordering the members does
        /// not change the number behind a name.
        /// </summary>
        public enum HardCut_CustomIgnModeEnum {
            Disable = 0,
            Table = 1,
            Fixed = 2
        }
        public HardCut_CustomIgnModeEnum HardCut_CustomIgnMode { get; set; }

        public enum HardCut_RPMOptionEnum {
            Automatic = 0,
            HighRes = 1,
            Normal = 2
        }

        /// <summary>
        /// HardCut_RPMOption and HardCut_UseHiResRPM are separate properties, and nothing in this
        /// class keeps them consistent with each other.
        /// </summary>
        public HardCut_RPMOptionEnum HardCut_RPMOption { get; set; }


        public Boolean AutogearBox_VirtualClutch_LockupOff { get; set; }
        public Boolean AutogearBox_Launch_Seq_En { get; set; }
        public Boolean AutogearBox_StartGear { get; set; }
        

        public Boolean DriveShaftCalculated { get; set; }
        public Boolean IgnAngleMode { get; set; }

        public Boolean TimeBased_Engine_ShutOff_En { get; set; }
        
        
        

        /// <summary>
        /// HardCut_UseHiResRPM is not assigned here, so a new instance starts with it false, the
        /// bool default. BankAFastInj_EN and AutogearBox_VirtualClutch_LockupOff are the only
        /// properties that start true, and both enums start at their zero member.
        /// </summary>
        public EngineFlags2Type() {
            BankAFastInj_EN = true;
            BankBFastInj_EN = false;
            HardCut_CustomIgnMode = HardCut_CustomIgnModeEnum.Disable;
            HardCut_RPMOption = HardCut_RPMOptionEnum.Automatic;
            AutogearBox_VirtualClutch_LockupOff = true;
            AutogearBox_Launch_Seq_En = false;
            AutogearBox_StartGear = false;
            DriveShaftCalculated = false;
            IgnAngleMode = false;
            TimeBased_Engine_ShutOff_En = false;

        }
        /// <summary>
        /// Builds the copy through the constructor and then overwrites all eleven properties, so
        /// the result matches this object whatever the constructor defaults are. The return type is
        /// object, so callers cast it back to EngineFlags2Type.
        /// </summary>
        public object Clone() {

            EngineFlags2Type clone = new EngineFlags2Type();
            clone.BankAFastInj_EN = this.BankAFastInj_EN;
            clone.BankBFastInj_EN = this.BankBFastInj_EN;
            clone.HardCut_UseHiResRPM = this.HardCut_UseHiResRPM;
            clone.HardCut_CustomIgnMode = this.HardCut_CustomIgnMode;
            clone.HardCut_RPMOption = this.HardCut_RPMOption;
            clone.AutogearBox_VirtualClutch_LockupOff = this.AutogearBox_VirtualClutch_LockupOff;
            clone.AutogearBox_Launch_Seq_En = this.AutogearBox_Launch_Seq_En;
            clone.AutogearBox_StartGear = this.AutogearBox_StartGear;
            clone.DriveShaftCalculated = this.DriveShaftCalculated;
            clone.IgnAngleMode = this.IgnAngleMode;
            clone.TimeBased_Engine_ShutOff_En = this.TimeBased_Engine_ShutOff_En;
            return clone;
        }
        /// <summary>
        /// Two references to the same object, or two distinct objects whose eleven properties all
        /// match, compare true. Exactly one null operand gives false.
        /// </summary>
        public static Boolean operator ==(EngineFlags2Type objeto1, EngineFlags2Type objeto2) {
            // Casting one side to Object makes C# use the built-in reference comparison instead of
            // this operator, which avoids infinite recursion. This test is also true when both
            // operands are null.
            if (objeto1 == (Object)objeto2) {
                return true;
            }

            // The same cast keeps these null tests off the overload. Both operands being null
            // cannot reach here, because the reference check already returned true.
            if ((Object)objeto1 == null || (Object)objeto2 == null) {
                return false;
            }

            // Checks stop at the first differing property. For example, two default instances that
            // differ only in IgnAngleMode pass the first nine checks and return false at the
            // tenth.
            if (objeto1.BankAFastInj_EN != objeto2.BankAFastInj_EN) return false;
            if (objeto1.BankBFastInj_EN != objeto2.BankBFastInj_EN) return false;
            if (objeto1.HardCut_UseHiResRPM != objeto2.HardCut_UseHiResRPM) return false;
            if (objeto1.HardCut_CustomIgnMode != objeto2.HardCut_CustomIgnMode) return false;
            if (objeto1.HardCut_RPMOption != objeto2.HardCut_RPMOption) return false;
            if (objeto1.AutogearBox_VirtualClutch_LockupOff != objeto2.AutogearBox_VirtualClutch_LockupOff) return false;
            if (objeto1.AutogearBox_Launch_Seq_En != objeto2.AutogearBox_Launch_Seq_En) return false;
            if (objeto1.AutogearBox_StartGear != objeto2.AutogearBox_StartGear) return false;
            if (objeto1.DriveShaftCalculated != objeto2.DriveShaftCalculated) return false;
            if (objeto1.IgnAngleMode != objeto2.IgnAngleMode) return false;
            if (objeto1.TimeBased_Engine_ShutOff_En != objeto2.TimeBased_Engine_ShutOff_En) return false;
            return true;
        }

        /// <summary>
        /// Calls the overloaded == with both operands typed as EngineFlags2Type, so inequality
        /// always stays the exact negation of value equality.
        /// </summary>
        public static Boolean operator !=(EngineFlags2Type objeto1, EngineFlags2Type objeto2) {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares the same eleven properties as ==, through the object signature used by
        /// collections and Object.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            // Checagem direta de referencia
            if (this == obj) {
                return true;
            }

            // A null obj casts to null and leads to false below. A non-null obj of any other type
            // makes this cast throw InvalidCastException instead of returning false.
            EngineFlags2Type objeto2 = (EngineFlags2Type)obj;

            if ((Object)this == null || (Object)objeto2 == null) {
                return false;
            }

            if (!this.BankAFastInj_EN.Equals(objeto2.BankAFastInj_EN)) return false;
            if (!this.BankBFastInj_EN.Equals(objeto2.BankBFastInj_EN)) return false;
            if (!this.HardCut_UseHiResRPM.Equals(objeto2.HardCut_UseHiResRPM)) return false;
            if (!this.HardCut_CustomIgnMode.Equals(objeto2.HardCut_CustomIgnMode)) return false;
            if (!this.HardCut_RPMOption.Equals(objeto2.HardCut_RPMOption)) return false;
            if (!this.AutogearBox_VirtualClutch_LockupOff.Equals(objeto2.AutogearBox_VirtualClutch_LockupOff)) return false;
            if (!this.AutogearBox_Launch_Seq_En.Equals(objeto2.AutogearBox_Launch_Seq_En)) return false;
            if (!this.AutogearBox_StartGear.Equals(objeto2.AutogearBox_StartGear)) return false;
            if (!this.DriveShaftCalculated.Equals(objeto2.DriveShaftCalculated)) return false;
            if (!this.IgnAngleMode.Equals(objeto2.IgnAngleMode)) return false;
            if (!this.TimeBased_Engine_ShutOff_En.Equals(objeto2.TimeBased_Engine_ShutOff_En)) return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
