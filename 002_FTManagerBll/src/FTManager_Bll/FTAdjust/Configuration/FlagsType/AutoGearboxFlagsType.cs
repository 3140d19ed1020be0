/*
 * Stores four switches and one mode choice as a serializable value object. The constructor sets
 * their defaults, Clone makes a copy, and ==, != and Equals compare the objects one property at a
 * time. Every property is a bool or an enum, so a clone shares no state with its source. A new
 * property must be added to the constructor, Clone, == and Equals together, or copies lose it and
 * comparisons ignore it.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class AutoGearboxFlagsType
    {
        public bool Enabled { get; set; }
        public bool Transbrake_En { get; set; }
        public bool TwoStepOilPressCtrl_En { get; set; }
        /// <summary>
        /// Limit is 0 and Lock is 1 under C#'s default numbering, so the constructor's Limit is
        /// also the zero value.
        /// </summary>
        public enum Drive1to4ModeEnum { Limit, Lock }
        public Drive1to4ModeEnum Drive1to4_Mode { get; set; }
        public bool SustainOnTPS { get; set; }

        public AutoGearboxFlagsType()
        {
            Enabled = false;
            Transbrake_En = false;
            TwoStepOilPressCtrl_En = false;
            Drive1to4_Mode = Drive1to4ModeEnum.Limit;
            SustainOnTPS = false;
        }

        /// <summary>
        /// Builds a default instance, then overwrites all five properties, so none of the
        /// constructor defaults remain. The result is typed as object, so callers cast it back.
        /// </summary>
        public object Clone()
        {
            AutoGearboxFlagsType objetoClone = new AutoGearboxFlagsType();

            objetoClone.Enabled = this.Enabled;
            objetoClone.Transbrake_En = this.Transbrake_En;
            objetoClone.TwoStepOilPressCtrl_En = this.TwoStepOilPressCtrl_En;
            objetoClone.Drive1to4_Mode = this.Drive1to4_Mode;
            objetoClone.SustainOnTPS = this.SustainOnTPS;

            return objetoClone;
        }

        public static bool operator !=(AutoGearboxFlagsType objeto1, AutoGearboxFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// The same instance, or two nulls, passes ReferenceEquals and returns true. Exactly one
        /// null returns false. The casts to object make the null tests compare references instead
        /// of calling this operator again. The first property that differs returns false.
        /// </summary>
        public static bool operator ==(AutoGearboxFlagsType objeto1, AutoGearboxFlagsType objeto2)
        {
            if (object.ReferenceEquals(objeto1, objeto2))
                return true;

            if ((object)objeto1 == null || (object)objeto2 == null)
                return false;

            if (objeto1.Enabled != objeto2.Enabled) return false;
            if (objeto1.Transbrake_En != objeto2.Transbrake_En) return false;
            if (objeto1.TwoStepOilPressCtrl_En != objeto2.TwoStepOilPressCtrl_En) return false;
            if (objeto1.Drive1to4_Mode != objeto2.Drive1to4_Mode) return false;
            if (objeto1.SustainOnTPS != objeto2.SustainOnTPS) return false;

            return true;
        }

        /// <summary>
        /// Uses the same checks as == for a call on an instance. A null argument casts to a null
        /// reference and returns false at the next test.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
                return true;

            AutoGearboxFlagsType objeto2 = (AutoGearboxFlagsType)obj;

            if ((object)this == null || (object)objeto2 == null)
                return false;

            if (this.Enabled != objeto2.Enabled) return false;
            if (this.Transbrake_En != objeto2.Transbrake_En) return false;
            if (this.TwoStepOilPressCtrl_En != objeto2.TwoStepOilPressCtrl_En) return false;
            if (this.Drive1to4_Mode != objeto2.Drive1to4_Mode) return false;
            if (this.SustainOnTPS != objeto2.SustainOnTPS) return false;

            return true;
        }

        /// <summary>
        /// Returns the hash inherited from the base object, not one built from the properties.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
