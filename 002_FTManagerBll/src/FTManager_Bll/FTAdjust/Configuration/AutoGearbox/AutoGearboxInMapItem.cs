/*
 * Holds four boolean sensor flags for one entry of the input map, with a copy method and a value
 * comparison over all four flags. The constructor starts every flag at false. Clone builds a new
 * item and copies each flag, and operator == and Equals report equal only when all four flags
 * match, checked in order A to D.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.AutoGearbox
{
    /// <summary>
    /// Clase para gestionar la configuración de entrada del cambio automático
    /// </summary>
    [Serializable]
    public class AutoGearboxInMapItem
    {
        #region Propiedades

        public bool PosSensor_A { get; set; }
        public bool PosSensor_B { get; set; }
        public bool PosSensor_C { get; set; }
        public bool PosSensor_D { get; set; }

        #endregion

        #region Métodos propios

        public AutoGearboxInMapItem()
        {
            PosSensor_A = false;
            PosSensor_B = false;
            PosSensor_C = false;
            PosSensor_D = false;
        }

        /// <summary>
        /// Returns object, so callers must cast the result; AutoGearboxInMap copies the flags
        /// directly rather than calling this.
        /// </summary>
        public object Clone()
        {
            AutoGearboxInMapItem autoGearboxInMapItem = new AutoGearboxInMapItem();

            autoGearboxInMapItem.PosSensor_A = this.PosSensor_A;
            autoGearboxInMapItem.PosSensor_B = this.PosSensor_B;
            autoGearboxInMapItem.PosSensor_C = this.PosSensor_C;
            autoGearboxInMapItem.PosSensor_D = this.PosSensor_D;

            return autoGearboxInMapItem;
        }

        public static bool operator !=(AutoGearboxInMapItem objeto1, AutoGearboxInMapItem objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(AutoGearboxInMapItem objeto1, AutoGearboxInMapItem objeto2)
        {
            bool returnValue;

            // The cast to Object forces a reference comparison; without it this line would call
            // this operator again and recurse. Two nulls are equal here.
            if (objeto1 == (Object)objeto2)
            {
                returnValue = true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                returnValue = false;
            }
            else if (objeto1.PosSensor_A != objeto2.PosSensor_A)
                returnValue = false;
            else if (objeto1.PosSensor_B != objeto2.PosSensor_B)
                returnValue = false;
            else if (objeto1.PosSensor_C != objeto2.PosSensor_C)
                returnValue = false;
            else if (objeto1.PosSensor_D != objeto2.PosSensor_D)
                returnValue = false;
            else
                returnValue = true;

            return returnValue;
        }

        public override bool Equals(object obj)
        {
            bool returnValue;

            // obj is typed object, so this is a reference comparison, not a call to operator ==.
            if (this == obj)
            {
                returnValue = true;
            }
            else
            {
                // Throws InvalidCastException when obj is of another type; a null obj casts to
                // null and gives false below.
                AutoGearboxInMapItem objeto = (AutoGearboxInMapItem)obj;

                if (this == null || objeto == null)
                {
                    returnValue = false;
                }
                else if (!this.PosSensor_A.Equals(objeto.PosSensor_A))
                    returnValue = false;
                else if (!this.PosSensor_B.Equals(objeto.PosSensor_B))
                    returnValue = false;
                else if (!this.PosSensor_C.Equals(objeto.PosSensor_C))
                    returnValue = false;
                else if (!this.PosSensor_D.Equals(objeto.PosSensor_D))
                    returnValue = false;
                else
                    returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// The hash comes from object's default implementation, so it follows the instance rather
        /// than the four flags.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
