/*
 * Holds three bool switches as a serializable value object. The constructor sets their defaults,
 * Clone makes a property-by-property copy, and ==, != and Equals compare all three. Because each
 * property is a bool, a clone shares no state with its source. A new property must be added in all
 * four places to be copied and compared.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class LockupFlagsType
    {
        public bool Enabled { get; set; }
        public bool OutInverted { get; set; }
        public bool LockupOnBrake { get; set; }

        public LockupFlagsType()
        {
            Enabled = false;
            OutInverted = false;
            // Unlike the other two switches, LockupOnBrake starts true rather than the false an
            // unset bool would hold.
            LockupOnBrake = true;
        }

        public object Clone()
        {
            LockupFlagsType objetoClone = new LockupFlagsType();

            objetoClone.Enabled = this.Enabled;
            objetoClone.OutInverted = this.OutInverted;
            objetoClone.LockupOnBrake = this.LockupOnBrake;

            return objetoClone;
        }

        public static bool operator !=(LockupFlagsType objeto1, LockupFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// The same instance, or two nulls, returns true, and exactly one null returns false. After
        /// that the three switches are compared in order, and the first mismatch returns false.
        /// </summary>
        public static bool operator ==(LockupFlagsType objeto1, LockupFlagsType objeto2)
        {
            if (object.ReferenceEquals(objeto1, objeto2))
                return true;

            if ((object)objeto1 == null || (object)objeto2 == null)
                return false;

            if (objeto1.Enabled != objeto2.Enabled) return false;
            if (objeto1.OutInverted != objeto2.OutInverted) return false;
            if (objeto1.LockupOnBrake != objeto2.LockupOnBrake) return false;

            return true;
        }

        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
                return true;

            // A null obj casts to a null reference and returns false at the next test.
            LockupFlagsType objeto2 = (LockupFlagsType)obj;

            if ((object)this == null || (object)objeto2 == null)
                return false;

            if (this.Enabled != objeto2.Enabled) return false;
            if (this.OutInverted != objeto2.OutInverted) return false;
            if (this.LockupOnBrake != objeto2.LockupOnBrake) return false;

            return true;
        }

        /// <summary>
        /// Returns the hash inherited from the base object, not one built from the three switches.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
