/*
 * Keeps a table of GearRampItem entries keyed by int, and supports copying, comparing and
 * resetting it. GenerateDefaultValues fills keys 0 to GEARRAMPTABLECAPACITY - 1 with zeroed items.
 * Clone builds a new table and clones each item into it, while CopyTo builds a new dictionary from
 * another table's Table without calling Clone on the items. Both == and Equals delegate the
 * comparison of the two Table dictionaries to Extensions.TablesEqual.
 */
using System;
using System.Xml.Serialization;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Configuration.Gear
{
    [Serializable]
    public class GearRampTable
    {
        #region My Properties
        public static readonly int GEARRAMPTABLECAPACITY = 5; // 5 Marchas
        public SerializableDictionary<int, GearRampItem> Table { get; set; }
        #endregion My Properties

        #region Constructors
        public GearRampTable()
        {
            this.Table = new SerializableDictionary<int, GearRampItem>(GEARRAMPTABLECAPACITY);
        }
        #endregion Constructors

        #region Public Methods

        public object Clone()
        {
            GearRampTable newFRampTable = new GearRampTable();
            // Table has a public setter and may be null, in which case the clone is an empty
            // table. A null item is carried over as a null value, because ?. skips Clone.
            if (this.Table != null)
                foreach (int index in this.Table.Keys)
                    newFRampTable.Table.Add(index, (GearRampItem)this.Table[index]?.Clone());
            return newFRampTable;
        }

        public static bool operator !=(GearRampTable objeto1, GearRampTable objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public static bool operator ==(GearRampTable objeto1, GearRampTable objeto2)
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

            // Compares the tables item by item.
            if (!Extensions.TablesEqual(objeto1.Table, objeto2.Table)) return false;

            return true;
        }

        public override bool Equals(object obj)
        {

            // If both are null, or both are same instance, return true.
            if ((object)this == obj)
            {
                return true;
            }
            GearRampTable objeto2 = (GearRampTable)obj;
            GearRampTable objeto1 = this;
            // If one is null, but not both, return false.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            if (!Extensions.TablesEqual(objeto1.Table, objeto2.Table)) return false;
           
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Fills this instance from source: Table becomes a new dictionary built from source.Table,
        /// and the items themselves are not cloned here. A null source throws when source.Table is
        /// read.
        /// </summary>
        public void CopyTo(GearRampTable source)
        {
            this.Table = new SerializableDictionary<int, GearRampItem>(source.Table);
        }

        /// <summary>
        /// Discards any existing entries. With the value of 5, the result is keys 0, 1, 2, 3 and 4,
        /// each a GearRampItem with Tempo and Atraso at 0.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.Table = new SerializableDictionary<int, GearRampItem>(GEARRAMPTABLECAPACITY);

            for (int idx = 0; idx < GEARRAMPTABLECAPACITY; idx++)
                this.Table.Add(idx, new GearRampItem());
        }
            
        #endregion Public Methods
    }
}
