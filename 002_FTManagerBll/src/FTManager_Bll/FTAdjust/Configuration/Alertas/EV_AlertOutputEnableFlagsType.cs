
/*
 * Holds twenty-four on/off alert output flags and the byte and bit sizes given for them. A new
 * instance has every flag false. Clone builds a fresh instance and copies each flag across, and
 * operator ==, operator != and Equals compare all twenty-four flags one by one. No flag depends on
 * another, so the object is a set of independent switches that callers read and write through the
 * properties.
 */
namespace FTManager_Bll.FTAdjust.Configuration.Alertas
{

    /// <summary>
    /// [Serializable] lets the flag values be saved and restored by .NET runtime serialization,
    /// along with any object that holds an instance.
    /// </summary>
    [System.Serializable]
    public class EV_AlertOutputEnableFlagsType
    {
        // Os tamanhos são em quantidade de bytes
        public static readonly int SIZE_BYTES = 4;
        // Os tamanhos são em quantidade de bits
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;

        
        /// <summary>
        /// Each property is an independent flag with no validation. A new flag has to be added to
        /// the constructor, Clone, operator == and Equals as well, or copies and comparisons will
        /// ignore it.
        /// </summary>
        public bool EV_BrakeBoostHiPress { get; set; }
        public bool EV_BrakeBoostCompressorFault { get; set; }
        public bool EV_BMS_PackTooHot { get; set; }
        public bool EV_BMS_CellOverVoltage { get; set; }
        public bool EV_BMS_CellUnderVoltage { get; set; }
        public bool EV_BMS_HighCurrentCCL { get; set; }
        public bool EV_BMS_HighCurrentDCL { get; set; }
        public bool EV_BMS_Comunication { get; set; }
        public bool EV_BMS_Isolation { get; set; }
        public bool EV_BMS_CellHighResistence { get; set; }
        public bool EV_BMS_Interlock { get; set; }
        public bool EV_OBC_PackTooHot { get; set; }
        public bool EV_OBC_InVoltageError { get; set; }
        public bool EV_OBC_Comunication { get; set; }
        public bool EV_OBC_HardwareError { get; set; }
        public bool EV_OBC_InitState { get; set; }
        public bool EV_Inverter_MotorOverTemp { get; set; }
        public bool EV_Inverter_OverTemp { get; set; }
        public bool EV_Inverter_OverVoltage { get; set; }
        public bool EV_Inverter_UnderVoltage { get; set; }
        public bool EV_Inverter_OverCurrent { get; set; }
        public bool EV_Inverter_EncoderFault { get; set; }
        public bool EV_Inverter_Comunication { get; set; }
        public bool EV_Inverter_Derate { get; set; }

        /// <summary>
        /// Sets all twenty-four flags to false, the value a bool property starts with, so every
        /// output is off on a new instance; the class has no separate reset method, and a fresh
        /// instance serves as the default.
        /// </summary>
        public EV_AlertOutputEnableFlagsType()
        {
            this.EV_BrakeBoostHiPress = false;
            this.EV_BrakeBoostCompressorFault = false;
            this.EV_BMS_PackTooHot = false;
            this.EV_BMS_CellOverVoltage = false;
            this.EV_BMS_CellUnderVoltage = false;
            this.EV_BMS_HighCurrentCCL = false;
            this.EV_BMS_HighCurrentDCL = false;
            this.EV_BMS_Comunication = false;
            this.EV_BMS_Isolation = false;
            this.EV_BMS_CellHighResistence = false;
            this.EV_BMS_Interlock = false;
            this.EV_OBC_PackTooHot = false;
            this.EV_OBC_InVoltageError = false;
            this.EV_OBC_Comunication = false;
            this.EV_OBC_HardwareError = false;
            this.EV_OBC_InitState = false;
            this.EV_Inverter_MotorOverTemp = false;
            this.EV_Inverter_OverTemp = false;
            this.EV_Inverter_OverVoltage = false;
            this.EV_Inverter_UnderVoltage = false;
            this.EV_Inverter_OverCurrent = false;
            this.EV_Inverter_EncoderFault = false;
            this.EV_Inverter_Comunication = false;
            this.EV_Inverter_Derate = false;

        }

        /// <summary>
        /// Returns the copy as object, so callers cast it back. Every member is a bool, so the new
        /// instance shares nothing with the source, and later changes to either one stay separate.
        /// </summary>
        public object Clone()
        {
            // The all-false values set by the constructor are overwritten by the assignments that
            // follow.
            EV_AlertOutputEnableFlagsType ret = new EV_AlertOutputEnableFlagsType();

