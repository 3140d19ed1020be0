/*
 * Holds one pair of doubles, Atraso and Tempo, and gives it value semantics. Clone copies both
 * fields into a new instance, and the == operator and Equals report equality only when both fields
 * match. The != operator is the negation of ==, so the two always give opposite answers.
 * GearRampTable stores these items by integer key and uses Clone when it copies itself.
 */
using System;
using FTManager_Bll.Util;
using System.Xml.Serialization;

namespace FTManager_Bll.FTAdjust.Configuration.Gear
{
    [Serializable]
    public class GearRampItem
    {
        #region Properties
        public double Atraso { get; set; }
        public double Tempo { get; set; }     
        #endregion Properties

        #region Constructor
        public GearRampItem()
        { }
        /// <summary>
        /// Takes tempo before atraso, the reverse of the order the properties are declared in, so
        /// new GearRampItem(2.0, 0.5) sets Tempo to 2.0 and Atraso to 0.5.
        /// </summary>
        public GearRampItem(double tempo, double atraso)
        {
            this.Tempo = tempo;
            this.Atraso = atraso;
        }
        #endregion Constructor

        #region Public Methods
        public object Clone()
        {
            GearRampItem gearRampItem = new GearRampItem();

            gearRampItem.Atraso = this.Atraso;
            gearRampItem.Tempo = this.Tempo;

            return gearRampItem;
        }
        public static bool operator !=(GearRampItem objeto1, GearRampItem objeto2)
        {
            return (!(objeto1 == objeto2));
        }
        public static bool operator ==(GearRampItem objeto1, GearRampItem objeto2)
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
            // Uses double !=, under which NaN differs from itself, whereas Equals below uses
            // double.Equals, which treats two NaN values as equal.
            if (objeto1.Atraso != objeto2.Atraso) return false;
            if (objeto1.Tempo != objeto2.Tempo) return false;

            return true;
        }
        public override bool Equals(object obj)
        {
            // If both are null, or both are same instance, return true.
            if ((object)this == obj)
            {
                return true;
            }
            GearRampItem objeto2 = (GearRampItem)obj;
            GearRampItem objeto1 = this;
            // If one is null, but not both, return false.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }
            if (!objeto1.Atraso.Equals(objeto2.Atraso)) return false;
            if (!objeto1.Tempo.Equals(objeto2.Tempo)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Public Methods
    }    
}
