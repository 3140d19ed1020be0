/*
 * Holds one pair of doubles, Tension and Value, and supports copying, value comparison and text
 * output. Clone builds a new item field by field. The == operator and Equals both compare the two
 * doubles, and != is the negation of ==.
 */
using System;
using System.Drawing.Design;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    [Serializable()]
    public class InSensorLineaItem
    {
        public double Tension { get; set; }

        public double Value { get; set; }


        public InSensorLineaItem()
        {
        }

        public InSensorLineaItem(double tension, double value)
        {
            Tension = tension;
            Value = value;
        }

        /// <summary>
        /// Returns object, so callers must cast the result back. Both fields are doubles, so the
        /// copy shares nothing with the source.
        /// </summary>
        public object Clone()
        {
            InSensorLineaItem _item = new InSensorLineaItem();

            _item.Tension = this.Tension;
            _item.Value = this.Value;

            return _item;
        }

        #region Objectc comparison

        // https://msdn.microsoft.com/pt-br/library/ms173147.aspx
        public static bool operator !=(InSensorLineaItem objeto1, InSensorLineaItem objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(InSensorLineaItem objeto1, InSensorLineaItem objeto2)
        {
            // Se os 2 são nulos, ou se são ambos, o mesmo obejto, são iguais. 
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            // Uses double's != operator, so NaN never matches. Two items whose Tension is NaN are
            // unequal here, while Equals below treats them as equal.
            if (objeto1.Tension != objeto2.Tension)
                return false;
            if (objeto1.Value != objeto2.Value)
                return false;
            return true;
        }

        /// <summary>
        /// Because obj is typed object, the first check is a plain reference comparison, not the
        /// overloaded operator.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Se os 2 são nulos, ou se são ambos, o mesmo obejto, são iguais. 
            if (this == obj)
            {
                return true;
            }

            // A null obj casts to null and is rejected by the next check, so Equals(null) returns
            // false.
            InSensorLineaItem objeto2 = (InSensorLineaItem)obj;

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }

            // double.Equals treats NaN as equal to NaN, unlike the == operator used above.
            if (!this.Tension.Equals(objeto2.Tension))
                return false;
            if (!this.Value.Equals(objeto2.Value))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Example: Tension 5 and Value 120 give "InSensorLineaItem => Tension: 5 | Value:
            // 120". Numbers are formatted with the current culture.
            return string.Format("InSensorLineaItem => Tension: {0} | Value: {1}", this.Tension, this.Value);
        }

        #endregion
    }
}