            // Plain value copies; the order of these lines has no effect on the result.
            ret.EV_BrakeBoostHiPress = EV_BrakeBoostHiPress;
            ret.EV_BrakeBoostCompressorFault = EV_BrakeBoostCompressorFault;
            ret.EV_BMS_PackTooHot = EV_BMS_PackTooHot;
            ret.EV_BMS_CellOverVoltage = EV_BMS_CellOverVoltage;
            ret.EV_BMS_CellUnderVoltage = EV_BMS_CellUnderVoltage;
            ret.EV_BMS_HighCurrentCCL = EV_BMS_HighCurrentCCL;
            ret.EV_BMS_HighCurrentDCL = EV_BMS_HighCurrentDCL;
            ret.EV_BMS_Comunication = EV_BMS_Comunication;
            ret.EV_BMS_Isolation = EV_BMS_Isolation;
            ret.EV_BMS_CellHighResistence = EV_BMS_CellHighResistence;
            ret.EV_BMS_Interlock = EV_BMS_Interlock;
            ret.EV_OBC_PackTooHot = EV_OBC_PackTooHot;
            ret.EV_OBC_InVoltageError = EV_OBC_InVoltageError;
            ret.EV_OBC_Comunication = EV_OBC_Comunication;
            ret.EV_OBC_HardwareError = EV_OBC_HardwareError;
            ret.EV_OBC_InitState = EV_OBC_InitState;
            ret.EV_Inverter_MotorOverTemp = EV_Inverter_MotorOverTemp;
            ret.EV_Inverter_OverTemp = EV_Inverter_OverTemp;
            ret.EV_Inverter_OverVoltage = EV_Inverter_OverVoltage;
            ret.EV_Inverter_UnderVoltage = EV_Inverter_UnderVoltage;
            ret.EV_Inverter_OverCurrent = EV_Inverter_OverCurrent;
            ret.EV_Inverter_EncoderFault = EV_Inverter_EncoderFault;
            ret.EV_Inverter_Comunication = EV_Inverter_Comunication;
            ret.EV_Inverter_Derate = EV_Inverter_Derate;
            return ret;
        }


