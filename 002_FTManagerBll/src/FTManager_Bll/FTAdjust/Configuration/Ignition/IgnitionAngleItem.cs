/*
 * Holds one output choice, Saida, and a double Angulo, with copy and value-equality members. Clone
 * copies both fields, and == and Equals compare Saida first and then Angulo. A new item starts at
 * Saida_A and Angulo 0, not at the enum's None member. IgnitionAngleTable creates one such default
 * item per key.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.Ignition
{
    [Serializable]
    public class IgnitionAngleItem
    {
        #region Properties

        public IgnSaida Saida { get; set; }
        public double Angulo { get; set; }
                
        #endregion Properties

        #region Constructor

        /// <summary>
        /// Sets Saida_A explicitly, because leaving it unset would give the enum's zero value,
        /// None.
        /// </summary>
        public IgnitionAngleItem()
        {
            this.Saida = IgnSaida.Saida_A;          
        }

        #endregion Constructor

        #region Public Methods

        public object Clone()
        {
            IgnitionAngleItem ignItem = new IgnitionAngleItem();

            ignItem.Saida = this.Saida;
            ignItem.Angulo = this.Angulo;

            return ignItem;
        }

        public static bool operator !=(IgnitionAngleItem objeto1, IgnitionAngleItem objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public static bool operator ==(IgnitionAngleItem objeto1, IgnitionAngleItem objeto2)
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
            // A null obj makes objeto2 null. Since this is never null in an instance call, the
            // null check below then returns false.
            IgnitionAngleItem objeto2 = (IgnitionAngleItem)obj;
            IgnitionAngleItem objeto1 = this;
            // If one is null, but not both, return false.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            if (!objeto1.Saida.Equals(objeto2.Saida)) return false;
                     
            if (!objeto1.Angulo.Equals(objeto2.Angulo)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Members have implicit values in declaration order: None is 0, and Saida_A to Saida_L are
        /// 1 to 12. Inserting or reordering members therefore shifts the number of every later
        /// member.
        /// </summary>
        public enum IgnSaida
        {
            None,
            Saida_A,
            Saida_B,
            Saida_C,
            Saida_D,
            Saida_E,
            Saida_F,
            Saida_G,
            Saida_H,
            Saida_I,
            Saida_J,
            Saida_K,
            Saida_L            
        }

        

        #endregion Public Methods

    }

}
