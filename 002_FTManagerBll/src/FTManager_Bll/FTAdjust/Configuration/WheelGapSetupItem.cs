/*
 * Holds two integer tooth counts, GapTeeth and TeethNextGap, and a double Threshold, with Clone,
 * value equality and a readable ToString. A new item has all three values at 0, since the
 * constructor sets nothing. WheelGapSetupTable calls Clone on each item when it copies a table.
 */
using System;
using FTManager_Bll.Util;
using System.Xml.Serialization;

namespace FTManager_Bll.FTAdjust.Configuration
{
    [Serializable]
    public class WheelGapSetupItem
    {
        #region Properties

        public int GapTeeth { get; set; }

        public int TeethNextGap { get; set; }

        public double Threshold { get; set; }

        #endregion Properties

        #region Constructor

        public WheelGapSetupItem()
        {
        }

        #endregion Constructor

        #region Public Methods

        public object Clone()
        {
            WheelGapSetupItem wgsItem = new WheelGapSetupItem();

            wgsItem.GapTeeth = this.GapTeeth;
            wgsItem.TeethNextGap = this.TeethNextGap;
            wgsItem.Threshold = this.Threshold;

            return wgsItem;
        }

        public static bool operator !=(WheelGapSetupItem objeto1, WheelGapSetupItem objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public static bool operator ==(WheelGapSetupItem objeto1, WheelGapSetupItem objeto2)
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

            // The ints compare exactly. Threshold uses double !=, under which NaN is never equal
            // to itself, while Equals below uses double.Equals, which treats two NaN values as
            // equal.
            if (objeto1.GapTeeth != objeto2.GapTeeth) return false;
            if (objeto1.TeethNextGap != objeto2.TeethNextGap) return false;
            if (objeto1.Threshold != objeto2.Threshold) return false;

            return true;
        }

        public override bool Equals(object obj)
        {

            // If both are null, or both are same instance, return true.
            if ((object)this == obj)
            {
                return true;
            }
            // A null obj becomes a null objeto2 and ends in false at the check below.
            WheelGapSetupItem objeto2 = (WheelGapSetupItem)obj;
            WheelGapSetupItem objeto1 = this;
            // If one is null, but not both, return false.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            if (!objeto1.GapTeeth.Equals(objeto2.GapTeeth)) return false;
            if (!objeto1.TeethNextGap.Equals(objeto2.TeethNextGap)) return false;
            if (!objeto1.Threshold.Equals(objeto2.Threshold)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Each {{{n}}} emits a literal opening brace, the value and a literal closing brace.
            // So GapTeeth 1, TeethNextGap 35 and Threshold 0.5 give GapTeeth={1};
            // TeethNextGap={35}; Threshold={0.5}. With no format provider, Threshold uses the
            // current culture's decimal separator.
            return String.Format("GapTeeth={{{0}}}; TeethNextGap={{{1}}}; Threshold={{{2}}}", this.GapTeeth, this.TeethNextGap, this.Threshold);
        }

        #endregion Public Methods

    }
}
