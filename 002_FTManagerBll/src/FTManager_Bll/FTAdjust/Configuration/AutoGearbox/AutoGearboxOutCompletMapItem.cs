/*
 * Represents one entry of an automatic gearbox output map as ten on/off solenoid states: eight
 * numbered ones plus LP and ACC. Clone makes an independent copy. Equality is by value. The ==
 * operator checks identity first, then null, then every flag. The != operator is its negation, and
 * Equals repeats the flag comparison for an argument typed as object. All flags start false.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.AutoGearbox
{
    /// <summary>
    /// Serializable lets runtime serializers that honour the attribute write and read the
    /// instance's fields, which here are the backing fields of the ten properties.
    /// </summary>
    [Serializable]
    public class AutoGearboxOutCompletMapItem
    {
        public bool Solenoid_1 { get; set; }
        public bool Solenoid_2 { get; set; }
        public bool Solenoid_3 { get; set; }
        public bool Solenoid_4 { get; set; }
        public bool Solenoid_5 { get; set; }
        public bool Solenoid_6 { get; set; }
        public bool Solenoid_7 { get; set; }
        public bool Solenoid_8 { get; set; }
        public bool Solenoid_LP { get; set; }
        public bool Solenoid_ACC { get; set; }

        /// <summary>
        /// Explicitly sets every flag to false, the same as the bool default, so a new entry has
        /// all solenoids off.
        /// </summary>
        public AutoGearboxOutCompletMapItem()
        {
            Solenoid_1 = false;
            Solenoid_2 = false;
            Solenoid_3 = false;
            Solenoid_4 = false;
            Solenoid_5 = false;
            Solenoid_6 = false;
            Solenoid_7 = false;
            Solenoid_8 = false;
            Solenoid_LP = false;
            Solenoid_ACC = false;
        }

        #region Métodos
        /// <summary>
        /// Returns object, so callers must cast the result back. Because every member is a bool,
        /// the copy shares no state with the source.
        /// </summary>
        public object Clone()
        {
            AutoGearboxOutCompletMapItem retorno;
            retorno = new AutoGearboxOutCompletMapItem();
            retorno.Solenoid_1 = Solenoid_1;
            retorno.Solenoid_2 = Solenoid_2;
            retorno.Solenoid_3 = Solenoid_3;
            retorno.Solenoid_4 = Solenoid_4;
            retorno.Solenoid_5 = Solenoid_5;
            retorno.Solenoid_6 = Solenoid_6;
            retorno.Solenoid_7 = Solenoid_7;
            retorno.Solenoid_8 = Solenoid_8;
            retorno.Solenoid_LP = Solenoid_LP;
            retorno.Solenoid_ACC = Solenoid_ACC;
            return retorno;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(AutoGearboxOutCompletMapItem objeto1, AutoGearboxOutCompletMapItem objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(AutoGearboxOutCompletMapItem objeto1, AutoGearboxOutCompletMapItem objeto2)
        {
            // Covers both the same instance and two null arguments, so null == null yields true.
            if (object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                // Exactly one side is null here. The (Object) casts above make those tests plain
                // reference comparisons; a test typed as this class would call this operator again
                // and recurse without end.
                return false;
            }
            else
            {
                // Flags are compared in declaration order, and the first mismatch ends the
                // comparison with false.
                if (objeto1.Solenoid_1 != objeto2.Solenoid_1) return false;
                if (objeto1.Solenoid_2 != objeto2.Solenoid_2) return false;
                if (objeto1.Solenoid_3 != objeto2.Solenoid_3) return false;
                if (objeto1.Solenoid_4 != objeto2.Solenoid_4) return false;
                if (objeto1.Solenoid_5 != objeto2.Solenoid_5) return false;
                if (objeto1.Solenoid_6 != objeto2.Solenoid_6) return false;
                if (objeto1.Solenoid_7 != objeto2.Solenoid_7) return false;
                if (objeto1.Solenoid_8 != objeto2.Solenoid_8) return false;
                if (objeto1.Solenoid_LP != objeto2.Solenoid_LP) return false;
                if (objeto1.Solenoid_ACC != objeto2.Solenoid_ACC) return false;

                return true;
            }
        }

        public override bool Equals(object obj)
        {
            // Because obj is typed object, this comparison does not pick the overloaded operator.
            // It is a plain reference test and is true only for the very same instance.
            if (this == obj)
            {
                return true;
            }
            else
            {
                // The cast throws InvalidCastException when obj is of another type. A null obj
                // casts to null and takes the false branch below.
                AutoGearboxOutCompletMapItem objeto2 = (AutoGearboxOutCompletMapItem)obj;
                if ((Object)this == null || (Object)objeto2 == null)
                {
                    return false;
                }
                else
                {
                    // Repeats the ten flag checks of == through bool.Equals, which gives the same
                    // result for bool values.
                    if (!this.Solenoid_1.Equals(objeto2.Solenoid_1)) return false;
                    if (!this.Solenoid_2.Equals(objeto2.Solenoid_2)) return false;
                    if (!this.Solenoid_3.Equals(objeto2.Solenoid_3)) return false;
                    if (!this.Solenoid_4.Equals(objeto2.Solenoid_4)) return false;
                    if (!this.Solenoid_5.Equals(objeto2.Solenoid_5)) return false;
                    if (!this.Solenoid_6.Equals(objeto2.Solenoid_6)) return false;
                    if (!this.Solenoid_7.Equals(objeto2.Solenoid_7)) return false;
                    if (!this.Solenoid_8.Equals(objeto2.Solenoid_8)) return false;
                    if (!this.Solenoid_LP.Equals(objeto2.Solenoid_LP)) return false;
                    if (!this.Solenoid_ACC.Equals(objeto2.Solenoid_ACC)) return false;
                    
                    return true;
                }
            }
        }

        /// <summary>
        /// The hash comes from the base object, not from the solenoid flags.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
