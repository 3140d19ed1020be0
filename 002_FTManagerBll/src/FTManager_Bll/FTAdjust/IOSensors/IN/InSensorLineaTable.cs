using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    [Serializable()]
    public class InSensorLineaTable
    {
        /// <summary>
        /// Public and not readonly, so any caller can change it. Nothing in this class holds Tabela
        /// to this count.
        /// </summary>
        public static int IN_SENSOR_SIZE = 32;

        #region Properties

        // Tabela de valores de milivoltos para cada tensao funcionamento do sensor
        public List<InSensorLineaItem> Tabela { get; set; }

        #endregion

        #region Constructors

        public InSensorLineaTable()
        {
            this.Tabela = new List<InSensorLineaItem>();
        }

        #endregion

        #region ICloneable

        public object Clone()
        {
            InSensorLineaTable _item = new InSensorLineaTable();

            _item.Tabela = Tabela.ConvertAll(x => (InSensorLineaItem)x?.Clone());

            return _item;
        }

        #endregion

        #region Objectc comparison

        // https://msdn.microsoft.com/pt-br/library/ms173147.aspx
        public static bool operator !=(InSensorLineaTable objeto1, InSensorLineaTable objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(InSensorLineaTable objeto1, InSensorLineaTable objeto2)
        {
            // Se os 2 são nulos, ou se são ambos, o mesmo obejto, são iguais. 
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            // Counts are checked first so the indexed loop below never runs past the shorter list.
            // Two empty tables are equal.
            if (!objeto1.Tabela.Count.Equals(objeto2.Tabela.Count))
                return false;

            // Comparison is by position. The same points in a different order make the tables
            // unequal.
            for (int i = 0; i < objeto1.Tabela.Count; i++)
            {
                // Uses the item operator, with exact double comparison on each field.
                if (objeto1.Tabela[i] != objeto2.Tabela[i])
                    return false;
            }
            return true;
        }

        public override bool Equals(Object obj)
        {
            // Se os 2 são nulos, ou se são ambos, o mesmo obejto, são iguais. 
            if (this == obj)
            {
                return true;
            }

            InSensorLineaTable objeto2 = (InSensorLineaTable)obj;

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (!this.Tabela.Count.Equals(objeto2.Tabela.Count))
                return false;

            for (int i = 0; i < this.Tabela.Count; i++)
            {
                if (!this.Tabela[i].Equals(objeto2.Tabela[i]))
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
