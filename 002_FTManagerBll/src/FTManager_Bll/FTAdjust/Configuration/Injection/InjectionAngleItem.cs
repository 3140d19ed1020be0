/*
 * Holds one injection angle entry: an output choice Saida, a choice Bancada and a double Angulo.
 * Clone copies all three fields, and == and Equals compare them in the order Saida, Bancada,
 * Angulo. A new item starts with Saida_01, Bancada at its zero value Desativado, and Angulo 0. The
 * != operator negates ==, so the two operators always give opposite answers.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.Injection
{
    [Serializable]
    public class InjectionAngleItem
    {
        #region Properties

        public InjSaida Saida { get; set; }
        public InjBancada Bancada { get; set; }
     
             
        public double Angulo { get; set; }
                
        #endregion Properties

        #region Constructor

        public InjectionAngleItem()
        {
            // Only Saida is set. Bancada is left at default(InjBancada), which is Desativado
            // because it is the first member, with value 0.
            this.Saida = InjSaida.Saida_01;          
        }

        #endregion Constructor

        #region Public Methods

        public object Clone()
        {
            InjectionAngleItem ignItem = new InjectionAngleItem();

            ignItem.Saida = this.Saida;
            ignItem.Bancada = this.Bancada;                      
            ignItem.Angulo = this.Angulo;

            return ignItem;
        }

        public static bool operator !=(InjectionAngleItem objeto1, InjectionAngleItem objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public static bool operator ==(InjectionAngleItem objeto1, InjectionAngleItem objeto2)
        {

            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (objeto1.Saida != objeto2.Saida) return false;
            if (objeto1.Bancada != objeto2.Bancada) return false;
          
            if (objeto1.Angulo != objeto2.Angulo) return false;

            return true;
        }

        public override bool Equals(object obj)
        {

            // If both are null, or both are same instance, return true.
            if ((object)this == obj)
            {
                return true;
            }
            // A null obj yields a null objeto2 and a false result below, while this itself cannot
            // be null inside an instance call.
            InjectionAngleItem objeto2 = (InjectionAngleItem)obj;
            InjectionAngleItem objeto1 = this;
            // If one is null, but not both, return false.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            if (!objeto1.Saida.Equals(objeto2.Saida)) return false;
            if (!objeto1.Bancada.Equals(objeto2.Bancada)) return false;
          
            if (!objeto1.Angulo.Equals(objeto2.Angulo)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Implicit numbering gives None 0 and Saida_01 to Saida_12 the values 1 to 12. Each
        /// member's number therefore matches its suffix, as long as the declaration order is kept.
        /// </summary>
        public enum InjSaida
        {
            None,
            Saida_01,
            Saida_02,
            Saida_03,
            Saida_04,
            Saida_05,
            Saida_06,
            Saida_07,
            Saida_08,
            Saida_09,
            Saida_10,
            Saida_11,
            Saida_12            
        }

        /// <summary>
        /// By declaration order, Desativado is 0, Bancada_A is 1 and Bancada_B is 2.
        /// </summary>
        public enum InjBancada
        {
            Desativado,
            Bancada_A,
            Bancada_B
        }
        #endregion Public Methods

    }

}
