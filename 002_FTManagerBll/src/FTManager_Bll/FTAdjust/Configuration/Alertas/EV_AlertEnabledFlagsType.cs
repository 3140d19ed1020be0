/*
 * Keeps one boolean enable switch per electric-vehicle alert, with names prefixed by group
 * (messages, brake boost, BMS, OBC and inverter), all cleared by the constructor. Clone produces
 * an independent copy. ==, != and Equals treat two instances as equal when they are the same
 * reference or when every flag matches, and treat an instance and null as unequal. SIZE_BYTES and
 * SIZE_BITS state the byte and bit width of the packed representation the flags describe, but no
 * member here packs or unpacks them. Every member that touches flags names each property
 * explicitly, so adding one means editing the constructor, Clone, == and Equals together.
 */
namespace FTManager_Bll.FTAdjust.Configuration.Alertas
{

    /// <summary>
    /// Convierte el C de Bit-Fields en una estructura de datos comprensible 
    /// y la ofrece.
    ///</summary>
    [System.Serializable]
    public class EV_AlertEnabledFlagsType
    {
        /// <summary>
        /// Each switch is independent; no member checks one flag against another, so all
        /// combinations are accepted.
        /// </summary>
        public bool EV_Msg_Drive_Creeping { get; set; }
        public bool EV_Msg_CreepingOverRun { get; set; }
        public bool EV_Msg_ChangedMotorDirection { get; set; }
        public bool EV_Msg_RechargePosKey { get; set; }
        public bool EV_Msg_VehicleStatus { get; set; }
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

        //constructor 
        public EV_AlertEnabledFlagsType()
        {
            // Sets every flag to false, matching the bool default, so a fresh instance enables no
            // alert; Clone relies on this starting state before overwriting each value.
            EV_Msg_Drive_Creeping = false;
            EV_Msg_CreepingOverRun = false;
            EV_Msg_ChangedMotorDirection = false;
            EV_Msg_RechargePosKey = false;
            EV_Msg_VehicleStatus = false;
            EV_BrakeBoostHiPress = false;
            EV_BrakeBoostCompressorFault = false;
            EV_BMS_PackTooHot = false;
            EV_BMS_CellOverVoltage = false;
            EV_BMS_CellUnderVoltage = false;
            EV_BMS_HighCurrentCCL = false;
            EV_BMS_HighCurrentDCL = false;
            EV_BMS_Comunication = false;
            EV_BMS_Isolation = false;
            EV_BMS_CellHighResistence = false;
            EV_BMS_Interlock = false;
            EV_OBC_PackTooHot = false;
            EV_OBC_InVoltageError = false;
            EV_OBC_Comunication = false;
            EV_OBC_HardwareError = false;
            EV_OBC_InitState = false;
            EV_Inverter_MotorOverTemp = false;
            EV_Inverter_OverTemp = false;
            EV_Inverter_OverVoltage = false;
            EV_Inverter_UnderVoltage = false;
            EV_Inverter_OverCurrent = false;
            EV_Inverter_EncoderFault = false;
            EV_Inverter_Comunication = false;
            EV_Inverter_Derate = false;

        }

        /// <summary>
        /// Tamaño del array de bytes, necesario para codificar el bitfield en bool.
        ///</summary>
        public static readonly int SIZE_BYTES = 4;

