/*
 * Keeps a table of close rows keyed by int index, with deep copying and content-based equality.
 * Clone builds an empty table and calls CopyFrom, which fills a new dictionary with a clone of
 * each source row. Both GenerateDefaultValues methods also replace Tbl, filling keys 0 to
 * TABLECAPACITY - 1. One fills them with zeroed items and the other sets every row to the same
 * eight values. Equality is delegated to Extensions.TablesEqual on the two dictionaries.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Functions {
    [Serializable]
    public class Blip_EtcClose_Table {
        /// <summary>
        /// Row count used by both generators and passed to the constructor; with 9, the generated
        /// keys run 0 through 8.
        /// </summary>
        public static readonly int TABLECAPACITY = 9;

        public SerializableDictionary<int, Blip_EtcClose_TableItem> Tbl { get; set; }

        public Blip_EtcClose_Table() {
            // No rows are added here; Tbl stays empty until CopyFrom or a generator runs.
            this.Tbl = new SerializableDictionary<int, Blip_EtcClose_TableItem>(Blip_EtcClose_Table.TABLECAPACITY);
        }

        public object Clone() {
            Blip_EtcClose_Table item = new Blip_EtcClose_Table();
            item.CopyFrom(this);
            return item;
        }

        public static bool operator !=(Blip_EtcClose_Table objeto1, Blip_EtcClose_Table objeto2) {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(Blip_EtcClose_Table objeto1, Blip_EtcClose_Table objeto2) {
            if (ReferenceEquals(objeto1, objeto2)) {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null)) {
                return false;
            }
            else if (!Extensions.TablesEqual(objeto1.Tbl, objeto2.Tbl))
				return false;
			return true;

        }

        public override bool Equals(object obj) {
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            else {
				// Casts obj straight to this type before the null and content checks.
				Blip_EtcClose_Table other = (Blip_EtcClose_Table)obj;

				bool ret;
                if (this == null) {
                    ret = false;
                }
                else if (other == null) {
                    ret = false;
                }
                else if (!Extensions.TablesEqual(this.Tbl, other.Tbl))
                    ret = false;
				else ret = true;

                return ret;
            }
        }

        public override int GetHashCode()  => base.GetHashCode();

        public void CopyFrom(Blip_EtcClose_Table source) {
            // Replaces Tbl instead of clearing it, so a reference held to the old dictionary keeps
            // its old rows.
            this.Tbl = new SerializableDictionary<int, Blip_EtcClose_TableItem>();
            foreach(int key in source.Tbl.Keys) {
                // Each row is cloned so the two tables share no items; a null row throws here when
                // Clone is called on it.
                this.Tbl.Add(key, (Blip_EtcClose_TableItem)source.Tbl[key].Clone());
            }
        }

        public void GenerateDefaultValues() {
            // Drops existing rows and writes TABLECAPACITY new zeroed items.
            this.Tbl = new SerializableDictionary<int, Blip_EtcClose_TableItem>();
            for(int i = 0; i < TABLECAPACITY; i++)
                this.Tbl.Add(i, new Blip_EtcClose_TableItem());
        }

        public void GenerateDefaultValues_II(double tps1, double tps2, double tps3, double tps4, double time1, double time2, double time3, double time4)
		{
			this.Tbl = new SerializableDictionary<int, Blip_EtcClose_TableItem>();
			for (int i = 0; i < TABLECAPACITY; i++)
			{
				// A new item is built for each key, so later edits to one row leave the other rows
				// unchanged.
				this.Tbl.Add(i, new Blip_EtcClose_TableItem(tps1, tps2, tps3, tps4, time1, time2, time3, time4));
			}
		}
	}
}
