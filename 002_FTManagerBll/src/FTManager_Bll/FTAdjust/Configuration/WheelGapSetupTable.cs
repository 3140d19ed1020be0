/*
 * Keeps WheelGapSetupItem entries keyed by int, and supports deep copying, comparing and resetting
 * them. Clone creates an empty table and fills it with CopyFrom, which builds a new dictionary
 * holding a clone of every source item. GenerateDefaultValues replaces the table with
 * WHEELGAPSETUPTABLECAPACITY zeroed items. Both == and Equals leave the dictionary comparison to
 * Extensions.TablesEqual.
 */
using System;
using System.Xml.Serialization;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Configuration
{
    [Serializable]
    public class WheelGapSetupTable
    {
        #region My Properties

        public static readonly int WHEELGAPSETUPTABLECAPACITY = 8; // 8 teeth table (vg. Wheel 36-1)

        public SerializableDictionary<int, WheelGapSetupItem> Table { get; set; }
        
        #endregion My Properties

        #region Constructors

        public WheelGapSetupTable()
        {
            this.Table = new SerializableDictionary<int, WheelGapSetupItem>(WHEELGAPSETUPTABLECAPACITY);
        }

        #endregion Constructors

        #region Public Methods

        public object Clone()
        {
            WheelGapSetupTable newWGSTable = new WheelGapSetupTable();

            // CopyFrom replaces the dictionary created by the constructor, so the clone's Table
            // ends up with exactly the source's keys.
            newWGSTable.CopyFrom(this);

            return newWGSTable;
        }

        public static bool operator !=(WheelGapSetupTable objeto1, WheelGapSetupTable objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public static bool operator ==(WheelGapSetupTable objeto1, WheelGapSetupTable objeto2)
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
            // A null obj ends in false below, and objeto1 is this, so it cannot be null.
            WheelGapSetupTable objeto2 = (WheelGapSetupTable)obj;
            WheelGapSetupTable objeto1 = this;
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
        /// Items are cloned without ?., so a null item or a null source throws
        /// NullReferenceException. Table is replaced before source.Table is read, so passing this
        /// same instance as source leaves the table empty.
        /// </summary>
        public void CopyFrom(WheelGapSetupTable source)
        {
            this.Table = new SerializableDictionary<int, WheelGapSetupItem>();

            foreach (int index in source.Table.Keys)
            {
                this.Table.Add(index, source.Table[index].Clone() as WheelGapSetupItem);
            }
        }

        /// <summary>
        /// Drops existing entries and adds keys 0 to 7, each a WheelGapSetupItem with GapTeeth,
        /// TeethNextGap and Threshold at 0.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.Table = new SerializableDictionary<int, WheelGapSetupItem>();
            
            for ( int idx = 0; idx<WHEELGAPSETUPTABLECAPACITY; idx++ )
                this.Table.Add(idx, new WheelGapSetupItem());
        }

        #endregion Public Methods
    }
}
