/*
 * Holds one row of four double values, with copying, field-by-field equality and a hash built from
 * the same fields. Clone creates a zeroed instance and then overwrites each field, so the copy
 * shares nothing with the source. The == operator and Equals check the four fields in the same
 * order and stop at the first mismatch. GetHashCode mixes the same four fields, so two items that
 * are equal under Equals also hash alike.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Functions {
    [Serializable]
    public class AutoGearBox_Timer_TableItem {
        public double TPS_1 { get; set; }
        public double TPS_2 { get; set; }
        public double TPS_3 { get; set; }
        public double TPS_4 { get; set; }

        /// <summary>
        /// Every field starts at zero; Clone relies on this instance and then overwrites each
        /// field.
        /// </summary>
        public AutoGearBox_Timer_TableItem() {
            this.TPS_1 = 0.0;
            this.TPS_2 = 0.0;
            this.TPS_3 = 0.0;
            this.TPS_4 = 0.0;
        }

        public AutoGearBox_Timer_TableItem(double tps1, double tps2, double tps3, double tps4) {
            this.TPS_1 = tps1;
            this.TPS_2 = tps2;
            this.TPS_3 = tps3;
            this.TPS_4 = tps4;
        }

        /// <summary>
        /// Returns object rather than the concrete type, so callers must cast the result.
        /// </summary>
        public object Clone() {
            AutoGearBox_Timer_TableItem item = new AutoGearBox_Timer_TableItem();

            item.TPS_1 = this.TPS_1;
            item.TPS_2 = this.TPS_2;
            item.TPS_3 = this.TPS_3;
            item.TPS_4 = this.TPS_4;

            return item;
        }

        /// <summary>
        /// Defined through == so the two operators always give opposite answers.
        /// </summary>
        public static bool operator !=(AutoGearBox_Timer_TableItem objeto1, AutoGearBox_Timer_TableItem objeto2) {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(AutoGearBox_Timer_TableItem objeto1, AutoGearBox_Timer_TableItem objeto2) {
            // Catches both the same instance and two nulls before any field is read.
            if (ReferenceEquals(objeto1, objeto2)) {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null)) {
                // Reached when exactly one side is null; the object casts keep this test from
                // calling this operator again.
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
            // Reached only when all four fields match under double ==, so a NaN in either item
            // gives false and 0.0 matches -0.0.
            return true;
        }

        /// <summary>
        /// Casts obj straight to this type and compares with double.Equals, which, unlike ==,
        /// treats NaN as equal to NaN.
        /// </summary>
        public override bool Equals(object obj) {
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            else {
                AutoGearBox_Timer_TableItem other = (AutoGearBox_Timer_TableItem)obj;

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
                else ret = true;

                return ret;
            }
        }

        /// <summary>
        /// Starts at 17 and folds in each field with a multiply by 31; unchecked lets overflow wrap
        /// instead of throwing.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                int hash = 17;
                hash = hash * 31 + this.TPS_1.GetHashCode();
                hash = hash * 31 + this.TPS_2.GetHashCode();
                hash = hash * 31 + this.TPS_3.GetHashCode();
                hash = hash * 31 + this.TPS_4.GetHashCode();
                return hash;
            }
        }
    }
}
