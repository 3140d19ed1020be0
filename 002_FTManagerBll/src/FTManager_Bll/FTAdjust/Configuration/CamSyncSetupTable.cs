using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Configuration
{
    /// <summary>
    /// Cam tooth windows keyed by slot index. The ECU block holds CAMSYNCSETUPTABLECAPACITY
    /// entries of two 16-bit values each (32 bytes).
    /// </summary>
    [Serializable]
    public class CamSyncSetupTable
    {
        #region My Properties

        public static readonly int CAMSYNCSETUPTABLECAPACITY = 8;

        public SerializableDictionary<int, CamSyncSetupItem> Table { get; set; }

        #endregion My Properties

        #region Constructors

        public CamSyncSetupTable()
        {
            this.Table = new SerializableDictionary<int, CamSyncSetupItem>(CAMSYNCSETUPTABLECAPACITY);
        }

        /// <summary>
        /// With generateDefaultValues the table starts filled with its default entries, as the
        /// callers that repair an empty table expect.
        /// </summary>
        public CamSyncSetupTable(bool generateDefaultValues) : this()
        {
            if (generateDefaultValues)
                this.GenerateDefaultValues();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// The copy gets its own dictionary and its own item instances.
        /// </summary>
        public object Clone()
        {
            CamSyncSetupTable newTable = new CamSyncSetupTable();

            foreach (int index in this.Table.Keys)
                newTable.Table.Add(index, this.Table[index].Clone() as CamSyncSetupItem);

            return newTable;
        }

        public static bool operator !=(CamSyncSetupTable objeto1, CamSyncSetupTable objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        /// <summary>
        /// Equal when both hold the same keys with equal items.
        /// </summary>
        public static bool operator ==(CamSyncSetupTable objeto1, CamSyncSetupTable objeto2)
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

            if (objeto1.Table.Count != objeto2.Table.Count) return false;
            foreach (int index in objeto1.Table.Keys)
            {
                if (!objeto2.Table.ContainsKey(index)) return false;
                if (objeto1.Table[index] != objeto2.Table[index]) return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            return this == (obj as CamSyncSetupTable);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Discards any existing entries. Each key from 0 to CAMSYNCSETUPTABLECAPACITY - 1 gets an
        /// item with both fields at 0.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.Table = new SerializableDictionary<int, CamSyncSetupItem>();

            for (int idx = 0; idx < CAMSYNCSETUPTABLECAPACITY; idx++)
                this.Table.Add(idx, new CamSyncSetupItem());
        }

        #endregion Public Methods
    }
}