        /// <summary>
        /// Uses SIZE_BYTES, which is initialized earlier in the same class; static initializers
        /// execute top to bottom, so this computes 4 × 8 = 32, and placing it above SIZE_BYTES
        /// would give 0 × 8 = 0.
        /// </summary>
        public static readonly int SIZE_BITS = EV_AlertEnabledFlagsType.SIZE_BYTES * 8;
        //----------------OPERATORS FOR CLASE TYPES:---------------------------
        public object Clone()
        {
            // Builds the copy from the all-false constructor and then copies every property in
            // declaration order; bools are copied by value, so the new instance and this one can
            // be modified separately afterwards.
            EV_AlertEnabledFlagsType cloned_object = new EV_AlertEnabledFlagsType();
            cloned_object.EV_Msg_Drive_Creeping = this.EV_Msg_Drive_Creeping;
            cloned_object.EV_Msg_CreepingOverRun = this.EV_Msg_CreepingOverRun;
            cloned_object.EV_Msg_ChangedMotorDirection = this.EV_Msg_ChangedMotorDirection;
            cloned_object.EV_Msg_RechargePosKey = this.EV_Msg_RechargePosKey;
            cloned_object.EV_Msg_VehicleStatus = this.EV_Msg_VehicleStatus;
            cloned_object.EV_BrakeBoostHiPress = this.EV_BrakeBoostHiPress;
            cloned_object.EV_BrakeBoostCompressorFault = this.EV_BrakeBoostCompressorFault;
            cloned_object.EV_BMS_PackTooHot = this.EV_BMS_PackTooHot;
            cloned_object.EV_BMS_CellOverVoltage = this.EV_BMS_CellOverVoltage;
            cloned_object.EV_BMS_CellUnderVoltage = this.EV_BMS_CellUnderVoltage;
            cloned_object.EV_BMS_HighCurrentCCL = this.EV_BMS_HighCurrentCCL;
            cloned_object.EV_BMS_HighCurrentDCL = this.EV_BMS_HighCurrentDCL;
            cloned_object.EV_BMS_Comunication = this.EV_BMS_Comunication;
            cloned_object.EV_BMS_Isolation = this.EV_BMS_Isolation;
            cloned_object.EV_BMS_CellHighResistence = this.EV_BMS_CellHighResistence;
            cloned_object.EV_BMS_Interlock = this.EV_BMS_Interlock;
            cloned_object.EV_OBC_PackTooHot = this.EV_OBC_PackTooHot;
            cloned_object.EV_OBC_InVoltageError = this.EV_OBC_InVoltageError;
            cloned_object.EV_OBC_Comunication = this.EV_OBC_Comunication;
            cloned_object.EV_OBC_HardwareError = this.EV_OBC_HardwareError;
            cloned_object.EV_OBC_InitState = this.EV_OBC_InitState;
            cloned_object.EV_Inverter_MotorOverTemp = this.EV_Inverter_MotorOverTemp;
            cloned_object.EV_Inverter_OverTemp = this.EV_Inverter_OverTemp;
            cloned_object.EV_Inverter_OverVoltage = this.EV_Inverter_OverVoltage;
            cloned_object.EV_Inverter_UnderVoltage = this.EV_Inverter_UnderVoltage;
            cloned_object.EV_Inverter_OverCurrent = this.EV_Inverter_OverCurrent;
            cloned_object.EV_Inverter_EncoderFault = this.EV_Inverter_EncoderFault;
            cloned_object.EV_Inverter_Comunication = this.EV_Inverter_Comunication;
            cloned_object.EV_Inverter_Derate = this.EV_Inverter_Derate;
            // Returned typed as object; callers need a cast to EV_AlertEnabledFlagsType to reach
            // the flags.
            return cloned_object;

        }

