/*
 * Keeps IgnitionAngleItem entries keyed by int, and supports cloning, comparing and resetting
 * them. GenerateDefaultValues replaces Table with IGNANGLETABLECAPACITY entries, keys 0 to 15,
 * each a default item. Clone rebuilds the table key by key, with each item cloned. Both == and
 * Equals hand the comparison of the two dictionaries to Extensions.TablesEqual.
 */
using System;
using System.Xml.Serialization;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Configuration.Ignition
{
    [Serializable]
    public class IgnitionAngleTable
    {
        #region My Properties

        public static readonly int IGNANGLETABLECAPACITY = 16; // 16 gomos de trilho

        public SerializableDictionary<int, IgnitionAngleItem> Table { get; set; }

        #endregion My Properties

        #region Constructors

        /// <summary>
        /// A newly constructed table has no entries; only GenerateDefaultValues fills in the 16
        /// default items.
        /// </summary>
        public IgnitionAngleTable()
        {
            this.Table = new SerializableDictionary<int, IgnitionAngleItem>(IGNANGLETABLECAPACITY);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Requires Table to be non-null, since it is enumerated without a check. Every source key
        /// appears in the copy, and null items stay null because ?. skips Clone.
        /// </summary>
        public object Clone()
        {
            IgnitionAngleTable newIAngleTable = new IgnitionAngleTable();

            foreach (int index in this.Table.Keys)
                newIAngleTable.Table.Add(index, (IgnitionAngleItem)this.Table[index]?.Clone());

            return newIAngleTable;
        }

        public static bool operator !=(IgnitionAngleTable objeto1, IgnitionAngleTable objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public static bool operator ==(IgnitionAngleTable objeto1, IgnitionAngleTable objeto2)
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
            IgnitionAngleTable objeto2 = (IgnitionAngleTable)obj;
            IgnitionAngleTable objeto1 = this;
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
        /// Any entries already present are dropped, because a new dictionary replaces Table before
        /// the loop. Afterwards Table has exactly 16 entries, keys 0 through 15, each with Saida_A
        /// and Angulo 0.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.Table = new SerializableDictionary<int, IgnitionAngleItem>(IGNANGLETABLECAPACITY);

            for (int idx = 0; idx < IGNANGLETABLECAPACITY; idx++)
                this.Table.Add(idx, new IgnitionAngleItem());
        }

        #endregion Public Methods
    }
}
