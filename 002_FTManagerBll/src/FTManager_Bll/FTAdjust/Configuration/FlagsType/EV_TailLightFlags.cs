/*
 * Holds a single tail-light control switch as a serializable settings object that starts off.
 * Clone copies the switch, and ==, != and Equals compare it by value.
 */
using System;
namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class EV_TailLightFlags
    {

        #region Propriedades
        public bool TailLightControl { get; set; }
        #endregion Propriedades

        #region Construtor
        public EV_TailLightFlags()
        {
            this.TailLightControl = false;
        }
        #endregion Construtor

        #region Métodos
        public object Clone()
        {
            EV_TailLightFlags objetoATrocar = new EV_TailLightFlags();
            objetoATrocar.TailLightControl = this.TailLightControl;
            return (object)objetoATrocar;
        }

        public static bool operator !=(EV_TailLightFlags objeto1, EV_TailLightFlags objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Same reference or both null returns true, exactly one null returns false, and otherwise
        /// the result is whether the two TailLightControl values match.
        /// </summary>
        public static bool operator ==(EV_TailLightFlags objeto1, EV_TailLightFlags objeto2)
        {
            //Se eles são um mesmo objeto na memória
            if (ReferenceEquals(objeto1, objeto2)) { return true; }
            //Se algum dos dois não é preenchido
            if (((object)objeto1 == null) || ((object)objeto2 == null)) { return false; }
            if (!(objeto1.TailLightControl.Equals(objeto2.TailLightControl))) return false;
            return true;

        }

        public override bool Equals(Object obj)
        {
            //Verifica se a referencia é identica
            if (ReferenceEquals(this, obj))
                return true;

            // A direct cast: null returns false below, but an argument of another type throws
            // InvalidCastException here.
            EV_TailLightFlags objeto2 = (EV_TailLightFlags)obj;

            //Se um deles ou os dois é nulo
            if (((object)this == null) || ((object)objeto2 == null)) { return false; }

            if (!(TailLightControl.Equals(objeto2.TailLightControl))) return false;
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
