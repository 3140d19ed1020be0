/*
 * Keeps three on/off settings as a serializable value object that starts all false. Clone copies
 * the three values into a new instance. ==, != and Equals compare instances by those values, so
 * two separately built objects with matching flags count as equal.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class EV_ReverseCtrlFlags
    {
        public bool EV_EnableReverseCtrl
        {
            get;
            set;
        }

        public bool EV_EnableSpeedToAllowDirectionChange
        {
            get;
            set;
        }

        public bool EV_ReverseSourceRef
        {
            get;
            set;
        }

        /// <summary>
        /// The assignments run in a different order from the declarations. This has no effect,
        /// because each one is independent.
        /// </summary>
        public EV_ReverseCtrlFlags()
        {
            EV_EnableReverseCtrl = false;
            EV_ReverseSourceRef = false;
            EV_EnableSpeedToAllowDirectionChange = false;
        }

        /// <summary>
        /// Copies all three flags, so the clone compares equal to this instance until either is
        /// modified.
        /// </summary>
        public object Clone()
        {
            EV_ReverseCtrlFlags newObj = new EV_ReverseCtrlFlags();
            newObj.EV_EnableReverseCtrl = EV_EnableReverseCtrl;
            newObj.EV_ReverseSourceRef = EV_ReverseSourceRef;
            newObj.EV_EnableSpeedToAllowDirectionChange = EV_EnableSpeedToAllowDirectionChange;
            return newObj;
        }

        public static bool operator !=(EV_ReverseCtrlFlags objeto1, EV_ReverseCtrlFlags objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// The checks run as EV_EnableReverseCtrl, then EV_ReverseSourceRef, then the speed flag,
        /// which is not the declaration order. Since all three must match, the order only decides
        /// which mismatch ends the test first.
        /// </summary>
        public static bool operator ==(EV_ReverseCtrlFlags objeto1, EV_ReverseCtrlFlags objeto2)
        {
            if (Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }
            else if (objeto1.EV_EnableReverseCtrl != objeto2.EV_EnableReverseCtrl) return false;
            else if (objeto1.EV_ReverseSourceRef != objeto2.EV_ReverseSourceRef) return false;
            else if (objeto1.EV_EnableSpeedToAllowDirectionChange != objeto2.EV_EnableSpeedToAllowDirectionChange) return false;
            else return true;
        }

        /// <summary>
        /// Mirrors == using bool.Equals. A null argument reaches the cast as null and returns
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                EV_ReverseCtrlFlags objeto2 = (EV_ReverseCtrlFlags)obj;
                if (Object.ReferenceEquals(this, null) || Object.ReferenceEquals(objeto2, null))
                {
                    return false;
                }
                else if (!EV_EnableReverseCtrl.Equals(objeto2.EV_EnableReverseCtrl)) return false;
                else if (!EV_ReverseSourceRef.Equals(objeto2.EV_ReverseSourceRef)) return false;
                else if (!EV_EnableSpeedToAllowDirectionChange.Equals(objeto2.EV_EnableSpeedToAllowDirectionChange)) return false;
                else return true;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }//End of GetHashCode
    }//End of Class

}
