using System;
using System.Xml.Serialization;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Configuration.Injection
{
    /// <summary>
    /// Injection angle items keyed by index. A fresh instance starts empty until
    /// GenerateDefaultValues fills keys 0 to 31.
    /// </summary>
    [Serializable]
    public class InjectionAngleTable
    {
        #region My Properties

        public static readonly int INJANGLETABLECAPACITY = 32; // 32 dentes (de 90 quando cada dente equivale a 1 graus)

        public SerializableDictionary<int, InjectionAngleItem> Table { get; set; }

        #endregion My Properties

        #region Constructors

        public InjectionAngleTable()
        {
            // Unlike the ignition and wheel-gap tables, no initial capacity is given here, and the
            // table stays empty until it is filled.
            this.Table = new SerializableDictionary<int, InjectionAngleItem>();
        }

        #endregion Constructors

        #region Public Methods

        public object Clone()
        {
            InjectionAngleTable newIAngleTable = new InjectionAngleTable();

            foreach (int index in this.Table.Keys)
                newIAngleTable.Table.Add(index, (InjectionAngleItem)this.Table[index]?.Clone());

            return newIAngleTable;
        }

        public static bool operator !=(InjectionAngleTable objeto1, InjectionAngleTable objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public static bool operator ==(InjectionAngleTable objeto1, InjectionAngleTable objeto2)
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
            InjectionAngleTable objeto2 = (InjectionAngleTable)obj;
            InjectionAngleTable objeto1 = this;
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
        /// Replaces every entry with keys 0 to 31. Each item is on Saida_01, with bank Desativado
        /// and angle 0.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.Table = new SerializableDictionary<int, InjectionAngleItem>();

            for (int idx = 0; idx < INJANGLETABLECAPACITY; idx++)
                this.Table.Add(idx, new InjectionAngleItem());
        }

        #endregion Public Methods
    }
}
