/*
 * Holds one close-table row: four TPS values and four TIME values, all doubles. Clone copies every
 * field into a new instance, and the table's CopyFrom uses it to deep-copy rows. Equality checks
 * all eight fields in order and stops at the first mismatch. The operator uses double == while
 * Equals uses double.Equals, so the two differ only in how they treat NaN.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Functions {
    [Serializable]
    public class Blip_EtcClose_TableItem {
        public double TPS_1 { get; set; }
        public double TPS_2 { get; set; }
        public double TPS_3 { get; set; }
        public double TPS_4 { get; set; }
        public double TIME_1 { get; set; }
        public double TIME_2 { get; set; }
        public double TIME_3 { get; set; }
        public double TIME_4 { get; set; }

        /// <summary>
        /// All eight fields start at zero; the table's GenerateDefaultValues fills every row with
        /// this.
        /// </summary>
        public Blip_EtcClose_TableItem() {
            this.TPS_1 = 0.0;
            this.TPS_2 = 0.0;
            this.TPS_3 = 0.0;
            this.TPS_4 = 0.0;
            this.TIME_1 = 0.0;
            this.TIME_2 = 0.0;
            this.TIME_3 = 0.0;
            this.TIME_4 = 0.0;
        }

        /// <summary>
        /// Arguments come TPS first, then TIME; GenerateDefaultValues_II passes its own eight
        /// arguments through in this order.
        /// </summary>
        public Blip_EtcClose_TableItem(double tps1, double tps2, double tps3, double tps4, double time1, double time2, double time3, double time4) {
            this.TPS_1 = tps1;
            this.TPS_2 = tps2;
            this.TPS_3 = tps3;
            this.TPS_4 = tps4;
            this.TIME_1 = time1;
            this.TIME_2 = time2;
            this.TIME_3 = time3;
            this.TIME_4 = time4;
        }

        /// <summary>
        /// Starts from a zeroed instance and overwrites each field, so any field without a copy
        /// line here comes out as zero in the copy.
        /// </summary>
        public object Clone() {
			Blip_EtcClose_TableItem item = new Blip_EtcClose_TableItem();

            item.TPS_1 = this.TPS_1;
            item.TPS_2 = this.TPS_2;
            item.TPS_3 = this.TPS_3;
            item.TPS_4 = this.TPS_4;
            item.TIME_1 = this.TIME_1;
            item.TIME_2 = this.TIME_2;
            item.TIME_3 = this.TIME_3;
            item.TIME_4 = this.TIME_4;

            return item;
        }

        /// <summary>
        /// Defined through == so the two operators always give opposite answers.
        /// </summary>
        public static bool operator !=(Blip_EtcClose_TableItem objeto1, Blip_EtcClose_TableItem objeto2) {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(Blip_EtcClose_TableItem objeto1, Blip_EtcClose_TableItem objeto2) {
            // Handles the same instance and two nulls before any field is read.
            if (ReferenceEquals(objeto1, objeto2)) {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null)) {
                // Exactly one side is null; the object casts avoid calling this operator again.
                return false;
            }
            else if (!(objeto1.TPS_1 == objeto2.TPS_1))
				return false;
			else if (!(objeto1.TPS_2 == objeto2.TPS_2))
				return false;
			else if (!(objeto1.TPS_3 == objeto2.TPS_3))
				return false;
			else if (!(objeto1.TPS_4 == objeto2.TPS_4))
				return false;
			else if (!(objeto1.TIME_1 == objeto2.TIME_1))
				return false;
			else if (!(objeto1.TIME_2 == objeto2.TIME_2))
				return false;
			else if (!(objeto1.TIME_3 == objeto2.TIME_3))
				return false;
			else if (!(objeto1.TIME_4 == objeto2.TIME_4))
				return false;
			// Reached only when all eight fields match under double ==; a NaN in any field of
			// either item gives false.
			return true;
		}

        public override bool Equals(object obj) {
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            else {
				// Casts obj straight to this type, then compares fields with double.Equals, which
				// counts NaN as equal to NaN.
				Blip_EtcClose_TableItem other = (Blip_EtcClose_TableItem)obj;

				bool ret;
                if (this == null) {
                    ret = false;
                }
                else if (other == null) {
                    ret = false;
                }
                else if (!this.TPS_1.Equals(other.TPS_1))
					ret = false;
				else if (!this.TPS_2.Equals(other.TPS_2))
					ret = false;
				else if (!this.TPS_3.Equals(other.TPS_3))
					ret = false;
				else if (!this.TPS_4.Equals(other.TPS_4))
					ret = false;
				else if (!this.TIME_1.Equals(other.TIME_1))
					ret = false;
				else if (!this.TIME_2.Equals(other.TIME_2))
					ret = false;
				else if (!this.TIME_3.Equals(other.TIME_3))
					ret = false;
				else if (!this.TIME_4.Equals(other.TIME_4))
					ret = false;
				else ret = true;

				// True only when every TPS and TIME field matched.
				return ret;
            }
        }

        public override int GetHashCode()  => base.GetHashCode();
    }
}
