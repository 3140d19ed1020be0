/*
 * Holds five on/off settings for EV state and DC-DC control in a serializable class whose
 * constructor clears them all to false. Clone copies each flag into a new instance, == compares
 * them after reference and null checks, and != negates ==. Equals repeats the comparison with
 * bool.Equals, which gives the same result as != on booleans.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class EV_DcDcFlags
    {
        public Boolean EV_AlwaysOnChargingState { get; set; }
        public Boolean EV_AlwaysOnReadyState { get; set; }
        public Boolean DCDC_Ctrl_EN { get; set; }

        public Boolean DCDC_DCL_Lock { get; set; }

        public Boolean DCDC_VoltageControlOnReady { get; set; }

       
        public EV_DcDcFlags()
        {
            EV_AlwaysOnChargingState = false;
            EV_AlwaysOnReadyState = false;
            DCDC_Ctrl_EN = false;
            DCDC_DCL_Lock=false;
	        DCDC_VoltageControlOnReady = false;
        }

        /// <summary>
        /// Returned as Object, so callers cast it back. Each flag is a bool, so the copy is
        /// independent of the source. Any new flag needs its own line here to survive cloning.
        /// </summary>
        public Object Clone()
        {
            EV_DcDcFlags clone = new EV_DcDcFlags();

            clone.EV_AlwaysOnChargingState = this.EV_AlwaysOnChargingState;
            clone.EV_AlwaysOnReadyState = this.EV_AlwaysOnReadyState;
            clone.DCDC_Ctrl_EN = this.DCDC_Ctrl_EN;
            clone.DCDC_DCL_Lock = this.DCDC_DCL_Lock;
            clone.DCDC_VoltageControlOnReady = this.DCDC_VoltageControlOnReady;            

            return clone;
        }



        public static bool operator !=(EV_DcDcFlags objeto1, EV_DcDcFlags objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Two nulls give true through the reference check, and one null gives false. Otherwise all
        /// five flags must match, and the first mismatch ends the comparison.
        /// </summary>
        public static bool operator ==(EV_DcDcFlags objeto1, EV_DcDcFlags objeto2)
        {

            //Compara si la Referencia de memoria es la misma
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            //Valida si existe un valor null
            if ((objeto1 is null) || (objeto2 is null))
                return false;

            if (objeto1.EV_AlwaysOnChargingState != objeto2.EV_AlwaysOnChargingState)
                return false;
            if (objeto1.EV_AlwaysOnReadyState != objeto2.EV_AlwaysOnReadyState)
                return false;
            if (objeto1.DCDC_Ctrl_EN != objeto2.DCDC_Ctrl_EN)
                return false;
            if (objeto1.DCDC_DCL_Lock != objeto2.DCDC_DCL_Lock)
                return false;
            if (objeto1.DCDC_VoltageControlOnReady != objeto2.DCDC_VoltageControlOnReady)
                return false;            

            return true;
        }

        /// <summary>
        /// Here this == obj is a reference comparison because obj is typed Object. Otherwise obj
        /// must be null or an EV_DcDcFlags, since the cast below throws InvalidCastException for
        /// any other type.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (this == obj)
            {
                return true;
            }
            else
            {
                EV_DcDcFlags comparador = (EV_DcDcFlags)obj;
                //Valida si existe un valor null
                if ((this is null) || (comparador is null))
                    return false;

                if (!this.EV_AlwaysOnChargingState.Equals(comparador.EV_AlwaysOnChargingState))
                    return false;
                if (!this.EV_AlwaysOnReadyState.Equals(comparador.EV_AlwaysOnReadyState))
                    return false;
                if (!this.DCDC_Ctrl_EN.Equals(comparador.DCDC_Ctrl_EN))
                    return false;
                if (!this.DCDC_DCL_Lock.Equals(comparador.DCDC_DCL_Lock))
                    return false;
                if (!this.DCDC_VoltageControlOnReady.Equals(comparador.DCDC_VoltageControlOnReady))
                    return false;                

                return true;
            }
        }

        /// <summary>
        /// Comes from the base Object implementation, not from the five flags.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
