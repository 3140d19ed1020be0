/*
 * Holds two double timing values, FallTime and HoldTime, both zero by default, with a copy method
 * and value comparison. Clone copies both into a new object. Operator == and Equals compare
 * FallTime, then HoldTime, and report equal only when both match.
 */
using System;
using FTManager_Bll;

namespace FTManager_Bll.FTAdjust.Configuration.AutoGearbox
{
    /// <summary>
    /// Clase para gestionar la configuración de entrada secuencial del cambio automático
    /// </summary>
    [Serializable]
    public class AutoGearboxOutTimeConfig
    {
        #region Propiedades

        public double FallTime { get; set; }
        public double HoldTime { get; set; }

        #endregion

        #region Constructor

        public AutoGearboxOutTimeConfig()
        {
            FallTime = 0;
            HoldTime = 0;
        }

        #endregion

        #region Métodos propios

        public object Clone()
        {
            AutoGearboxOutTimeConfig configuration = new AutoGearboxOutTimeConfig();

            configuration.FallTime = this.FallTime;
            configuration.HoldTime = this.HoldTime;

            return configuration;
        }

        public static bool operator !=(AutoGearboxOutTimeConfig objeto1, AutoGearboxOutTimeConfig objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// The times are compared with !=, so two distinct configs that both hold NaN compare
        /// unequal here, while Equals uses double.Equals, which treats two NaN values as equal.
        /// </summary>
        public static bool operator ==(AutoGearboxOutTimeConfig objeto1, AutoGearboxOutTimeConfig objeto2)
        {
            bool returnValue;

            // The cast to Object makes this a reference comparison and keeps the operator from
            // calling itself.
            if (objeto1 == (Object)objeto2)
            {
                returnValue = true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                returnValue = false;
            }
            else if (objeto1.FallTime != objeto2.FallTime)
                returnValue = false;
            else if (objeto1.HoldTime != objeto2.HoldTime)
                returnValue = false;
            else
                returnValue = true;

            return returnValue;
        }

        public override bool Equals(object obj)
        {
            bool returnValue;

            if (this == obj)
            {
                returnValue = true;
            }
            else
            {
                // Throws InvalidCastException when obj is of another type; a null obj casts to
                // null and gives false below.
                AutoGearboxOutTimeConfig objeto = (AutoGearboxOutTimeConfig)obj;

                if (this == null || objeto == null)
                {
                    returnValue = false;
                }
                else if (!this.FallTime.Equals(objeto.FallTime))
                    returnValue = false;
                else if (!this.HoldTime.Equals(objeto.HoldTime))
                    returnValue = false;
                else
                    returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// The hash comes from object's default implementation, so it follows the instance rather
        /// than the two times.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
