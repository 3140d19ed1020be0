/*
 * Describes one generic output channel: whether it is enabled, how its input activates it and
 * where that input comes from, and whether input and output are inverted. The constructor selects
 * the first member of each enum and clears the booleans. Clone copies all six properties, == and
 * Equals compare them one by one, and != negates ==.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class GenericOutputFlagsType
    {
        /// <summary>
        /// Push_Pull is 0 and Toggle is 1. InputSource follows the same pattern, with Analog_Can at
        /// 0 and Dashboard at 1.
        /// </summary>
        public enum GenOut_ActivationModeEnum { Push_Pull = 0, Toggle };
        public enum GenOut_InputSourceEnum { Analog_Can = 0, Dashboard };
        /// <summary>
        /// On_Off, value 0, is the only declared member and is also the constructor default.
        /// </summary>
        public enum GenOut_OutputModeEnum { On_Off = 0 };

        //Flags
        public Boolean Enabled { get; set; }
        public GenOut_ActivationModeEnum ActivationMode { get; set; }
        public GenOut_InputSourceEnum InputSource { get; set; }
        public Boolean InputInverted { get; set; }
        public GenOut_OutputModeEnum OutputMode { get; set; }
        public Boolean OutputInverted { get; set; }

        public GenericOutputFlagsType()
        {
            Enabled = false;
            ActivationMode = GenOut_ActivationModeEnum.Push_Pull;
            InputSource  =GenOut_InputSourceEnum.Analog_Can;
            InputInverted = false;
            OutputMode = GenOut_OutputModeEnum.On_Off;
            OutputInverted= false;
        }

        /// <summary>
        /// The new instance first takes the constructor defaults, then each of the six properties
        /// is copied over. The result is typed Object and needs a cast.
        /// </summary>
        public Object Clone()
        {
            GenericOutputFlagsType clone = new GenericOutputFlagsType();

            clone.Enabled = this.Enabled;
            clone.ActivationMode = this.ActivationMode;
            clone.InputSource = this.InputSource;
            clone.InputInverted = this.InputInverted;
            clone.OutputMode = this.OutputMode;
            clone.OutputInverted = this.OutputInverted;

            return clone;
        }

        public static bool operator !=(GenericOutputFlagsType objeto1, GenericOutputFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Two nulls compare equal, and a null against an instance compares unequal. Two instances
        /// are equal only when all six properties match, checked in declaration order.
        /// </summary>
        public static bool operator ==(GenericOutputFlagsType objeto1, GenericOutputFlagsType objeto2)
        {

            //Compara si la Referencia de memoria es la misma
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            //Valida si existe un valor null
            if ((objeto1 is null) || (objeto2 is null))
                return false;

            if (objeto1.Enabled != objeto2.Enabled)
                return false;
            if (objeto1.ActivationMode != objeto2.ActivationMode)
                return false;
            if (objeto1.InputSource != objeto2.InputSource)
                return false;
            if (objeto1.InputInverted != objeto2.InputInverted)
                return false;
            if (objeto1.OutputMode != objeto2.OutputMode)
                return false;
            if (objeto1.OutputInverted != objeto2.OutputInverted)
                return false;

            return true;
        }

        /// <summary>
        /// With obj typed Object, this == obj is a reference test, not the operator above. A
        /// distinct instance falls through to the cast, which throws InvalidCastException unless
        /// obj is null or a GenericOutputFlagsType.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (this == obj)
            {
                return true;
            }
            else
            {
                GenericOutputFlagsType comparador = (GenericOutputFlagsType)obj;
                //Valida si existe un valor null
                if ((this is null) || (comparador is null))
                    return false;

                if (!this.Enabled.Equals(comparador.Enabled))
                    return false;
                if (!this.ActivationMode.Equals(comparador.ActivationMode))
                    return false;
                if (!this.InputSource.Equals(comparador.InputSource))
                    return false;
                if (!this.InputInverted.Equals(comparador.InputInverted))
                    return false;
                if (!this.OutputMode.Equals(comparador.OutputMode))
                    return false;
                if (!this.OutputInverted.Equals(comparador.OutputInverted))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Based on Object's implementation, not on the six properties.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
