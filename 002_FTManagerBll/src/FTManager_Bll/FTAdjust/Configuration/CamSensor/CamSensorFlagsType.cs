/*
 * Holds the three mode selections of a cam sensor (border, mode and decoder border), sized at two
 * bytes. Clone gives an independent copy. Value equality runs through ==, != and Equals, each
 * comparing all three enums after identity and null checks.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.CamSensor
{
    [Serializable]
    public class CamSensorFlagsType
    {

        #region Constants

        /// <summary>
        /// Static readonly fields are initialised in textual order. SIZE_BITS therefore reads
        /// SIZE_BYTES already set to 2 and becomes 16; with the two declarations swapped it would
        /// read 0 and stay 0.
        /// </summary>
        public static readonly int SIZE_BYTES = 2;
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;

        #endregion Constants

        #region Enums

        /// <summary>
        /// Subida is 0, so it matches both the enum's zero default and the constructor's choice.
        /// </summary>
        public enum CamSensorBorderEnum
        {
            Subida = 0,
            Descida = 1
        }

        public enum CamSensorModeEnum
        {
            SingleTooth = 0,
            MultiTeeth = 1
        }

        /// <summary>
        /// Ambas is 0 here, while Subida and Descida are shifted to 1 and 2. The same names carry
        /// different numbers in CamSensorBorderEnum, and casts between the two enums do not line
        /// up.
        /// </summary>
        public enum CamSensorDecoderBorderEnum
        {
            Ambas = 0,
            Subida = 1,
            Descida = 2
        }

        #endregion Enums

        #region Properties

        public CamSensorBorderEnum CamSensor_Border { get; set; }
        public CamSensorModeEnum CamSensor_Mode { get; set; }
        public CamSensorDecoderBorderEnum CamSensor_DecoderBorder { get; set; }

        #endregion Properties

        #region Constructor
        /// <summary>
        /// Each default chosen here is the value 0 of its enum, so a new instance equals one whose
        /// fields were left at their zero defaults.
        /// </summary>
        public CamSensorFlagsType()
        {
            CamSensor_Border = CamSensorBorderEnum.Subida;
            CamSensor_Mode = CamSensorModeEnum.SingleTooth;
            CamSensor_DecoderBorder = CamSensorDecoderBorderEnum.Ambas;
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// All three members are enums, which are value types, so the copy shares nothing with the
        /// source.
        /// </summary>
        public object Clone()
        {
            CamSensorFlagsType objeto;
            objeto = new CamSensorFlagsType();
            objeto.CamSensor_Border = CamSensor_Border;
            objeto.CamSensor_Mode = CamSensor_Mode;
            objeto.CamSensor_DecoderBorder = CamSensor_DecoderBorder;
            return objeto;
        }

        public static bool operator ==(CamSensorFlagsType objeto1, CamSensorFlagsType objeto2)
        {
            // Identity also covers two null arguments, which compare equal.
            if (object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                return false;
            }
            else
            {
                // Enum members are compared by their numeric values, stopping at the first
                // difference.
                if (objeto1.CamSensor_Border != objeto2.CamSensor_Border) return false;
                if (objeto1.CamSensor_Mode != objeto2.CamSensor_Mode) return false;
                if (objeto1.CamSensor_DecoderBorder != objeto2.CamSensor_DecoderBorder) return false;
                return true;
            }
        }

        public static bool operator !=(CamSensorFlagsType objeto1, CamSensorFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public override bool Equals(object obj)
        {
            // obj is typed object, so this is a reference test, not the overloaded operator.
            if (this == obj)
            {
                return true;
            }
            else
            {
                // Throws InvalidCastException for an argument of another type. A null argument
                // reaches the false branch below.
                CamSensorFlagsType objeto2 = (CamSensorFlagsType)obj;
                if ((Object)this == null || (Object)objeto2 == null)
                {
                    return false;
                }
                else
                {
                    if (!CamSensor_Border.Equals(objeto2.CamSensor_Border)) return false;
                    if (!CamSensor_Mode.Equals(objeto2.CamSensor_Mode)) return false;
                    if (!CamSensor_DecoderBorder.Equals(objeto2.CamSensor_DecoderBorder)) return false;

                    return true;
                }
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
