using System;
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.Configuration.Alertas
{
    /// <summary>
    /// Classe para armanzenar os bytes de configuração de alertas
    /// </summary>
    [Serializable]
    public class EV_AlertasFlagsType
    {

        /// <summary>
        /// Quantidade de bytes deste type. A ordem deste parâmetro é importante e deve seguir o host do dispositivo.
        /// </summary>
        public static readonly int SIZE_BYTES = 4;
        /// <summary>
        /// Quantidade de bits deste type. A ordem deste parâmetro é importante e deve seguir o host do dispositivo.
        /// </summary>
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;

        /// <summary>
        /// Configuração da habilitação dos alertas.
        /// Quantidade de bytes: EV_AlertEnabledFlags.SIZE_BYTES.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public EV_AlertEnabledFlagsType EV_AlertEnabledFlags { get; set; }


        /// <summary>
        /// Configuração da ação de cada alerta habilitado.
        /// Quantidade de bytes: EV_AlertActionsFlags.SIZE_BYTES (12)
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public EV_AlertActionsFlagsType EV_AlertActionsFlags { get; set; }


        /// <summary>
        /// Configuração para cada alerta habilitado, o estado que é atribuído na saida de anunciação do alerta.
        /// Quantidade de bytes: EV_AlertOutputFlags.SIZE_BYTES.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public EV_AlertOutputEnableFlagsType EV_AlertOutputFlags { get; set; }

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        public EV_AlertasFlagsType()
        {
            // All three parts are created here, so none is null right after construction. Clone
            // and the comparisons dereference them without checks.
            this.EV_AlertEnabledFlags = new EV_AlertEnabledFlagsType();
            this.EV_AlertActionsFlags = new EV_AlertActionsFlagsType();
            this.EV_AlertOutputFlags = new EV_AlertOutputEnableFlagsType();
        }

        #region ICloneable Members

        /// <summary>
        /// Método para clonar a classe
        /// </summary>
        public object Clone()
        {
            // Each part is copied through its own Clone instead of by assigning the reference. If
            // a part was set to null through its public setter, the Clone call on it throws
            // NullReferenceException.
            EV_AlertasFlagsType ret = new EV_AlertasFlagsType();
            ret.EV_AlertEnabledFlags = this.EV_AlertEnabledFlags.Clone() as EV_AlertEnabledFlagsType;
            ret.EV_AlertActionsFlags = this.EV_AlertActionsFlags.Clone() as EV_AlertActionsFlagsType;
            ret.EV_AlertOutputFlags = this.EV_AlertOutputFlags.Clone() as EV_AlertOutputEnableFlagsType;
            return ret;
        }

        #endregion

        #region Operadores

        public static bool operator ==(EV_AlertasFlagsType objeto1, EV_AlertasFlagsType objeto2)
        {
            if (object.ReferenceEquals(objeto1, objeto2)) return true;

            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            // These use the part types' own operators. For EV_AlertActionsFlagsType that is the
            // field-by-field comparison, so two separately built actions objects with the same
            // values compare as equal.
            if (objeto1.EV_AlertEnabledFlags != objeto2.EV_AlertEnabledFlags) return false;
            if (objeto1.EV_AlertActionsFlags != objeto2.EV_AlertActionsFlags) return false;
            if (objeto1.EV_AlertOutputFlags != objeto2.EV_AlertOutputFlags) return false;

            return true;
        }

        public static bool operator !=(EV_AlertasFlagsType objeto1, EV_AlertasFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public override bool Equals(object obj)
        {
            if(object.ReferenceEquals(this, obj)) return true;

            // A null obj casts to null and makes Equals return false.
            EV_AlertasFlagsType objeto2 = (EV_AlertasFlagsType)obj;
            if (((object)this == null) || ((object)objeto2 == null))
                return false;

            if (EV_AlertEnabledFlags != objeto2.EV_AlertEnabledFlags) return false;
            if (EV_AlertActionsFlags != objeto2.EV_AlertActionsFlags) return false;
            if (EV_AlertOutputFlags != objeto2.EV_AlertOutputFlags) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Método que restaura os valores default
        /// </summary>
        public void GenerateDefaultValues()
        {
            // The parts are replaced with new instances, not reset in place, so code still holding
            // the old part objects keeps the old values. The defaults come from each part's
            // constructor; for the actions, every alert gets DesligaTorque.
            this.EV_AlertEnabledFlags = new EV_AlertEnabledFlagsType();
            this.EV_AlertActionsFlags = new EV_AlertActionsFlagsType();
            this.EV_AlertOutputFlags = new EV_AlertOutputEnableFlagsType();
        }
    }
}