        /// <summary>
        /// Equality by content: the same reference or two nulls give true, one null gives false,
        /// and two distinct instances are equal only if all flags agree.
        /// </summary>
        public static bool operator ==(EV_AlertEnabledFlagsType objeto1, EV_AlertEnabledFlagsType objeto2)
        {
            // Holds the result for the reference and null branches; the flag branch returns
            // directly and never touches it.
            bool ret = false;

            // Covers null == null as well, since ReferenceEquals of two nulls is true.
            if (object.ReferenceEquals(objeto1, objeto2))
            {
                ret = true;
            }//del if compara referencias
            else if ((object)objeto1 == null || (object)objeto2 == null)
            {
                // The condition above casts to object so that == there is a reference comparison;
                // without the casts it would call this same operator again and recurse.
                ret = false;
            }//del else if evalua nulls
            else
            {
                // Worked case: take a as a new instance and b = a.Clone(), then set
                // b.EV_BMS_Isolation = true; the checks pass from EV_Msg_Drive_Creeping through
                // EV_BMS_Comunication, fail at EV_BMS_Isolation, and a == b returns false without
                // looking at the remaining flags.
                if (objeto1.EV_Msg_Drive_Creeping != objeto2.EV_Msg_Drive_Creeping)
                    return false;
                if (objeto1.EV_Msg_CreepingOverRun != objeto2.EV_Msg_CreepingOverRun)
                    return false;
                if (objeto1.EV_Msg_ChangedMotorDirection != objeto2.EV_Msg_ChangedMotorDirection)
                    return false;
                if (objeto1.EV_Msg_RechargePosKey != objeto2.EV_Msg_RechargePosKey)
                    return false;
                if (objeto1.EV_Msg_VehicleStatus != objeto2.EV_Msg_VehicleStatus)
                    return false;
                if (objeto1.EV_BrakeBoostHiPress != objeto2.EV_BrakeBoostHiPress)
                    return false;
                if (objeto1.EV_BrakeBoostCompressorFault != objeto2.EV_BrakeBoostCompressorFault)
                    return false;
                if (objeto1.EV_BMS_PackTooHot != objeto2.EV_BMS_PackTooHot)
                    return false;
                if (objeto1.EV_BMS_CellOverVoltage != objeto2.EV_BMS_CellOverVoltage)
                    return false;
                if (objeto1.EV_BMS_CellUnderVoltage != objeto2.EV_BMS_CellUnderVoltage)
                    return false;
                if (objeto1.EV_BMS_HighCurrentCCL != objeto2.EV_BMS_HighCurrentCCL)
                    return false;
                if (objeto1.EV_BMS_HighCurrentDCL != objeto2.EV_BMS_HighCurrentDCL)
                    return false;
                if (objeto1.EV_BMS_Comunication != objeto2.EV_BMS_Comunication)
                    return false;
                if (objeto1.EV_BMS_Isolation != objeto2.EV_BMS_Isolation)
                    return false;
                if (objeto1.EV_BMS_CellHighResistence != objeto2.EV_BMS_CellHighResistence)
                    return false;
                if (objeto1.EV_BMS_Interlock != objeto2.EV_BMS_Interlock)
                    return false;
                if (objeto1.EV_OBC_PackTooHot != objeto2.EV_OBC_PackTooHot)
                    return false;
                if (objeto1.EV_OBC_InVoltageError != objeto2.EV_OBC_InVoltageError)
                    return false;
                if (objeto1.EV_OBC_Comunication != objeto2.EV_OBC_Comunication)
                    return false;
                if (objeto1.EV_OBC_HardwareError != objeto2.EV_OBC_HardwareError)
                    return false;
                if (objeto1.EV_OBC_InitState != objeto2.EV_OBC_InitState)
                    return false;
                if (objeto1.EV_Inverter_MotorOverTemp != objeto2.EV_Inverter_MotorOverTemp)
                    return false;
                if (objeto1.EV_Inverter_OverTemp != objeto2.EV_Inverter_OverTemp)
                    return false;
                if (objeto1.EV_Inverter_OverVoltage != objeto2.EV_Inverter_OverVoltage)
                    return false;
                if (objeto1.EV_Inverter_UnderVoltage != objeto2.EV_Inverter_UnderVoltage)
                    return false;
                if (objeto1.EV_Inverter_OverCurrent != objeto2.EV_Inverter_OverCurrent)
                    return false;
                if (objeto1.EV_Inverter_EncoderFault != objeto2.EV_Inverter_EncoderFault)
                    return false;
                if (objeto1.EV_Inverter_Comunication != objeto2.EV_Inverter_Comunication)
                    return false;
                if (objeto1.EV_Inverter_Derate != objeto2.EV_Inverter_Derate)
                    return false;
                // Only reached when every comparison above found equal values.
                return true;
            }//del else compara propiedades, luego de verificar nulls
            // Carries true for the same reference or false when exactly one side is null.
            return ret;

        }//del operador igual


