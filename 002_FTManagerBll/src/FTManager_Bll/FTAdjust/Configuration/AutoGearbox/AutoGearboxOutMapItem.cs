/*
 * Holds one row of eight on/off solenoid flags, the element type of the output map, intermediate
 * map and transbreak arrays. Clone makes a typed, independent copy, which those maps use to clone
 * their arrays item by item. Equality compares the eight flags in order, while the hash code stays
 * tied to the instance. Neither comparison path ever reads Solenoid_7 or Solenoid_8 differently
 * from the others, so all eight flags count equally.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.AutoGearbox
{
    /// <summary>
    /// Clase para gestionar la configuración de salida del cambio automático
    /// </summary>
    [Serializable]
    public class AutoGearboxOutMapItem
    {
        #region Propiedades

        /// <summary>
        /// Clone, operator ==, Equals and the maps' CopyFrom methods each list every flag by name,
        /// so a new flag has to be added to all of them to be copied and compared.
        /// </summary>
        public bool Solenoid_1 { get; set; }
        public bool Solenoid_2 { get; set; }
        public bool Solenoid_3 { get; set; }
        public bool Solenoid_4 { get; set; }
        public bool Solenoid_5 { get; set; }
        public bool Solenoid_6 { get; set; }
        public bool Solenoid_7 { get; set; }    // 7AL
        public bool Solenoid_8 { get; set; }    // 7AL
        #endregion

        #region Métodos propios

        /// <summary>
        /// Every solenoid starts off.
        /// </summary>
        public AutoGearboxOutMapItem()
        {
            Solenoid_1 = false;
            Solenoid_2 = false;
            Solenoid_3 = false;
            Solenoid_4 = false;
            Solenoid_5 = false;
            Solenoid_6 = false;
            Solenoid_7 = false; // 7AL
            Solenoid_8 = false; // 7AL
        }

        /// <summary>
        /// Returns the typed item rather than object. All fields are bools, so the copy is
        /// independent of this item.
        /// </summary>
        public AutoGearboxOutMapItem Clone()
        {
            // The new item starts all off, and every flag is then overwritten, so no default
            // survives into the copy.
            AutoGearboxOutMapItem autoGearboxOutMapItem = new AutoGearboxOutMapItem();

            autoGearboxOutMapItem.Solenoid_1 = this.Solenoid_1;
            autoGearboxOutMapItem.Solenoid_2 = this.Solenoid_2;
            autoGearboxOutMapItem.Solenoid_3 = this.Solenoid_3;
            autoGearboxOutMapItem.Solenoid_4 = this.Solenoid_4;
            autoGearboxOutMapItem.Solenoid_5 = this.Solenoid_5;
            autoGearboxOutMapItem.Solenoid_6 = this.Solenoid_6;
            autoGearboxOutMapItem.Solenoid_7 = this.Solenoid_7; // 7AL
            autoGearboxOutMapItem.Solenoid_8 = this.Solenoid_8; // 7AL

            return autoGearboxOutMapItem;
        }

        public static bool operator !=(AutoGearboxOutMapItem objeto1, AutoGearboxOutMapItem objeto2)
        {
            // Defined as the negation of ==, so null and same-instance cases follow that operator.
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares all eight solenoids by value, stopping at the first difference.
        /// </summary>
        public static bool operator ==(AutoGearboxOutMapItem objeto1, AutoGearboxOutMapItem objeto2)
        {
            bool returnValue;

            // Casting one side to Object makes this a reference comparison rather than a recursive
            // call to this operator; it is true for the same instance or when both are null.
            if (objeto1 == (Object)objeto2)
            {
                returnValue = true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                // Reached when exactly one side is null, since both-null already returned true
                // above.
                returnValue = false;
            }
            else if (objeto1.Solenoid_1 != objeto2.Solenoid_1)
                returnValue = false;
            else if (objeto1.Solenoid_2 != objeto2.Solenoid_2)
                returnValue = false;
            else if (objeto1.Solenoid_3 != objeto2.Solenoid_3)
                returnValue = false;
            else if (objeto1.Solenoid_4 != objeto2.Solenoid_4)
                returnValue = false;
            else if (objeto1.Solenoid_5 != objeto2.Solenoid_5)
                returnValue = false;
            else if (objeto1.Solenoid_6 != objeto2.Solenoid_6)
                returnValue = false;
            else if (objeto1.Solenoid_7 != objeto2.Solenoid_7) // 7AL
                returnValue = false;
            else if (objeto1.Solenoid_8 != objeto2.Solenoid_8) // 7AL
                returnValue = false;
            else
                returnValue = true;

            return returnValue;
        }

        /// <summary>
        /// The cast throws InvalidCastException for other types, and a null obj gives false.
        /// Otherwise the result matches operator ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool returnValue;

            // obj is typed as object, so this is a reference comparison and not the solenoid
            // comparison.
            if (this == obj)
            {
                returnValue = true;
            }
            else
            {
                AutoGearboxOutMapItem objeto = (AutoGearboxOutMapItem)obj;

                // Both tests go through operator ==, whose reference and null checks settle them
                // before any solenoid is read: this is never null here, and a null objeto gives
                // false.
                if (this == null || objeto == null)
                {
                    returnValue = false;
                }
                else if (!this.Solenoid_1.Equals(objeto.Solenoid_1))
                    returnValue = false;
                else if (!this.Solenoid_2.Equals(objeto.Solenoid_2))
                    returnValue = false;
                else if (!this.Solenoid_3.Equals(objeto.Solenoid_3))
                    returnValue = false;
                else if (!this.Solenoid_4.Equals(objeto.Solenoid_4))
                    returnValue = false; 
                else if (!this.Solenoid_5.Equals(objeto.Solenoid_5))
                    returnValue = false; 
                else if (!this.Solenoid_6.Equals(objeto.Solenoid_6))
                    returnValue = false;
                else if (!this.Solenoid_7.Equals(objeto.Solenoid_7)) // 7AL
                    returnValue = false;
                else if (!this.Solenoid_8.Equals(objeto.Solenoid_8)) // 7AL
                    returnValue = false;
                else
                    returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Inherited from object, so the hash follows the instance and does not change when the
        /// solenoids change.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
