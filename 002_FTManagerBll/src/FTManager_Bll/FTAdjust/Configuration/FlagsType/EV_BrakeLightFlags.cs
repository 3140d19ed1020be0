/*
 * Holds two brake-light control switches as a serializable settings object, and both start off.
 * Clone copies both switches into a new instance. The == operator and Equals compare them by
 * value, and != is defined as the negation of ==.
 */
using System;
namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class EV_BrakeLightFlags
    {

        #region Propriedades
        public bool BreaklightControlByPedal { get; set; }
        public bool BreaklightControlByEvRegen { get; set; }
        #endregion Propriedades

        #region Construtor
        public EV_BrakeLightFlags()
        {
            this.BreaklightControlByPedal = false;
            this.BreaklightControlByEvRegen = false;
        }
        #endregion Construtor

        #region Métodos
        /// <summary>
        /// Creates a default instance and overwrites both switches, so the copy matches this object
        /// but is a separate reference. Callers cast the returned object back to
        /// EV_BrakeLightFlags.
        /// </summary>
        public object Clone()
        {
            EV_BrakeLightFlags objetoATrocar = new EV_BrakeLightFlags();
            objetoATrocar.BreaklightControlByPedal = this.BreaklightControlByPedal;
            objetoATrocar.BreaklightControlByEvRegen = this.BreaklightControlByEvRegen;
            return (object)objetoATrocar;
        }

        public static bool operator !=(EV_BrakeLightFlags objeto1, EV_BrakeLightFlags objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Equal when both arguments are the same reference (including both null), or when both are
        /// non-null and both switches match. The object casts in the null test avoid calling this
        /// operator again.
        /// </summary>
        public static bool operator ==(EV_BrakeLightFlags objeto1, EV_BrakeLightFlags objeto2)
        {
            //Se eles são um mesmo objeto na memória
            if (ReferenceEquals(objeto1, objeto2)) { return true; }
            //Se algum dos dois não é preenchido
            if (((object)objeto1 == null) || ((object)objeto2 == null)) { return false; }
            if (!(objeto1.BreaklightControlByPedal.Equals(objeto2.BreaklightControlByPedal))) return false;
            if (!(objeto1.BreaklightControlByEvRegen.Equals(objeto2.BreaklightControlByEvRegen))) return false;
            return true;

        }

        public override bool Equals(Object obj)
        {
            //Verifica se a referencia é identica
            if (ReferenceEquals(this, obj))
                return true;

            // A direct cast, not as. A null argument becomes null and returns false below, but an
            // object of any other type throws InvalidCastException here.
            EV_BrakeLightFlags objeto2 = (EV_BrakeLightFlags)obj;

            //Se um deles ou os dois é nulo
            if (((object)this == null) || ((object)objeto2 == null)) { return false; }

            if (!(BreaklightControlByPedal.Equals(objeto2.BreaklightControlByPedal))) return false;
            if (!(BreaklightControlByEvRegen.Equals(objeto2.BreaklightControlByEvRegen))) return false;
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
