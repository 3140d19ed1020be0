/*
 * Holds four on/off settings as a serializable value object that starts with every flag false.
 * Clone copies the four flags into a new instance. ==, != and Equals compare two instances by
 * those flags, so a clone equals its source until one of them is changed.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Marks the type for runtime serialization, which includes the backing fields of the four
    /// auto-properties.
    /// </summary>
    [Serializable]
    public class EV_WaterPumpFlags
    {
        public bool EV_WaterPumpUseInverterTemp
        {
            get;
            set;
        }

        public bool EV_WaterPumpUseMotorTemp
        {
            get;
            set;
        }

        public bool EV_WaterPumpUseHVBatTemp
        {
            get;
            set;
        }

        public bool EV_WaterPumpForceOnInverter
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor clears every flag. A caller that needs any of them on must set it after
        /// construction.
        /// </summary>
        public EV_WaterPumpFlags()
        {
            EV_WaterPumpUseInverterTemp = false;
            EV_WaterPumpUseMotorTemp = false;
            EV_WaterPumpUseHVBatTemp = false;
            EV_WaterPumpForceOnInverter = false;
        }

        /// <summary>
        /// Copies all four bools into a fresh instance. Because they are value types, later changes
        /// to either object do not reach the other.
        /// </summary>
        public object Clone()
        {
            EV_WaterPumpFlags newObj = new EV_WaterPumpFlags();
            newObj.EV_WaterPumpUseInverterTemp = EV_WaterPumpUseInverterTemp;
            newObj.EV_WaterPumpUseMotorTemp = EV_WaterPumpUseMotorTemp;
            newObj.EV_WaterPumpUseHVBatTemp = EV_WaterPumpUseHVBatTemp;
            newObj.EV_WaterPumpForceOnInverter = EV_WaterPumpForceOnInverter;
            return newObj;
        }

        /// <summary>
        /// Expressed through ==, so != is true whenever any of the four flags differs or exactly
        /// one side is null.
        /// </summary>
        public static bool operator !=(EV_WaterPumpFlags objeto1, EV_WaterPumpFlags objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Reference equality first covers both the same object and two nulls. The object casts
        /// stop the null checks from re-entering this operator. Example: flags (false, true, false,
        /// false) against (false, true, true, false) pass the inverter and motor checks, then
        /// return false at EV_WaterPumpUseHVBatTemp.
        /// </summary>
        public static bool operator ==(EV_WaterPumpFlags objeto1, EV_WaterPumpFlags objeto2)
        {
            if (Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }
            else if (objeto1.EV_WaterPumpUseInverterTemp != objeto2.EV_WaterPumpUseInverterTemp) return false;
            else if (objeto1.EV_WaterPumpUseMotorTemp != objeto2.EV_WaterPumpUseMotorTemp) return false;
            else if (objeto1.EV_WaterPumpUseHVBatTemp != objeto2.EV_WaterPumpUseHVBatTemp) return false;
            else if (objeto1.EV_WaterPumpForceOnInverter != objeto2.EV_WaterPumpForceOnInverter) return false;
            else return true;
        }

        /// <summary>
        /// The same four comparisons as ==, done with bool.Equals. A null argument passes through
        /// the cast as null and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                EV_WaterPumpFlags objeto2 = (EV_WaterPumpFlags)obj;
                if (Object.ReferenceEquals(this, null) || Object.ReferenceEquals(objeto2, null))
                {
                    return false;
                }
                else if (!EV_WaterPumpUseInverterTemp.Equals(objeto2.EV_WaterPumpUseInverterTemp)) return false;
                else if (!EV_WaterPumpUseMotorTemp.Equals(objeto2.EV_WaterPumpUseMotorTemp)) return false;
                else if (!EV_WaterPumpUseHVBatTemp.Equals(objeto2.EV_WaterPumpUseHVBatTemp)) return false;
                else if (!EV_WaterPumpForceOnInverter.Equals(objeto2.EV_WaterPumpForceOnInverter)) return false;
                else return true;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }//End of GetHashCode
    }//End of Class
}
