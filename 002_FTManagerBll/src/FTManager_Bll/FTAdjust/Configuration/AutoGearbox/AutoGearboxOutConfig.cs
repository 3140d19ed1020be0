/*
 * Holds four output settings, an enabled flag, an inverted flag, an integer frequency and a double
 * ramp time, with copy and value comparison. The constructor sets Frequency to 75 and the other
 * three to false or zero. Clone copies all four into a new object, and operator == and Equals
 * compare the fields in turn, stopping at the first mismatch.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.AutoGearbox
{
    /// <summary>
    /// Clase para gestionar la configuración de entrada secuencial del cambio automático
    /// </summary>
    [Serializable]
    public class AutoGearboxOutConfig
    {
        #region Propiedades

        public bool Enabled { get; set; }

        public bool Inverted { get; set; }
        public int Frequency { get; set; }
        public double RampTime { get; set; }

        #endregion

        #region Constructor

        public AutoGearboxOutConfig()
        {
            Enabled = false;
            Inverted = false;
            // Default frequency; this class stores whatever value is set, with no range check.
            Frequency = 75;
            RampTime = 0;
        }

        #endregion

        #region Métodos propios

        public object Clone()
        {
            AutoGearboxOutConfig configuration = new AutoGearboxOutConfig();

            configuration.Enabled = this.Enabled;
            configuration.Inverted = this.Inverted;
            configuration.Frequency = this.Frequency;
            configuration.RampTime = this.RampTime;

            return configuration;
        }

        public static bool operator !=(AutoGearboxOutConfig objeto1, AutoGearboxOutConfig objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// RampTime is compared with !=, so two distinct configs that both hold NaN compare unequal
        /// here, while Equals uses double.Equals, which treats two NaN values as equal.
        /// </summary>
        public static bool operator ==(AutoGearboxOutConfig objeto1, AutoGearboxOutConfig objeto2)
        {
            bool returnValue;

            // The cast to Object makes this a reference comparison; comparing the typed operands
            // would re-enter this operator without end.
            if (objeto1 == (Object)objeto2)
            {
                returnValue = true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                returnValue = false;
            }
            else if (objeto1.Enabled != objeto2.Enabled)
                returnValue = false;
            else if (objeto1.Inverted != objeto2.Inverted)
                returnValue = false;
            else if (objeto1.Frequency != objeto2.Frequency)
                returnValue = false;
            else if (objeto1.RampTime != objeto2.RampTime)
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
                AutoGearboxOutConfig objeto = (AutoGearboxOutConfig)obj;

                if (this == null || objeto == null)
                {
                    returnValue = false;
                }
                else if (!this.Enabled.Equals(objeto.Enabled))
                    returnValue = false;
                else if (!this.Inverted.Equals(objeto.Inverted))
                    returnValue = false;
                else if (!this.Frequency.Equals(objeto.Frequency))
                    returnValue = false;
                else if (!this.RampTime.Equals(objeto.RampTime))
                    returnValue = false;
                else
                    returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// The hash comes from object's default implementation, so it follows the instance rather
        /// than the four settings.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
