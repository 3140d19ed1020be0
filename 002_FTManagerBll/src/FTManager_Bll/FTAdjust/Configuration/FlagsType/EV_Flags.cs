/*
 * Holds eight EV-related switches as a serializable settings object, and all start false. Clone
 * copies every switch into a new instance. The == operator and Equals compare the switches one by
 * one and stop at the first mismatch, and != negates ==. Because every default is false, two
 * freshly constructed instances compare equal.
 */
using System;
namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class EV_Flags
    {

        #region Propriedades
        public bool EV_PowerShift_Enable { get; set; }
        public bool EV_CalcMetrics { get; set; }
        public bool EV_CVW500_TorqueMode_En { get; set; }
        public bool EV_TorqueReverseSignal { get; set; }
        public bool EV_Broadcast_Stellantis_En { get; set; }
        public bool EV_ChargeOffDashBT_En { get; set; }
        public bool EV_ChargeOffInput_En { get; set; }
        public bool EV_ChargeOffInput_Inv { get; set; }
        #endregion Propriedades

        #region Construtor
        /// <summary>
        /// Every switch is set to false, which matches the C# default for bool. The assignments
        /// keep the starting values visible and give Clone a known baseline to overwrite.
        /// </summary>
        public EV_Flags()
        {
            this.EV_PowerShift_Enable = false;
            this.EV_CalcMetrics = false;
            this.EV_CVW500_TorqueMode_En = false;
            this.EV_TorqueReverseSignal = false;
            this.EV_Broadcast_Stellantis_En = false;
            this.EV_ChargeOffDashBT_En = false;
            this.EV_ChargeOffInput_En = false;
            this.EV_ChargeOffInput_Inv = false;
        }
        #endregion Construtor

        #region Métodos
        /// <summary>
        /// Starts from a default instance and copies each of the eight switches. An EV_ switch
        /// missing from this list would come out false in every copy.
        /// </summary>
        public object Clone()
        {
            EV_Flags objetoATrocar = new EV_Flags();
            objetoATrocar.EV_PowerShift_Enable = this.EV_PowerShift_Enable;
            objetoATrocar.EV_CalcMetrics = this.EV_CalcMetrics;
            objetoATrocar.EV_CVW500_TorqueMode_En = this.EV_CVW500_TorqueMode_En;
            objetoATrocar.EV_TorqueReverseSignal = this.EV_TorqueReverseSignal;
            objetoATrocar.EV_Broadcast_Stellantis_En = this.EV_Broadcast_Stellantis_En;
            objetoATrocar.EV_ChargeOffDashBT_En = this.EV_ChargeOffDashBT_En;
            objetoATrocar.EV_ChargeOffInput_En = this.EV_ChargeOffInput_En;
            objetoATrocar.EV_ChargeOffInput_Inv = this.EV_ChargeOffInput_Inv;

            return (object)objetoATrocar;
        }

        /// <summary>
        /// Negates ==, so null != null is false and an instance != null is true.
        /// </summary>
        public static bool operator !=(EV_Flags objeto1, EV_Flags objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Same reference, or both null, returns true. Exactly one null returns false. Otherwise
        /// the eight switches are compared in declaration order. For example, if only
        /// EV_ChargeOffInput_Inv differs, the first seven checks pass and the eighth returns false.
        /// </summary>
        public static bool operator ==(EV_Flags objeto1, EV_Flags objeto2)
        {
            //Se eles são um mesmo objeto na memória
            if (ReferenceEquals(objeto1, objeto2)) { return true; }
            //Se algum dos dois não é preenchido
            if (((object)objeto1 == null) || ((object)objeto2 == null)) { return false; }
            if (!(objeto1.EV_PowerShift_Enable.Equals(objeto2.EV_PowerShift_Enable))) return false;
            if (!(objeto1.EV_CalcMetrics.Equals(objeto2.EV_CalcMetrics))) return false;
            if (!(objeto1.EV_CVW500_TorqueMode_En.Equals(objeto2.EV_CVW500_TorqueMode_En))) return false;
            if (!(objeto1.EV_TorqueReverseSignal.Equals(objeto2.EV_TorqueReverseSignal))) return false;
            if (!(objeto1.EV_Broadcast_Stellantis_En.Equals(objeto2.EV_Broadcast_Stellantis_En))) return false;
            if (!(objeto1.EV_ChargeOffDashBT_En.Equals(objeto2.EV_ChargeOffDashBT_En))) return false;
            if (!(objeto1.EV_ChargeOffInput_En.Equals(objeto2.EV_ChargeOffInput_En))) return false;
            if (!(objeto1.EV_ChargeOffInput_Inv.Equals(objeto2.EV_ChargeOffInput_Inv))) return false;

            return true;

        }

        /// <summary>
        /// Mirrors the == operator's switch list, so a.Equals(b) agrees with a == b when a is
        /// non-null and b is an EV_Flags or null.
        /// </summary>
        public override bool Equals(Object obj)
        {
            //Verifica se a referencia é identica
            if (ReferenceEquals(this, obj))
                return true;

            // A direct cast: a null argument returns false below, while an argument of another
            // type throws InvalidCastException instead of returning false.
            EV_Flags objeto2 = (EV_Flags)obj;

            //Se um deles ou os dois é nulo
            if (((object)this == null) || ((object)objeto2 == null)) { return false; }

            if (!(EV_PowerShift_Enable.Equals(objeto2.EV_PowerShift_Enable))) return false;
            if (!(EV_CalcMetrics.Equals(objeto2.EV_CalcMetrics))) return false;
            if (!(EV_CVW500_TorqueMode_En.Equals(objeto2.EV_CVW500_TorqueMode_En))) return false;
            if (!(EV_TorqueReverseSignal.Equals(objeto2.EV_TorqueReverseSignal))) return false;
            if (!(EV_Broadcast_Stellantis_En.Equals(objeto2.EV_Broadcast_Stellantis_En))) return false;
            if (!(EV_ChargeOffDashBT_En.Equals(objeto2.EV_ChargeOffDashBT_En))) return false;
            if (!(EV_ChargeOffInput_En.Equals(objeto2.EV_ChargeOffInput_En))) return false;
            if (!(EV_ChargeOffInput_Inv.Equals(objeto2.EV_ChargeOffInput_Inv))) return false;

            return true;
        }

        // Override the Object.GetHashCode() method:
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Métodos
    }
}
