/*
 * Holds the switch and mode settings for an eGate configuration as a serializable set of booleans,
 * values from three nested enums and one integer. The constructor gives every property a default,
 * and Clone copies each of them into a fresh instance. The == operator compares them one by one
 * after a reference check and a null check, and != is its negation. Equals does its own
 * property-by-property comparison in the same order. Every property is a value type, so a clone
 * shares no state with its source.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class EGateFlagsType
    {

        /// <summary>
        /// Members after the first take consecutive values, so Gear_RPM is 1 and SpeedBased is 5.
        /// Inserting or reordering members changes the number behind existing names wherever these
        /// values are stored as integers.
        /// </summary>
        public enum EgateCtrlModeEnum {Time_After_2step=0, Gear_RPM, Gear_Time, Single, RPM, SpeedBased }

        /// <summary>
        /// Numbered the same way, from Single_eGate at 0 up to Blower_bypass at 4.
        /// </summary>
        public enum EgateCtrlOperationType {Single_eGate=0, Dual_eGate, Single_eGate_internal, Dual_eGate_internal, Blower_bypass }        

        /// <summary>
        /// Mode_Fixed is 0 and Table_Pos_RPM is 1.
        /// </summary>
        public enum EgateIdlePosMode { Mode_Fixed = 0, Table_Pos_RPM }
        public Boolean Enabled { get; set; }
        // eGate Operation Mode
        public EgateCtrlModeEnum Mode { get; set; }
        public EgateCtrlOperationType OperationType { get; set; }
        public Boolean BoostPlus_En { get; set; }
        public Boolean BoostPlus_BtnAct_12V { get; set; }

        /// <summary>
        /// Plain integer with no range check here; the constructor starts it at 21.
        /// </summary>
        public Int32 ControlReaction { get; set; }

        public Boolean ALS_En { get; set; }
        public Boolean OffSet_En { get; set; }     
        public Boolean IdlePos_En { get; set; }
        public EgateIdlePosMode IdlePos_Mode { get; set; }
        public Boolean Map_PosCtrl { get; set; }
        public Boolean EGate1_Calibrated { get; set; }
        public Boolean EGate2_Calibrated { get; set; }
        public Boolean IntegralWindUp_En { get; set; }
        public Boolean Vago00 { get; set; }
        public Boolean PosProtect_Off { get; set; }        
        public Boolean EGatePreLoadClosed_En { get; set; }
        public Boolean CorrectionByTPS_En { get; set; }

        /// <summary>
        /// Defaults for a new configuration: every flag off and every enum at its first member,
        /// except ControlReaction, which starts at 21, and IntegralWindUp_En and Vago00, which
        /// start true.
        /// </summary>
        public EGateFlagsType()
        {
            Enabled = false;
            Mode = EgateCtrlModeEnum.Time_After_2step;
            OperationType = EgateCtrlOperationType.Single_eGate;
            BoostPlus_En = false;
            BoostPlus_BtnAct_12V = false;
            ControlReaction = 21;
            ALS_En = false;
            OffSet_En = false;
            IdlePos_En = false;
            IdlePos_Mode = EgateIdlePosMode.Mode_Fixed;
            Map_PosCtrl = false;
            EGate1_Calibrated = false;
            EGate2_Calibrated = false;
            IntegralWindUp_En = true;
            Vago00 = true;
            PosProtect_Off = false;           
            EGatePreLoadClosed_En = false;
            CorrectionByTPS_En = false;
        }

        /// <summary>
        /// Builds a default instance, then overwrites all eighteen properties from this one. The
        /// result is typed Object, so callers cast it back. A property added to the class must also
        /// be copied here, or the clone keeps the constructor default for it.
        /// </summary>
        public Object Clone()
        {
            EGateFlagsType clone = new EGateFlagsType();

            clone.Enabled = this.Enabled;
            clone.Mode = this.Mode;
            clone.OperationType = this.OperationType;
            clone.BoostPlus_En = this.BoostPlus_En;
            clone.BoostPlus_BtnAct_12V = this.BoostPlus_BtnAct_12V;
            clone.ControlReaction = this.ControlReaction;
            clone.ALS_En = this.ALS_En;
            clone.OffSet_En = this.OffSet_En;
            clone.IdlePos_En = this.IdlePos_En;
            clone.IdlePos_Mode = this.IdlePos_Mode;
            clone.Map_PosCtrl = this.Map_PosCtrl;
            clone.EGate1_Calibrated = this.EGate1_Calibrated;
            clone.EGate2_Calibrated = this.EGate2_Calibrated;
            clone.IntegralWindUp_En = this.IntegralWindUp_En;
            clone.Vago00 = this.Vago00;
            clone.PosProtect_Off = this.PosProtect_Off;
            clone.EGatePreLoadClosed_En = this.EGatePreLoadClosed_En;
            clone.CorrectionByTPS_En = this.CorrectionByTPS_En;

            return clone;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators always agree, including on null
        /// operands.
        /// </summary>
        public static bool operator !=(EGateFlagsType objeto1, EGateFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Value equality over all eighteen properties, checked in declaration order and stopping
        /// at the first difference. Two null references compare equal through the reference check,
        /// while one null and one instance compare unequal. A property added to the class is
        /// ignored here until a matching check is added.
        /// </summary>
        public static bool operator ==(EGateFlagsType objeto1, EGateFlagsType objeto2)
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
            if (objeto1.Mode != objeto2.Mode)
                return false;
            if (objeto1.OperationType != objeto2.OperationType)
                return false;
            if (objeto1.BoostPlus_En != objeto2.BoostPlus_En)
                return false;
            if (objeto1.BoostPlus_BtnAct_12V != objeto2.BoostPlus_BtnAct_12V)
                return false;
            if (objeto1.ControlReaction != objeto2.ControlReaction)
                return false;
            if (objeto1.ALS_En != objeto2.ALS_En)
                return false;
            if (objeto1.OffSet_En != objeto2.OffSet_En)
                return false;
            if (objeto1.IdlePos_En != objeto2.IdlePos_En)
                return false;
            if (objeto1.IdlePos_Mode != objeto2.IdlePos_Mode)
                return false;
            if (objeto1.Map_PosCtrl != objeto2.Map_PosCtrl)
                return false;
            if (objeto1.EGate1_Calibrated != objeto2.EGate1_Calibrated)
                return false;
            if (objeto1.EGate2_Calibrated != objeto2.EGate2_Calibrated)
                return false;
            if (objeto1.IntegralWindUp_En != objeto2.IntegralWindUp_En)
                return false;
            if (objeto1.Vago00 != objeto2.Vago00)
                return false;
            if (objeto1.PosProtect_Off != objeto2.PosProtect_Off)
                return false;
            if (objeto1.EGatePreLoadClosed_En != objeto2.EGatePreLoadClosed_En)
                return false;
            if (objeto1.CorrectionByTPS_En != objeto2.CorrectionByTPS_En)
                return false;

            return true;
        }

        /// <summary>
        /// Because obj is typed Object, this == obj uses reference comparison, not the overloaded
        /// operator. A distinct but identical instance therefore falls through to the explicit
        /// checks below.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (this == obj)
            {
                return true;
            }
            else
            {
                // The cast requires obj to be null or an EGateFlagsType; any other type throws
                // InvalidCastException. A null obj yields a null comparador, which returns false
                // below.
                EGateFlagsType comparador = (EGateFlagsType)obj;
                //Valida si existe un valor null
                if ((this is null) || (comparador is null))
                    return false;

                if (Enabled != comparador.Enabled)
                    return false;
                if (Mode != comparador.Mode)
                    return false;
                if (OperationType !=comparador.OperationType)
                    return false;
                if (BoostPlus_En != comparador.BoostPlus_En)
                    return false;
                if (BoostPlus_BtnAct_12V != comparador.BoostPlus_BtnAct_12V)
                    return false;
                if (ControlReaction != comparador.ControlReaction)
                    return false;
                if (ALS_En != comparador.ALS_En)
                    return false;
                if (OffSet_En != comparador.OffSet_En)
                    return false;
                if (IdlePos_En != comparador.IdlePos_En)
                    return false;
                if (IdlePos_Mode != comparador.IdlePos_Mode)
                    return false;
                if (Map_PosCtrl != comparador.Map_PosCtrl)
                    return false;
                if (EGate1_Calibrated != comparador.EGate1_Calibrated)
                    return false;
                if (EGate2_Calibrated != comparador.EGate2_Calibrated)
                    return false;
                if (IntegralWindUp_En != comparador.IntegralWindUp_En)
                    return false;
                if (Vago00 != comparador.Vago00)
                    return false;
                if (PosProtect_Off != comparador.PosProtect_Off)
                    return false;
                if (EGatePreLoadClosed_En != comparador.EGatePreLoadClosed_En)
                     return false;
                if (CorrectionByTPS_En != comparador.CorrectionByTPS_En)
                     return false;

                return true;
            }
        }

        /// <summary>
        /// Taken from the base Object implementation, so it does not depend on any of the compared
        /// properties.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

}
