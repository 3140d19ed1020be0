/*
 * Holds sixteen mode selections: fourteen of EditionModeEnum and two of PinModeEnum, each choosing
 * between its enum's two members. The constructor sets every one to the zero member (Simples or
 * Auto), and Clone copies all sixteen into a new instance. ==, != and Equals treat two instances
 * as equal only when all sixteen match. All properties are enums, so a clone shares no state with
 * its source. A property added later must be listed in the constructor, Clone, == and Equals, or
 * it will be lost on copy and ignored in comparisons.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType {
    /// <summary>
    /// Makes instances eligible for .NET runtime serialization, which covers the backing fields of
    /// the auto-properties.
    /// </summary>
    [Serializable]
    public class EditionModeFlagsType {
        /// <summary>
        /// Shared by fourteen of the properties. The explicit 0 and 1 keep the underlying integers
        /// fixed if members are reordered.
        /// </summary>
        public enum EditionModeEnum {
            Simples = 0,
            Avancado = 1
        }
        /// <summary>
        /// Used only by InjPinMode and IgnPinMode. Although its values are also 0 and 1, it is a
        /// distinct type from EditionModeEnum, so values cannot move between the two without a
        /// cast.
        /// </summary>
        public enum PinModeEnum {
            Auto = 0,
            Manual = 1
        }
        public EditionModeEnum InjTableMode { get; set; }

        public EditionModeEnum IgnTableMode { get; set; }

        public EditionModeEnum InjFastInject { get; set; }

        public EditionModeEnum InjAngleTableMode { get; set; }

        public EditionModeEnum IgnAngleTableMode { get; set; }

        public EditionModeEnum WheelTypeMode { get; set; }

        public EditionModeEnum DataloggerMode { get; set; }

        public PinModeEnum InjPinMode { get; set; }

        public PinModeEnum IgnPinMode { get; set; }

        public EditionModeEnum IdleEditionMode { get; set; }

        public EditionModeEnum LambdaClosedLoopMode { get; set; }

        public EditionModeEnum RpmSettingsMode { get; set; }

        public EditionModeEnum WestgateControlMode { get; set; }
        public EditionModeEnum TractionControlMode { get; set; }
        public EditionModeEnum WestgateControl2Mode { get; set; }

        public EditionModeEnum EGate_ControlMode { get; set; }

        

        /// <summary>
        /// Every assignment here uses the zero member, which equals the value the runtime already
        /// gives an enum field. So a constructed instance and one whose fields were left zeroed
        /// compare equal.
        /// </summary>
        public EditionModeFlagsType() {
            // Valores padrao
            InjTableMode = EditionModeEnum.Simples;
            IgnTableMode = EditionModeEnum.Simples;
            InjFastInject = EditionModeEnum.Simples;
            InjAngleTableMode = EditionModeEnum.Simples;
            IgnAngleTableMode = EditionModeEnum.Simples;
            WheelTypeMode = EditionModeEnum.Simples;
            DataloggerMode = EditionModeEnum.Simples;
            InjPinMode = PinModeEnum.Auto;
            IgnPinMode = PinModeEnum.Auto;
            IdleEditionMode = EditionModeEnum.Simples;
            LambdaClosedLoopMode = EditionModeEnum.Simples;
            RpmSettingsMode = EditionModeEnum.Simples;
            WestgateControlMode = EditionModeEnum.Simples;
            TractionControlMode = EditionModeEnum.Simples;
            WestgateControl2Mode = EditionModeEnum.Simples;
            EGate_ControlMode = EditionModeEnum.Simples;

        }

        /// <summary>
        /// Starts from a default instance and overwrites all sixteen properties, so the copy
        /// reflects this object's current modes rather than the defaults. Callers receive object
        /// and must cast.
        /// </summary>
        public object Clone() {

            EditionModeFlagsType clone = new EditionModeFlagsType();
            clone.InjTableMode = this.InjTableMode;
            clone.IgnTableMode = this.IgnTableMode;
            clone.InjFastInject = this.InjFastInject;
            clone.InjAngleTableMode = this.InjAngleTableMode;
            clone.IgnAngleTableMode = this.IgnAngleTableMode;
            clone.WheelTypeMode = this.WheelTypeMode;
            clone.DataloggerMode = this.DataloggerMode;
            clone.InjPinMode = this.InjPinMode;
            clone.IgnPinMode = this.IgnPinMode;
            clone.IdleEditionMode = this.IdleEditionMode;
            clone.LambdaClosedLoopMode = this.LambdaClosedLoopMode;
            clone.RpmSettingsMode = this.RpmSettingsMode;
            clone.WestgateControlMode = this.WestgateControlMode;
            clone.TractionControlMode = this.TractionControlMode;
            clone.WestgateControl2Mode = this.WestgateControl2Mode;
            clone.EGate_ControlMode = this.EGate_ControlMode;
            return clone;
        }

        /// <summary>
        /// Although it is defined before ==, it calls == with both operands typed as
        /// EditionModeFlagsType. It therefore resolves to the overload below and stays its exact
        /// negation.
        /// </summary>
        public static Boolean operator !=(EditionModeFlagsType objeto1, EditionModeFlagsType objeto2) {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Value equality over all sixteen modes, with reference identity and nulls handled before
        /// any property is read.
        /// </summary>
        public static Boolean operator ==(EditionModeFlagsType objeto1, EditionModeFlagsType objeto2) {
            // The (Object) cast selects reference comparison rather than this operator, so there
            // is no recursion. Two null operands also return true here.
            if (objeto1 == (Object)objeto2) {
                return true;
            }

            // The casts keep these null tests off the overload. One null and one non-null operand
            // are never equal.
            if ((Object)objeto1 == null || (Object)objeto2 == null) {
                return false;
            }

            // Example: two default instances where one has IgnPinMode = Manual pass the first
            // eight checks and return false at the ninth.
            if (objeto1.InjTableMode != objeto2.InjTableMode) return false;
            if (objeto1.IgnTableMode != objeto2.IgnTableMode) return false;
            if (objeto1.InjFastInject != objeto2.InjFastInject) return false;
            if (objeto1.InjAngleTableMode != objeto2.InjAngleTableMode) return false;
            if (objeto1.IgnAngleTableMode != objeto2.IgnAngleTableMode) return false;
            if (objeto1.WheelTypeMode != objeto2.WheelTypeMode) return false;
            if (objeto1.DataloggerMode != objeto2.DataloggerMode) return false;
            if (objeto1.InjPinMode != objeto2.InjPinMode) return false;
            if (objeto1.IgnPinMode != objeto2.IgnPinMode) return false;
            if (objeto1.IdleEditionMode != objeto2.IdleEditionMode) return false;
            if (objeto1.LambdaClosedLoopMode != objeto2.LambdaClosedLoopMode) return false;
            if (objeto1.RpmSettingsMode != objeto2.RpmSettingsMode) return false;
            if (objeto1.WestgateControlMode != objeto2.WestgateControlMode) return false;
            if (objeto1.TractionControlMode != objeto2.TractionControlMode) return false;
            if (objeto1.WestgateControl2Mode != objeto2.WestgateControl2Mode) return false;
            if (objeto1.EGate_ControlMode != objeto2.EGate_ControlMode) return false;
            return true;
        }

        /// <summary>
        /// Object-typed counterpart of ==, used by collections and Object.Equals. It compares the
        /// same sixteen properties.
        /// </summary>
        public override bool Equals(object obj) {
            // Checagem direta de referencia
            if (this == obj) {
                return true;
            }

            // A null obj casts to null and ends in false below. An object of another type makes
            // this cast throw InvalidCastException.
            EditionModeFlagsType objeto2 = (EditionModeFlagsType)obj;

            if ((Object)this == null || (Object)objeto2 == null) {
                return false;
            }

            // Enum Equals here and != on the following lines give the same result, since both
            // compare underlying values of the same enum type.
            if (!this.InjTableMode.Equals(objeto2.InjTableMode)) return false;
            if (this.IgnTableMode != objeto2.IgnTableMode) return false;
            if (this.InjFastInject != objeto2.InjFastInject) return false;
            if (this.InjAngleTableMode != objeto2.InjAngleTableMode) return false;
            if (this.IgnAngleTableMode != objeto2.IgnAngleTableMode) return false;
            if (this.WheelTypeMode != objeto2.WheelTypeMode) return false;
            if (this.DataloggerMode != objeto2.DataloggerMode) return false;
            if (this.InjPinMode != objeto2.InjPinMode) return false;
            if (this.IgnPinMode != objeto2.IgnPinMode) return false;
            if (this.IdleEditionMode != objeto2.IdleEditionMode) return false;
            if (this.LambdaClosedLoopMode != objeto2.LambdaClosedLoopMode) return false;
            if (this.RpmSettingsMode != objeto2.RpmSettingsMode) return false;
            if (this.WestgateControlMode != objeto2.WestgateControlMode) return false;
            if (this.TractionControlMode != objeto2.TractionControlMode) return false;
            if (this.WestgateControl2Mode != objeto2.WestgateControl2Mode) return false;
            if (this.EGate_ControlMode != objeto2.EGate_ControlMode) return false;
            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
