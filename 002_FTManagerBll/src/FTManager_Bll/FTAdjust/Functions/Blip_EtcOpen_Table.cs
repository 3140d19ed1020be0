/*
 * Keeps a table of open rows keyed by int index and mirrors the close table's copying and
 * equality. Clone calls CopyFrom on a fresh instance, and CopyFrom puts a cloned item for each
 * source key into a new dictionary. GenerateDefaultValues writes zeroed rows for keys 0 to
 * TABLECAPACITY - 1. GenerateDefaultValues_II writes every row with the same eight values. Content
 * comparison is handed to Extensions.TablesEqual.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Functions {
    [Serializable]
    public class Blip_EtcOpen_Table {
        /// <summary>
        /// With 9, generated keys run 0 through 8; the value is also passed to the dictionary's
        /// constructor.
        /// </summary>
        public static readonly int TABLECAPACITY = 9;

        public SerializableDictionary<int, Blip_EtcOpen_TableItem> Tbl { get; set; }

        public Blip_EtcOpen_Table() {
            // Creates an empty table; rows come only from CopyFrom or a generator.
            this.Tbl = new SerializableDictionary<int, Blip_EtcOpen_TableItem>(Blip_EtcOpen_Table.TABLECAPACITY);
        }

        public object Clone() {
            Blip_EtcOpen_Table item = new Blip_EtcOpen_Table();
            item.CopyFrom(this);
            return item;
        }

        public static bool operator !=(Blip_EtcOpen_Table objeto1, Blip_EtcOpen_Table objeto2) {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(Blip_EtcOpen_Table objeto1, Blip_EtcOpen_Table objeto2) {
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
				// obj is cast straight to this type before the null and table checks.
				Blip_EtcOpen_Table other = (Blip_EtcOpen_Table)obj;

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

        public void CopyFrom(Blip_EtcOpen_Table source) {
            // A new dictionary replaces Tbl, so a reference kept to the old one still sees its old
            // rows.
            this.Tbl = new SerializableDictionary<int, Blip_EtcOpen_TableItem>();
            foreach(int key in source.Tbl.Keys) {
                // Cloning each row keeps the copy's items separate from the source; a null row
                // throws when Clone is called on it.
                this.Tbl.Add(key, (Blip_EtcOpen_TableItem)source.Tbl[key].Clone());
            }
        }

        public void GenerateDefaultValues() {
            // Existing rows are dropped and TABLECAPACITY zeroed items are added.
            this.Tbl = new SerializableDictionary<int, Blip_EtcOpen_TableItem>();
            for(int i = 0; i < TABLECAPACITY; i++)
                this.Tbl.Add(i, new Blip_EtcOpen_TableItem());
        }

        public void GenerateDefaultValues_II(double tps1, double tps2, double tps3, double tps4, double time1, double time2, double time3, double time4)
		{
			this.Tbl = new SerializableDictionary<int, Blip_EtcOpen_TableItem>();
			for (int i = 0; i < TABLECAPACITY; i++)
			{
				// Each key gets its own item built from the same arguments, so rows can later be
				// edited independently.
				this.Tbl.Add(i, new Blip_EtcOpen_TableItem(tps1, tps2, tps3, tps4, time1, time2, time3, time4));
			}
		}
	}
}
