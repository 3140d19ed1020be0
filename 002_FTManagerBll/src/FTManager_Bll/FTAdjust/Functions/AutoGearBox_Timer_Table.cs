/*
 * Keeps a keyed table of timer rows, each an AutoGearBox_Timer_TableItem, in the public dictionary
 * Tbl. A new table is empty. GenerateDefaultValues or GenerateDefaultValues_II replaces Tbl with
 * 31 fresh rows, and the second also copies solenoid timing from an Adjust's Config. CopyFrom and
 * Clone build a new dictionary of cloned rows, so a copy shares no row object with its source. The
 * == and != operators and Equals deal with references and nulls themselves and hand the row
 * comparison to Extensions.TablesEqual.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Functions {
    /// <summary>
    /// Table of 31 rows of four doubles. GenerateDefaultValues_II fills row 0 with fixed values and
    /// rows 1 to 24 with timing for eight solenoids. Rows 25 to 30 stay zero.
    /// </summary>
    [Serializable]
    public class AutoGearBox_Timer_Table {
        /// <summary>
        /// Sets both the presize in the constructor and the loop bound in both generators, which
        /// create keys 0 to TABLECAPACITY - 1. GenerateDefaultValues_II writes up to key 24, so a
        /// value below 25 would make that method throw on a missing key.
        /// </summary>
        public static readonly int TABLECAPACITY = 31;

        /// <summary>
        /// Keys are row indices. The setter is public, so a caller can swap in a whole dictionary,
        /// and every method here reads whatever dictionary is current.
        /// </summary>
        public SerializableDictionary<int, AutoGearBox_Timer_TableItem> Tbl { get; set; }

        public AutoGearBox_Timer_Table() {
            // No rows are added here. A new table is empty until CopyFrom or a generator fills it,
            // so indexing Tbl[0] on a fresh table throws.
            this.Tbl = new SerializableDictionary<int, AutoGearBox_Timer_TableItem>(AutoGearBox_Timer_Table.TABLECAPACITY);
        }

        /// <summary>
        /// Returns object, so callers must cast the result back to AutoGearBox_Timer_Table.
        /// </summary>
        public object Clone() {
            AutoGearBox_Timer_Table item = new AutoGearBox_Timer_Table();
            // CopyFrom replaces the presized dictionary made by the constructor with one holding
            // cloned rows, so the clone shares no row object with this table.
            item.CopyFrom(this);
            return item;
        }

        public static bool operator !=(AutoGearBox_Timer_Table objeto1, AutoGearBox_Timer_Table objeto2) {
            // Defined as the negation of ==, so the two operators can never disagree.
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Two nulls give true through ReferenceEquals, and exactly one null gives false. The casts
        /// to object keep the null test from calling this operator again.
        /// </summary>
        public static bool operator ==(AutoGearBox_Timer_Table objeto1, AutoGearBox_Timer_Table objeto2) {
            // Covers the same instance and the case where both are null, and skips the row
            // comparison for them.
            if (ReferenceEquals(objeto1, objeto2)) {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null)) {
                // Reached only when exactly one side is null, since both null already returned
                // true.
                return false;
            }
            else if (!Extensions.TablesEqual(objeto1.Tbl, objeto2.Tbl))
                return false;
            // Reached only when TablesEqual reported the two dictionaries equal.
            return true;

        }

        /// <summary>
        /// obj must be null or an AutoGearBox_Timer_Table, because any other type throws on the
        /// cast.
        /// </summary>
        public override bool Equals(object obj) {
            // The same-reference shortcut also skips the cast below when obj is this.
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            else {
                // A null obj casts to null without throwing and is then handled by the branches
                // below.
                AutoGearBox_Timer_Table other = (AutoGearBox_Timer_Table)obj;

                bool ret;
                if (this == null) {
                    ret = false;
                }
                else if (other == null) {
                    // other == null goes through the overloaded operator, which returns true here
                    // only through its reference checks, so no table comparison runs for a null
                    // argument.
                    ret = false;
                }
                else if (!Extensions.TablesEqual(this.Tbl, other.Tbl))
                    ret = false;
                else ret = true;

                return ret;
            }
        }

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Each item is cloned, so later edits to this table's rows leave source unchanged. source,
        /// its Tbl and every item in it must be non-null. Keys are copied as they stand, even
        /// beyond 31.
        /// </summary>
        public void CopyFrom(AutoGearBox_Timer_Table source) {
            // Tbl gets a new dictionary rather than being cleared, so a dictionary that another
            // holder still references keeps its rows.
            this.Tbl = new SerializableDictionary<int, AutoGearBox_Timer_TableItem>();
            foreach (int key in source.Tbl.Keys) {
                // Clone returns object, hence the cast. Add cannot hit a duplicate, because the
                // keys come from one dictionary.
                this.Tbl.Add(key, (AutoGearBox_Timer_TableItem)source.Tbl[key].Clone());
            }
        }

        /// <summary>
        /// Only row 0 gets non-zero values, ascending 10, 25, 50, 100 across TPS_1 to TPS_4. Rows 1
        /// to 30 stay zero.
        /// </summary>
        public void GenerateDefaultValues() {
            // Replacing Tbl drops every earlier row, including keys outside 0 to 30 that CopyFrom
            // may have brought in.
            this.Tbl = new SerializableDictionary<int, AutoGearBox_Timer_TableItem>();
            // Creates keys 0 to 30, each a separate item with all four values zero.
            for (int i = 0; i < TABLECAPACITY; i++)
                this.Tbl.Add(i, new AutoGearBox_Timer_TableItem());

            this.Tbl[0].TPS_1 = 10.0;
            this.Tbl[0].TPS_2 = 25.0;
            this.Tbl[0].TPS_3 = 50.0;
            this.Tbl[0].TPS_4 = 100.0;
        }

        /// <summary>
        /// ajuste and ajuste.Config must be non-null. Every earlier row is discarded, because Tbl
        /// is replaced by a new dictionary.
        /// </summary>
        public void GenerateDefaultValues_II(Adjust ajuste)
        {
            // All 31 rows are created before any index is written, so every key assigned below
            // already exists.
            this.Tbl = new SerializableDictionary<int, AutoGearBox_Timer_TableItem>();
            // With TABLECAPACITY at 31 this creates keys 0 to 30.
            for (int i = 0; i < TABLECAPACITY; i++)
            {
                // Each row is its own object, so writing one row below leaves the others at zero.
                this.Tbl.Add(i, new AutoGearBox_Timer_TableItem());
            }
            

            // Row 0 gets the same fixed values as in GenerateDefaultValues, so both generators
            // agree on it.
            this.Tbl[0].TPS_1 = 10.0;
            this.Tbl[0].TPS_2 = 25.0;
            this.Tbl[0].TPS_3 = 50.0;
            this.Tbl[0].TPS_4 = 100.0;

            // Solenoid n takes three rows starting at 3n - 2. The first row holds the ramp time
            // from AutoGearboxOut_Cfg_Sol_n, and the next two hold the fall and hold times from
            // AutoGearboxOut_Cfg_Time_Sol_n. For example, solenoid 5 uses rows 13, 14 and 15. All
            // four columns of a row get the same value.
            this.Tbl[1].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Sol_1.RampTime;
            // The table keeps copies of the values read now as doubles, so later edits to
            // ajuste.Config do not reach it.
            this.Tbl[1].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Sol_1.RampTime;
            this.Tbl[1].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Sol_1.RampTime;
            this.Tbl[1].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Sol_1.RampTime;

            // Row 2 is 3 × 1 - 1 for solenoid 1. If any config object read in this method is null,
            // the call throws partway and Tbl keeps the new dictionary with only the rows written
            // so far.
            this.Tbl[2].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1.FallTime;
            this.Tbl[2].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1.FallTime;
            this.Tbl[2].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1.FallTime;
            this.Tbl[2].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1.FallTime;

            // Row 3 is 3 × 1, the last of solenoid 1's three rows.
            this.Tbl[3].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1.HoldTime;
            this.Tbl[3].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1.HoldTime;
            this.Tbl[3].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1.HoldTime;
            this.Tbl[3].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1.HoldTime;

            // Solenoid 2 starts at 3 × 2 - 2 = 4, right after solenoid 1's row 3.
            this.Tbl[4].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Sol_2.RampTime;
            this.Tbl[4].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Sol_2.RampTime;
            this.Tbl[4].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Sol_2.RampTime;
            this.Tbl[4].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Sol_2.RampTime;

            this.Tbl[5].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2.FallTime;
            this.Tbl[5].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2.FallTime;
            this.Tbl[5].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2.FallTime;
            this.Tbl[5].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2.FallTime;

            this.Tbl[6].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2.HoldTime;
            this.Tbl[6].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2.HoldTime;
            this.Tbl[6].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2.HoldTime;
            this.Tbl[6].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2.HoldTime;

            // Solenoid 3 starts at 3 × 3 - 2 = 7 and uses rows 7, 8 and 9.
            this.Tbl[7].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Sol_3.RampTime;
            this.Tbl[7].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Sol_3.RampTime;
            this.Tbl[7].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Sol_3.RampTime;
            this.Tbl[7].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Sol_3.RampTime;

            this.Tbl[8].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3.FallTime;
            this.Tbl[8].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3.FallTime;
            this.Tbl[8].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3.FallTime;
            this.Tbl[8].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3.FallTime;

            this.Tbl[9].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3.HoldTime;
            this.Tbl[9].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3.HoldTime;
            this.Tbl[9].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3.HoldTime;
            this.Tbl[9].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3.HoldTime;

            // Solenoid 4 starts at 3 × 4 - 2 = 10 and uses rows 10, 11 and 12.
            this.Tbl[10].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Sol_4.RampTime;
            this.Tbl[10].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Sol_4.RampTime;
            this.Tbl[10].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Sol_4.RampTime;
            this.Tbl[10].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Sol_4.RampTime;

            this.Tbl[11].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4.FallTime;
            this.Tbl[11].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4.FallTime;
            this.Tbl[11].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4.FallTime;
            this.Tbl[11].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4.FallTime;

            this.Tbl[12].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4.HoldTime;
            this.Tbl[12].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4.HoldTime;
            this.Tbl[12].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4.HoldTime;
            this.Tbl[12].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4.HoldTime;

            this.Tbl[13].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Sol_5.RampTime;
            this.Tbl[13].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Sol_5.RampTime;
            this.Tbl[13].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Sol_5.RampTime;
            this.Tbl[13].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Sol_5.RampTime;

            this.Tbl[14].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5.FallTime;
            this.Tbl[14].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5.FallTime;
            this.Tbl[14].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5.FallTime;
            this.Tbl[14].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5.FallTime;

            this.Tbl[15].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5.HoldTime;
            this.Tbl[15].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5.HoldTime;
            this.Tbl[15].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5.HoldTime;
            this.Tbl[15].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5.HoldTime;

            // Solenoid 6 starts at 3 × 6 - 2 = 16 and uses rows 16, 17 and 18.
            this.Tbl[16].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Sol_6.RampTime;
            this.Tbl[16].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Sol_6.RampTime;
            this.Tbl[16].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Sol_6.RampTime;
            this.Tbl[16].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Sol_6.RampTime;

            this.Tbl[17].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6.FallTime;
            this.Tbl[17].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6.FallTime;
            this.Tbl[17].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6.FallTime;
            this.Tbl[17].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6.FallTime;

            this.Tbl[18].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6.HoldTime;
            this.Tbl[18].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6.HoldTime;
            this.Tbl[18].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6.HoldTime;
            this.Tbl[18].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6.HoldTime;

            // Solenoid 7 starts at 3 × 7 - 2 = 19 and uses rows 19, 20 and 21.
            this.Tbl[19].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Sol_7.RampTime;
            this.Tbl[19].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Sol_7.RampTime;
            this.Tbl[19].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Sol_7.RampTime;
            this.Tbl[19].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Sol_7.RampTime;

            this.Tbl[20].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7.FallTime;
            this.Tbl[20].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7.FallTime;
            this.Tbl[20].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7.FallTime;
            this.Tbl[20].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7.FallTime;

            this.Tbl[21].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7.HoldTime;
            this.Tbl[21].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7.HoldTime;
            this.Tbl[21].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7.HoldTime;
            this.Tbl[21].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7.HoldTime;

            // Solenoid 8 starts at 3 × 8 - 2 = 22 and uses rows 22, 23 and 24.
            this.Tbl[22].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Sol_8.RampTime;
            this.Tbl[22].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Sol_8.RampTime;
            this.Tbl[22].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Sol_8.RampTime;
            this.Tbl[22].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Sol_8.RampTime;

            this.Tbl[23].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8.FallTime;
            this.Tbl[23].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8.FallTime;
            this.Tbl[23].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8.FallTime;
            this.Tbl[23].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8.FallTime;

            // Solenoid 8 ends at row 24, so rows 25 to 30 keep their zero defaults. A ninth
            // solenoid under the same pattern would take rows 25 to 27.
            this.Tbl[24].TPS_1 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8.HoldTime;
            this.Tbl[24].TPS_2 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8.HoldTime;
            this.Tbl[24].TPS_3 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8.HoldTime;
            // Row 24 is the highest key this method writes, which is why TABLECAPACITY must stay
            // at 25 or more.
            this.Tbl[24].TPS_4 = ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8.HoldTime;
        }
    }
}
