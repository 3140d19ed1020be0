/*
 * Bundles three on/off settings as a serializable value object whose constructor clears them all.
 * Clone produces an independent copy, and ==, != and Equals judge two instances equal only when
 * each of the three flags matches. Equality is by content, not by reference.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class EV_ServoBrakeFlags
    {
        public bool ServoBrakeByPress
        {
            get;
            set;
        }
        public bool ServoBrakeInputType
        {
            get;
            set;
        }
        public bool ServoBrakeForceActiveWhenPedalPress
        {
            get;
            set;
        }

        /// <summary>
        /// All three flags start false, so a default instance equals any other default instance.
        /// </summary>
        public EV_ServoBrakeFlags()
        {
            ServoBrakeByPress = false;
            ServoBrakeInputType = false;
            ServoBrakeForceActiveWhenPedalPress = false;
        }

        /// <summary>
        /// The bool values are copied one by one into a new object. Changing the clone afterwards
        /// leaves the source untouched.
        /// </summary>
        public object Clone()
        {
            EV_ServoBrakeFlags newObj = new EV_ServoBrakeFlags();
            newObj.ServoBrakeByPress = ServoBrakeByPress;
            newObj.ServoBrakeInputType = ServoBrakeInputType;
            newObj.ServoBrakeForceActiveWhenPedalPress = ServoBrakeForceActiveWhenPedalPress;
            return newObj;
        }

        /// <summary>
        /// Defined as the negation of ==, so both operators share one comparison.
        /// </summary>
        public static bool operator !=(EV_ServoBrakeFlags objeto1, EV_ServoBrakeFlags objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Example: with ServoBrakeByPress true on one side and false on the other, the first field
        /// check returns false and the remaining two flags are not read.
        /// </summary>
        public static bool operator ==(EV_ServoBrakeFlags objeto1, EV_ServoBrakeFlags objeto2)
        {
            if (Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }
            else if (objeto1.ServoBrakeByPress != objeto2.ServoBrakeByPress) return false;
            else if (objeto1.ServoBrakeInputType != objeto2.ServoBrakeInputType) return false;
            else if (objeto1.ServoBrakeForceActiveWhenPedalPress != objeto2.ServoBrakeForceActiveWhenPedalPress) return false;
            else return true;
        }

        /// <summary>
        /// Gives the same result as == for two non-null instances of this type. Passing null
        /// reaches the cast as null and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                EV_ServoBrakeFlags objeto2 = (EV_ServoBrakeFlags)obj;
                if (Object.ReferenceEquals(this, null) || Object.ReferenceEquals(objeto2, null))
                {
                    return false;
                }
                else if (!ServoBrakeByPress.Equals(objeto2.ServoBrakeByPress)) return false;
                else if (!ServoBrakeInputType.Equals(objeto2.ServoBrakeInputType)) return false;
                else if (!ServoBrakeForceActiveWhenPedalPress.Equals(objeto2.ServoBrakeForceActiveWhenPedalPress)) return false;
                else return true;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }//End of GetHashCode
    }//End of Class
}
