/*
 * Holds three on/off settings as a serializable value object. A new instance starts with all three
 * false, Clone copies them field by field, and ==, != and Equals compare instances by those three
 * values rather than by reference. A clone therefore compares equal to its source until either one
 * is changed.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Marks the type for runtime serialization, which includes the compiler-made backing fields of
    /// the three auto-properties.
    /// </summary>
    [Serializable]
    public class EV_CreepingFlags
    {
        public bool EV_EnableCreepingMode
        {
            get;
            set;
        }

        public bool EV_CreepingSourceRef
        {
            get;
            set;
        }

        public bool EV_CreepingRampupMode
        {
            get;
            set;
        }

        /// <summary>
        /// Since every flag starts false, any two freshly built instances compare equal.
        /// </summary>
        public EV_CreepingFlags()
        {
            EV_EnableCreepingMode = false;
            EV_CreepingSourceRef = false;
            EV_CreepingRampupMode = false;
        }

        /// <summary>
        /// Each property is a bool, so the copy shares no state with the source and can be changed
        /// freely.
        /// </summary>
        public object Clone()
        {
            EV_CreepingFlags newObj = new EV_CreepingFlags();
            newObj.EV_EnableCreepingMode = EV_EnableCreepingMode;
            newObj.EV_CreepingSourceRef = EV_CreepingSourceRef;
            newObj.EV_CreepingRampupMode = EV_CreepingRampupMode;
            return newObj;
        }

        public static bool operator !=(EV_CreepingFlags objeto1, EV_CreepingFlags objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Reference equality is tested first and also covers two nulls. The casts to object keep
        /// the null tests from calling this operator again.
        /// </summary>
        public static bool operator ==(EV_CreepingFlags objeto1, EV_CreepingFlags objeto2)
        {
            if (Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }
            else if (objeto1.EV_EnableCreepingMode != objeto2.EV_EnableCreepingMode) return false;
            else if (objeto1.EV_CreepingSourceRef != objeto2.EV_CreepingSourceRef) return false;
            else if (objeto1.EV_CreepingRampupMode != objeto2.EV_CreepingRampupMode) return false;
            else return true;
        }

        /// <summary>
        /// A null argument passes through the cast as null and ends in false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                EV_CreepingFlags objeto2 = (EV_CreepingFlags)obj;
                if (Object.ReferenceEquals(this, null) || Object.ReferenceEquals(objeto2, null))
                {
                    return false;
                }
                else if (!EV_EnableCreepingMode.Equals(objeto2.EV_EnableCreepingMode)) return false;
                else if (!EV_CreepingSourceRef.Equals(objeto2.EV_CreepingSourceRef)) return false;
                else if (!EV_CreepingRampupMode.Equals(objeto2.EV_CreepingRampupMode)) return false;
                else return true;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }//End of GetHashCode
    }//End of Class

}
