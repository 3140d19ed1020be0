/*
 * Holds one EV_AlertTypeEnum action per alert property. A new instance sets every property to
 * DesligaTorque. Clone builds a fresh instance and then copies each property across, so the copy
 * and its source can change independently. The == operator, != and Equals compare the same
 * properties one by one and stop at the first difference. EV_AlertasFlagsType keeps one instance
 * of this class, duplicates it through Clone, compares it through these operators and replaces it
 * with a new default instance in GenerateDefaultValues.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.Alertas
{

    /// <summary>
    /// Classe que define o tipo de ação realizado por cada aletar.
    /// </summary>
    [Serializable]
    public class EV_AlertActionsFlagsType
    {
        /// <summary>
        /// Enum com os tipos de ações de alerta possíveis.
        /// </summary>
        public enum EV_AlertTypeEnum : int
        {
            /// <summary>
            /// The values are written out explicitly, so each member keeps the same underlying int
            /// if members are reordered or inserted. == and Equals compare properties through these
            /// ints.
            /// </summary>
            SomenteAviso = 0x00,
            /// <summary>
            /// LimitaTorque is 0x01, the value between SomenteAviso (0) and DesligaTorque (2).
            /// </summary>
            LimitaTorque = 0x01,
            /// <summary>
            /// DesligaTorque (2) is the value the constructor gives every property, so a new
            /// instance does not start at the enum's zero member, SomenteAviso.
            /// </summary>
            DesligaTorque = 0x02,
        }

        /// <summary>
        /// Quantidade de bytes deste type. A ordem deste parâmetro é importante e deve seguir o host do dispositivo.
        /// </summary>
        public static readonly int SIZE_BYTES = 12;
        /// <summary>
        /// Quantidade de bits deste type. A ordem deste parâmetro é importante e deve seguir o host do dispositivo.
        /// </summary>
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;

        /// <summary>
        /// Each property below holds the action for one alert. Clone, operator == and Equals each
        /// list every property by hand, so a new alert property must be added to all three. If
        /// Clone leaves it out, copies get DesligaTorque. If == or Equals leave it out, objects
        /// that differ only in that property still compare equal.
        /// </summary>
        public EV_AlertTypeEnum EV_Msg_Drive_Creeping { get; set; }
        public EV_AlertTypeEnum EV_Msg_CreepingOverRun { get; set; }
        public EV_AlertTypeEnum EV_Msg_ChangedMotorDirection { get; set; }
        public EV_AlertTypeEnum EV_Msg_RechargePosKey { get; set; }
        public EV_AlertTypeEnum EV_Msg_VehicleStatus { get; set; }

        /// <summary>
        /// Group of two properties, set, copied and compared in the same order as their
        /// declarations.
        /// </summary>
        public EV_AlertTypeEnum EV_BrakeBoostHiPress { get; set; }
        public EV_AlertTypeEnum EV_BrakeBoostCompressorFault { get; set; }

        /// <summary>
        /// Group of BMS properties; like every group, each one starts as DesligaTorque.
        /// </summary>
        public EV_AlertTypeEnum EV_BMS_PackTooHot { get; set; }
        public EV_AlertTypeEnum EV_BMS_CellOverVoltage { get; set; }
        public EV_AlertTypeEnum EV_BMS_CellUnderVoltage { get; set; }
        public EV_AlertTypeEnum EV_BMS_HighCurrentCCL { get; set; }
        public EV_AlertTypeEnum EV_BMS_HighCurrentDCL { get; set; }
        public EV_AlertTypeEnum EV_BMS_Comunication { get; set; }
        public EV_AlertTypeEnum EV_BMS_Isolation { get; set; }
        public EV_AlertTypeEnum EV_BMS_CellHighResistence { get; set; }
        public EV_AlertTypeEnum EV_BMS_Interlock { get; set; }

        /// <summary>
        /// Group of OBC properties, handled in the same places as the other groups.
        /// </summary>
        public EV_AlertTypeEnum EV_OBC_PackTooHot { get; set; }
        public EV_AlertTypeEnum EV_OBC_InVoltageError { get; set; }
        public EV_AlertTypeEnum EV_OBC_Comunication { get; set; }
        public EV_AlertTypeEnum EV_OBC_HardwareError { get; set; }
        public EV_AlertTypeEnum EV_OBC_InitState { get; set; }

        /// <summary>
        /// Group of Inverter properties; EV_Inverter_Derate is the last property that Clone, == and
        /// Equals handle.
        /// </summary>
        public EV_AlertTypeEnum EV_Inverter_MotorOverTemp { get; set; }
        public EV_AlertTypeEnum EV_Inverter_OverTemp { get; set; }
        public EV_AlertTypeEnum EV_Inverter_OverVoltage { get; set; }
        public EV_AlertTypeEnum EV_Inverter_UnderVoltage { get; set; }
        public EV_AlertTypeEnum EV_Inverter_OverCurrent { get; set; }
        public EV_AlertTypeEnum EV_Inverter_EncoderFault { get; set; }
        public EV_AlertTypeEnum EV_Inverter_Comunication { get; set; }
        public EV_AlertTypeEnum EV_Inverter_Derate { get; set; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public EV_AlertActionsFlagsType()
        {
            // Every property is set to DesligaTorque here. Without these assignments each property
            // would hold the enum default, SomenteAviso (0). EV_AlertasFlagsType also calls this
            // constructor from its own constructor and from GenerateDefaultValues, so these
            // assignments define its default action settings.
            this.EV_Msg_Drive_Creeping = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Msg_CreepingOverRun = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Msg_ChangedMotorDirection = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Msg_RechargePosKey = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Msg_VehicleStatus = EV_AlertTypeEnum.DesligaTorque;


            this.EV_BrakeBoostHiPress = EV_AlertTypeEnum.DesligaTorque;
            this.EV_BrakeBoostCompressorFault = EV_AlertTypeEnum.DesligaTorque;


            this.EV_BMS_PackTooHot = EV_AlertTypeEnum.DesligaTorque;
            this.EV_BMS_CellOverVoltage = EV_AlertTypeEnum.DesligaTorque;
            this.EV_BMS_CellUnderVoltage = EV_AlertTypeEnum.DesligaTorque;
            this.EV_BMS_HighCurrentCCL = EV_AlertTypeEnum.DesligaTorque;
            this.EV_BMS_HighCurrentDCL = EV_AlertTypeEnum.DesligaTorque;
            this.EV_BMS_Comunication = EV_AlertTypeEnum.DesligaTorque;
            this.EV_BMS_Isolation = EV_AlertTypeEnum.DesligaTorque;
            this.EV_BMS_CellHighResistence = EV_AlertTypeEnum.DesligaTorque;
            this.EV_BMS_Interlock = EV_AlertTypeEnum.DesligaTorque;


            this.EV_OBC_PackTooHot = EV_AlertTypeEnum.DesligaTorque;
            this.EV_OBC_InVoltageError = EV_AlertTypeEnum.DesligaTorque;
            this.EV_OBC_Comunication = EV_AlertTypeEnum.DesligaTorque;
            this.EV_OBC_HardwareError = EV_AlertTypeEnum.DesligaTorque;
            this.EV_OBC_InitState = EV_AlertTypeEnum.DesligaTorque;

            // The Inverter group ends the defaults; no property keeps the enum zero value after
            // construction.
            this.EV_Inverter_MotorOverTemp = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Inverter_OverTemp = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Inverter_OverVoltage = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Inverter_UnderVoltage = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Inverter_OverCurrent = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Inverter_EncoderFault = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Inverter_Comunication = EV_AlertTypeEnum.DesligaTorque;
            this.EV_Inverter_Derate = EV_AlertTypeEnum.DesligaTorque;
        }

        #region IClonable Members

        /// <summary>
        /// Returns a new instance with the same action for every alert. The return type is object,
        /// so callers cast the result; EV_AlertasFlagsType.Clone does this with the as operator.
        /// </summary>
        public object Clone()
        {
            // The new instance starts with every property at DesligaTorque. The assignments that
            // follow overwrite each one with this object's value.
            EV_AlertActionsFlagsType ret = new EV_AlertActionsFlagsType();
            // Enum values are value types, so each assignment copies the value. Changing a
            // property on the clone later does not affect the source.
            ret.EV_Msg_Drive_Creeping = this.EV_Msg_Drive_Creeping;
            ret.EV_Msg_CreepingOverRun = this.EV_Msg_CreepingOverRun;
            ret.EV_Msg_ChangedMotorDirection = this.EV_Msg_ChangedMotorDirection;
            ret.EV_Msg_RechargePosKey = this.EV_Msg_RechargePosKey;
            ret.EV_Msg_VehicleStatus = this.EV_Msg_VehicleStatus;

            ret.EV_BrakeBoostHiPress = this.EV_BrakeBoostHiPress;
            ret.EV_BrakeBoostCompressorFault = this.EV_BrakeBoostCompressorFault;

            ret.EV_BMS_PackTooHot = this.EV_BMS_PackTooHot;
            ret.EV_BMS_CellOverVoltage = this.EV_BMS_CellOverVoltage;
            ret.EV_BMS_CellUnderVoltage = this.EV_BMS_CellUnderVoltage;
            ret.EV_BMS_HighCurrentCCL = this.EV_BMS_HighCurrentCCL;
            ret.EV_BMS_HighCurrentDCL = this.EV_BMS_HighCurrentDCL;
            ret.EV_BMS_Comunication = this.EV_BMS_Comunication;
            ret.EV_BMS_Isolation = this.EV_BMS_Isolation;
            ret.EV_BMS_CellHighResistence = this.EV_BMS_CellHighResistence;
            ret.EV_BMS_Interlock = this.EV_BMS_Interlock;

            ret.EV_OBC_PackTooHot = this.EV_OBC_PackTooHot;
            ret.EV_OBC_InVoltageError = this.EV_OBC_InVoltageError;
            ret.EV_OBC_Comunication = this.EV_OBC_Comunication;
            ret.EV_OBC_HardwareError = this.EV_OBC_HardwareError;
            ret.EV_OBC_InitState = this.EV_OBC_InitState;

            ret.EV_Inverter_MotorOverTemp = this.EV_Inverter_MotorOverTemp;
            ret.EV_Inverter_OverTemp = this.EV_Inverter_OverTemp;
            ret.EV_Inverter_OverVoltage = this.EV_Inverter_OverVoltage;
            ret.EV_Inverter_UnderVoltage = this.EV_Inverter_UnderVoltage;
            ret.EV_Inverter_OverCurrent = this.EV_Inverter_OverCurrent;
            ret.EV_Inverter_EncoderFault = this.EV_Inverter_EncoderFault;
            ret.EV_Inverter_Comunication = this.EV_Inverter_Comunication;
            ret.EV_Inverter_Derate = this.EV_Inverter_Derate;

            // Example: if the source has EV_BMS_Isolation set to LimitaTorque and everything else
            // at the default, the clone has the same values, so source == clone returns true.
            return ret;
        }

        #endregion


        #region Operadores

        /// <summary>
        /// Compares two instances by value rather than by reference. EV_AlertasFlagsType relies on
        /// this operator when it compares its EV_AlertActionsFlags properties.
        /// </summary>
        public static bool operator ==(EV_AlertActionsFlagsType objeto1, EV_AlertActionsFlagsType objeto2)
        {
            // Returns true when both arguments are the same instance, and also when both are null.
            if (object.ReferenceEquals(objeto1, objeto2)) return true;

            // The casts to object make these null checks compare references. Writing objeto1 ==
            // null would call this operator again and recurse without end. By this point at most
            // one argument can be null, so a single null argument returns false.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            // Each check returns false at the first property that differs. Example: two new
            // instances are equal, but if one of them has EV_Msg_Drive_Creeping set to
            // SomenteAviso (0) and the other keeps DesligaTorque (2), this line returns false.
            if (objeto1.EV_Msg_Drive_Creeping != objeto2.EV_Msg_Drive_Creeping) return false;
            if (objeto1.EV_Msg_CreepingOverRun != objeto2.EV_Msg_CreepingOverRun) return false;
            if (objeto1.EV_Msg_ChangedMotorDirection != objeto2.EV_Msg_ChangedMotorDirection) return false;
            if (objeto1.EV_Msg_RechargePosKey != objeto2.EV_Msg_RechargePosKey) return false;
            if (objeto1.EV_Msg_VehicleStatus != objeto2.EV_Msg_VehicleStatus) return false;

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

            // Reached only when every listed property matches.
            return true;
        }

        /// <summary>
        /// Defined as the exact negation of ==, so the two operators always give opposite results
        /// for the same pair, including null arguments.
        /// </summary>
        public static bool operator !=(EV_AlertActionsFlagsType objeto1, EV_AlertActionsFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Repeats the property-by-property comparison of == for calls through object, such as
        /// Equals on a reference typed as object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Returns true when obj is this same instance.
            if(object.ReferenceEquals(this, obj)) return true;

            // obj is cast directly to this type. A null obj stays null after the cast and returns
            // false at the check below.
            EV_AlertActionsFlagsType objeto2 = (EV_AlertActionsFlagsType)obj;
            if (((object)this == null) || ((object)objeto2 == null))
                return false;

            // Same order and the same properties as in operator ==, so Equals and == agree for any
            // two instances of this type.
            if (EV_Msg_Drive_Creeping != objeto2.EV_Msg_Drive_Creeping) return false;
            if (EV_Msg_CreepingOverRun != objeto2.EV_Msg_CreepingOverRun) return false;
            if (EV_Msg_ChangedMotorDirection != objeto2.EV_Msg_ChangedMotorDirection) return false;
            if (EV_Msg_RechargePosKey != objeto2.EV_Msg_RechargePosKey) return false;
            if (EV_Msg_VehicleStatus != objeto2.EV_Msg_VehicleStatus) return false;

            if (EV_BrakeBoostHiPress != objeto2.EV_BrakeBoostHiPress) return false;
            if (EV_BrakeBoostCompressorFault != objeto2.EV_BrakeBoostCompressorFault) return false;

            if (EV_BMS_PackTooHot != objeto2.EV_BMS_PackTooHot) return false;
            if (EV_BMS_CellOverVoltage != objeto2.EV_BMS_CellOverVoltage) return false;
            if (EV_BMS_CellUnderVoltage != objeto2.EV_BMS_CellUnderVoltage) return false;
            if (EV_BMS_HighCurrentCCL != objeto2.EV_BMS_HighCurrentCCL) return false;
            if (EV_BMS_HighCurrentDCL != objeto2.EV_BMS_HighCurrentDCL) return false;
            if (EV_BMS_Comunication != objeto2.EV_BMS_Comunication) return false;
            if (EV_BMS_Isolation != objeto2.EV_BMS_Isolation) return false;
            if (EV_BMS_CellHighResistence != objeto2.EV_BMS_CellHighResistence) return false;
            if (EV_BMS_Interlock != objeto2.EV_BMS_Interlock) return false;

            if (EV_OBC_PackTooHot != objeto2.EV_OBC_PackTooHot) return false;
            if (EV_OBC_InVoltageError != objeto2.EV_OBC_InVoltageError) return false;
            if (EV_OBC_Comunication != objeto2.EV_OBC_Comunication) return false;
            if (EV_OBC_HardwareError != objeto2.EV_OBC_HardwareError) return false;
            if (EV_OBC_InitState != objeto2.EV_OBC_InitState) return false;

            if (EV_Inverter_MotorOverTemp != objeto2.EV_Inverter_MotorOverTemp) return false;
            if (EV_Inverter_OverTemp != objeto2.EV_Inverter_OverTemp) return false;
            if (EV_Inverter_OverVoltage != objeto2.EV_Inverter_OverVoltage) return false;
            if (EV_Inverter_UnderVoltage != objeto2.EV_Inverter_UnderVoltage) return false;
            if (EV_Inverter_OverCurrent != objeto2.EV_Inverter_OverCurrent) return false;
            if (EV_Inverter_EncoderFault != objeto2.EV_Inverter_EncoderFault) return false;
            if (EV_Inverter_Comunication != objeto2.EV_Inverter_Comunication) return false;
            if (EV_Inverter_Derate != objeto2.EV_Inverter_Derate) return false;

            // True only when all the listed properties match those of objeto2.
            return true;
        }

        /// <summary>
        /// Returns the hash from the base object implementation; none of the alert properties feed
        /// into it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

    }
}