        /// <summary>
        /// Negates ==, so a null and an instance give true, while two nulls or two instances with
        /// identical flags give false.
        /// </summary>
        public static bool operator !=(EV_AlertEnabledFlagsType objeto1, EV_AlertEnabledFlagsType objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        //------------------------------------------
        public override bool Equals(System.Object obj)
        {
            // Starts false; changed only by the same-reference and null branches.
            bool ret_val = false;
            // When obj is this very instance, the result is true without comparing properties.
            if (System.Object.ReferenceEquals(this, obj))
            {
                ret_val = true;
            }
            else
            {
                // If obj is null the cast yields null, and the test below then returns false.
                EV_AlertEnabledFlagsType Objeto2 = (EV_AlertEnabledFlagsType)obj;
                if ((object)this == null || (object)Objeto2 == null)  //los que son distintos de null
                {
                    ret_val = false;
                }
                else
                {
                    // Repeats the comparisons of the == operator in the same order; a property
                    // added to one list but not the other would make == and Equals give different
                    // answers for the same pair.
                    if (this.EV_Msg_Drive_Creeping != Objeto2.EV_Msg_Drive_Creeping)
                        return false;
                    if (this.EV_Msg_CreepingOverRun != Objeto2.EV_Msg_CreepingOverRun)
                        return false;
                    if (this.EV_Msg_ChangedMotorDirection != Objeto2.EV_Msg_ChangedMotorDirection)
                        return false;
                    if (this.EV_Msg_RechargePosKey != Objeto2.EV_Msg_RechargePosKey)
                        return false;
                    if (this.EV_Msg_VehicleStatus != Objeto2.EV_Msg_VehicleStatus)
                        return false;
                    if (this.EV_BrakeBoostHiPress != Objeto2.EV_BrakeBoostHiPress)
                        return false;
                    if (this.EV_BrakeBoostCompressorFault != Objeto2.EV_BrakeBoostCompressorFault)
                        return false;
                    if (this.EV_BMS_PackTooHot != Objeto2.EV_BMS_PackTooHot)
                        return false;
                    if (this.EV_BMS_CellOverVoltage != Objeto2.EV_BMS_CellOverVoltage)
                        return false;
                    if (this.EV_BMS_CellUnderVoltage != Objeto2.EV_BMS_CellUnderVoltage)
                        return false;
                    if (this.EV_BMS_HighCurrentCCL != Objeto2.EV_BMS_HighCurrentCCL)
                        return false;
                    if (this.EV_BMS_HighCurrentDCL != Objeto2.EV_BMS_HighCurrentDCL)
                        return false;
                    if (this.EV_BMS_Comunication != Objeto2.EV_BMS_Comunication)
                        return false;
                    if (this.EV_BMS_Isolation != Objeto2.EV_BMS_Isolation)
                        return false;
                    if (this.EV_BMS_CellHighResistence != Objeto2.EV_BMS_CellHighResistence)
                        return false;
                    if (this.EV_BMS_Interlock != Objeto2.EV_BMS_Interlock)
                        return false;
                    if (this.EV_OBC_PackTooHot != Objeto2.EV_OBC_PackTooHot)
                        return false;
                    if (this.EV_OBC_InVoltageError != Objeto2.EV_OBC_InVoltageError)
                        return false;
                    if (this.EV_OBC_Comunication != Objeto2.EV_OBC_Comunication)
                        return false;
                    if (this.EV_OBC_HardwareError != Objeto2.EV_OBC_HardwareError)
                        return false;
                    if (this.EV_OBC_InitState != Objeto2.EV_OBC_InitState)
                        return false;
                    if (this.EV_Inverter_MotorOverTemp != Objeto2.EV_Inverter_MotorOverTemp)
                        return false;
                    if (this.EV_Inverter_OverTemp != Objeto2.EV_Inverter_OverTemp)
                        return false;
                    if (this.EV_Inverter_OverVoltage != Objeto2.EV_Inverter_OverVoltage)
                        return false;
                    if (this.EV_Inverter_UnderVoltage != Objeto2.EV_Inverter_UnderVoltage)
                        return false;
                    if (this.EV_Inverter_OverCurrent != Objeto2.EV_Inverter_OverCurrent)
                        return false;
                    if (this.EV_Inverter_EncoderFault != Objeto2.EV_Inverter_EncoderFault)
                        return false;
                    if (this.EV_Inverter_Comunication != Objeto2.EV_Inverter_Comunication)
                        return false;
                    if (this.EV_Inverter_Derate != Objeto2.EV_Inverter_Derate)
                        return false;
                    // Every flag matched, so the instances count as equal.
                    return true;

                }//del else compara propiedades, luego de verificar nulls
            }//del else compara referencias

            // Carries the result of the reference shortcut or the null test.
            return ret_val;


        } //del Equals

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        //-------------------------------------------------------



    }//dela clase modelo
}
