/*
 * Holds five independent boolean flags, all off by default, and gives them value-based copying and
 * comparison. Clone builds a fresh instance and copies each flag. The == operator and Equals both
 * compare the five flags one by one and stop at the first mismatch. GetHashCode packs the flags
 * into the bit positions that Enum lists, so equal objects always hash alike.
 */
using System;

namespace FTManager_Bll.FTAdjust.CAN
{
    [Serializable]
    public class CanAlarmFlagsType
    {
        /// <summary>
        /// Bit of each flag in the ECU flag word, named as the converters use it.
        /// </summary>
        public enum Enum { BoostController2 = 0, GearController = 1, KnockMeter = 2, AlcoholO2 = 3, WBO2 = 4 }
        /// <summary>
        /// Each flag property matches the Enum member of the same name, and that member's value is
        /// its bit: BoostController2 is bit 0 and WBO2 is bit 4.
        /// </summary>
        public bool BoostController2
        {
            get;
            set;
        }
        public bool GearController
        {
            get;
            set;
        }
        public bool KnockMeter
        {
            get;
            set;
        }
        public bool AlcoholO2
        {
            get;
            set;
        }
        public bool WBO2
        {
            get;
            set;
        }

        /// <summary>
        /// Every flag starts false, so a new instance equals any other untouched instance and
        /// hashes to 0.
        /// </summary>
        public CanAlarmFlagsType()
        {
            this.BoostController2 = false;
            this.GearController = false;
            this.KnockMeter = false;
            this.AlcoholO2 = false;
            this.WBO2 = false;            
        }

        /// <summary>
        /// Returns a separate instance typed as Object, so callers must cast it back. All five
        /// members are bools, so later changes to the copy never reach the original.
        /// </summary>
        public Object Clone()
        {
            CanAlarmFlagsType objetoClone = new CanAlarmFlagsType();

            objetoClone.BoostController2 = this.BoostController2;
            objetoClone.GearController = this.GearController;
            objetoClone.KnockMeter = this.KnockMeter;
            objetoClone.AlcoholO2 = this.AlcoholO2;
            objetoClone.WBO2 = this.WBO2;

            return objetoClone;
        }

        #region OPERADORES

        /// <summary>
        /// Defined by negating ==, so the two operators always agree.
        /// </summary>
        public static bool operator !=(CanAlarmFlagsType objeto1, CanAlarmFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// The reference check comes first, so two nulls or the same object give true. A single
        /// null then gives false before any property is read, so no flag is accessed on a null.
        /// </summary>
        public static bool operator ==(CanAlarmFlagsType objeto1, CanAlarmFlagsType objeto2)
        {
            if (System.Object.ReferenceEquals(objeto1, objeto2))
                return true;

            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            if (objeto1.BoostController2 != objeto2.BoostController2) return false;

            if (objeto1.GearController != objeto2.GearController) return false;

            if (objeto1.KnockMeter != objeto2.KnockMeter) return false;

            if (objeto1.AlcoholO2 != objeto2.AlcoholO2) return false;

            if (objeto1.WBO2 != objeto2.WBO2) return false;

            return true;
        }

        /// <summary>
        /// Uses as, so a null or an object of another type yields false. Otherwise it compares the
        /// five flags just as == does.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (System.Object.ReferenceEquals(this, obj))
                return true;

            CanAlarmFlagsType objeto = obj as CanAlarmFlagsType;

            if (((object)this == null) || ((object)objeto == null))
                return false;

            if (this.BoostController2 != objeto.BoostController2) return false;

            if (this.GearController != objeto.GearController) return false;

            if (this.KnockMeter != objeto.KnockMeter) return false;

            if (this.AlcoholO2 != objeto.AlcoholO2) return false;

            if (this.WBO2 != objeto.WBO2) return false;

            return true;
        }

        /// <summary>
        /// Sets each true flag's Enum bit, giving a value from 0 to 31. For example, GearController
        /// and WBO2 set gives 2 | 16 = 18. The hash depends only on the flags, so equal instances
        /// get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.BoostController2 ? 1 : 0) | (this.GearController ? 2 : 0) | (this.KnockMeter ? 4 : 0)
                | (this.AlcoholO2 ? 8 : 0) | (this.WBO2 ? 16 : 0);
        }

        #endregion
    }
}
