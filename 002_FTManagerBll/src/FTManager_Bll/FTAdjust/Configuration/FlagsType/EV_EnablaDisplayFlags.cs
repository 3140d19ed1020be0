/*
 * Carries four display switches as a serializable value object whose constructor turns all of them
 * on. Clone copies the four values into a new instance. ==, != and Equals count two instances as
 * equal only when all four switches match. They check the switches in declaration order and stop
 * at the first difference.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class EV_EnablaDisplayFlags
    {
        public bool EV_EnableScreenOnIdleState
        {
            get;
            set;
        }

        public bool EV_EnableScreenOnReadyState
        {
            get;
            set;
        }

        public bool EV_EnableScreenOnChargingState
        {
            get;
            set;
        }

        public bool EV_EnableScreenOnInterlockState
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the other flag sets in this namespace, which start all false, every switch here
        /// starts true and stays on until a caller clears it.
        /// </summary>
        public EV_EnablaDisplayFlags()
        {
            EV_EnableScreenOnIdleState = true;
            EV_EnableScreenOnReadyState = true;
            EV_EnableScreenOnChargingState = true;
            EV_EnableScreenOnInterlockState = true;
        }

        /// <summary>
        /// The result is typed object, so callers must cast it back. The copy is independent
        /// because each property is a value type.
        /// </summary>
        public object Clone()
        {
            EV_EnablaDisplayFlags newObj = new EV_EnablaDisplayFlags();
            newObj.EV_EnableScreenOnIdleState = EV_EnableScreenOnIdleState;
            newObj.EV_EnableScreenOnReadyState = EV_EnableScreenOnReadyState;
            newObj.EV_EnableScreenOnChargingState = EV_EnableScreenOnChargingState;
            newObj.EV_EnableScreenOnInterlockState = EV_EnableScreenOnInterlockState;
            return newObj;
        }

        /// <summary>
        /// Built on == so the two operators always give opposite answers.
        /// </summary>
        public static bool operator !=(EV_EnablaDisplayFlags objeto1, EV_EnablaDisplayFlags objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Example: if a has the charging switch false and b has it true while the rest match, the
        /// idle and ready checks pass, the charging check returns false, and the interlock switch
        /// is never read.
        /// </summary>
        public static bool operator ==(EV_EnablaDisplayFlags objeto1, EV_EnablaDisplayFlags objeto2)
        {
            if (Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }
            else if (objeto1.EV_EnableScreenOnIdleState != objeto2.EV_EnableScreenOnIdleState) return false;
            else if (objeto1.EV_EnableScreenOnReadyState != objeto2.EV_EnableScreenOnReadyState) return false;
            else if (objeto1.EV_EnableScreenOnChargingState != objeto2.EV_EnableScreenOnChargingState) return false;
            else if (objeto1.EV_EnableScreenOnInterlockState != objeto2.EV_EnableScreenOnInterlockState) return false;
            else return true;
        }

        /// <summary>
        /// Same content test as ==, written with bool.Equals, which gives the same result as != for
        /// bool values. A null argument passes through the cast as null and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                EV_EnablaDisplayFlags objeto2 = (EV_EnablaDisplayFlags)obj;
                if (Object.ReferenceEquals(this, null) || Object.ReferenceEquals(objeto2, null))
                {
                    return false;
                }
                else if (!EV_EnableScreenOnIdleState.Equals(objeto2.EV_EnableScreenOnIdleState)) return false;
                else if (!EV_EnableScreenOnReadyState.Equals(objeto2.EV_EnableScreenOnReadyState)) return false;
                else if (!EV_EnableScreenOnChargingState.Equals(objeto2.EV_EnableScreenOnChargingState)) return false;
                else if (!EV_EnableScreenOnInterlockState.Equals(objeto2.EV_EnableScreenOnInterlockState)) return false;
                else return true;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }//End of GetHashCode
    }//End of Class
}