        /// <summary>
        /// Value equality: the same reference, or two nulls, gives true, and exactly one null gives
        /// false. Otherwise the first differing flag ends the comparison with false. For example,
        /// two instances that differ only in EV_Inverter_Derate pass the first twenty-three checks
        /// and fail on the last.
        /// </summary>
        public static bool operator ==(EV_AlertOutputEnableFlagsType objeto1, EV_AlertOutputEnableFlagsType objeto2)
        {
            // Covers both comparing an instance with itself and null == null.
            if (System.Object.ReferenceEquals(objeto1, objeto2))
                return true;
            // The object casts keep these null tests from calling this operator again.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            // Checks run in declaration order, from the brake boost flags through the BMS and OBC
            // flags to the inverter flags.
            if (objeto1.EV_BrakeBoostHiPress != objeto2.EV_BrakeBoostHiPress) return false;
            if (objeto1.EV_BrakeBoostCompressorFault != objeto2.EV_BrakeBoostCompressorFault) return false;
            if (objeto1.EV_BMS_PackTooHot != objeto2.EV_BMS_PackTooHot) return false;
            if (objeto1.EV_BMS_CellOverVoltage != objeto2.EV_BMS_CellOverVoltage) return false;
            if (objeto1.EV_BMS_CellUnderVoltage != objeto2.EV_BMS_CellUnderVoltage) return false;
            if (objeto1.EV_BMS_HighCurrentCCL != objeto2.EV_BMS_HighCurrentCCL) return false;
            if (objeto1.EV_BMS_HighCurrentDCL != objeto2.EV_BMS_HighCurrentDCL) return false;
            if (objeto1.EV_BMS_Comunication != objeto2.EV_BMS_Comunication) return false;
            if (objeto1.EV_BMS_Isolation != objeto2.EV_BMS_Isolation) return false;
            if (objeto1.EV_BMS_CellHighResistence != objeto2.EV_BMS_CellHighResistence) return false;
            if (objeto1.EV_BMS_Interlock != objeto2.EV_BMS_Interlock) return false;
            if (objeto1.EV_OBC_PackTooHot != objeto2.EV_OBC_PackTooHot) return false;
            if (objeto1.EV_OBC_InVoltageError != objeto2.EV_OBC_InVoltageError) return false;
            if (objeto1.EV_OBC_Comunication != objeto2.EV_OBC_Comunication) return false;
            if (objeto1.EV_OBC_HardwareError != objeto2.EV_OBC_HardwareError) return false;
            if (objeto1.EV_OBC_InitState != objeto2.EV_OBC_InitState) return false;
            if (objeto1.EV_Inverter_MotorOverTemp != objeto2.EV_Inverter_MotorOverTemp) return false;
            if (objeto1.EV_Inverter_OverTemp != objeto2.EV_Inverter_OverTemp) return false;
            if (objeto1.EV_Inverter_OverVoltage != objeto2.EV_Inverter_OverVoltage) return false;
            if (objeto1.EV_Inverter_UnderVoltage != objeto2.EV_Inverter_UnderVoltage) return false;
            if (objeto1.EV_Inverter_OverCurrent != objeto2.EV_Inverter_OverCurrent) return false;
            if (objeto1.EV_Inverter_EncoderFault != objeto2.EV_Inverter_EncoderFault) return false;
            if (objeto1.EV_Inverter_Comunication != objeto2.EV_Inverter_Comunication) return false;
            if (objeto1.EV_Inverter_Derate != objeto2.EV_Inverter_Derate) return false;

            // Reached only when all twenty-four flags match.
            return true;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators always agree; C# requires them to be
        /// declared together.
        /// </summary>
        public static bool operator !=(EV_AlertOutputEnableFlagsType objeto1, EV_AlertOutputEnableFlagsType objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        /// <summary>
        /// Compares the same twenty-four flags as operator ==. Passing null returns false after the
        /// cast; passing an object of another type makes the cast throw InvalidCastException.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (System.Object.ReferenceEquals(this, obj))
                return true;

            EV_AlertOutputEnableFlagsType other = (EV_AlertOutputEnableFlagsType)obj;
            // this is never null in an instance call, so only a null obj takes this branch.
            if (((object)this == null) || ((object)other == null))
                return false;

            // Flag checks run in the same order as operator ==.
            if (this.EV_BrakeBoostHiPress != other.EV_BrakeBoostHiPress) return false;
            if (this.EV_BrakeBoostCompressorFault != other.EV_BrakeBoostCompressorFault) return false;
            if (this.EV_BMS_PackTooHot != other.EV_BMS_PackTooHot) return false;
            if (this.EV_BMS_CellOverVoltage != other.EV_BMS_CellOverVoltage) return false;
            if (this.EV_BMS_CellUnderVoltage != other.EV_BMS_CellUnderVoltage) return false;
            if (this.EV_BMS_HighCurrentCCL != other.EV_BMS_HighCurrentCCL) return false;
            if (this.EV_BMS_HighCurrentDCL != other.EV_BMS_HighCurrentDCL) return false;
            if (this.EV_BMS_Comunication != other.EV_BMS_Comunication) return false;
            if (this.EV_BMS_Isolation != other.EV_BMS_Isolation) return false;
            if (this.EV_BMS_CellHighResistence != other.EV_BMS_CellHighResistence) return false;
            if (this.EV_BMS_Interlock != other.EV_BMS_Interlock) return false;
            if (this.EV_OBC_PackTooHot != other.EV_OBC_PackTooHot) return false;
            if (this.EV_OBC_InVoltageError != other.EV_OBC_InVoltageError) return false;
            if (this.EV_OBC_Comunication != other.EV_OBC_Comunication) return false;
            if (this.EV_OBC_HardwareError != other.EV_OBC_HardwareError) return false;
            if (this.EV_OBC_InitState != other.EV_OBC_InitState) return false;
            if (this.EV_Inverter_MotorOverTemp != other.EV_Inverter_MotorOverTemp) return false;
            if (this.EV_Inverter_OverTemp != other.EV_Inverter_OverTemp) return false;
            if (this.EV_Inverter_OverVoltage != other.EV_Inverter_OverVoltage) return false;
            if (this.EV_Inverter_UnderVoltage != other.EV_Inverter_UnderVoltage) return false;
            if (this.EV_Inverter_OverCurrent != other.EV_Inverter_OverCurrent) return false;
            if (this.EV_Inverter_EncoderFault != other.EV_Inverter_EncoderFault) return false;
            if (this.EV_Inverter_Comunication != other.EV_Inverter_Comunication) return false;
            if (this.EV_Inverter_Derate != other.EV_Inverter_Derate) return false;

            return true;
        }

        /// <summary>
        /// Returns object's reference-based hash, which ignores the flag values, so two instances
        /// that Equals reports equal can still give different hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    } // --- EV_AlertOutputEnableFlagsType

}
