using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Functions
{
    /// <summary>
    /// One row of the blip delay table. It holds the delay before a blip on an up-shift and the
    /// delay before a blip on a down-shift. Both fields feed the constructors, Clone, == and
    /// Equals.
    /// </summary>
    [Serializable]
    public class Blip_Delay_TableItem
    {
        /// <summary>
        /// Atraso antes do blip em uma mudança de marcha de subida
        /// </summary>
        public double UpShift_Delay
        {
            get;
            set;
        }
        /// <summary>
        /// Atraso antes do blip em uma mudança de marcha de descida
        /// </summary>
        public double DownShift_Delay
        {
            get;
            set;
        }

        /// <summary>
        /// Construtor da classe onde já inicializa a classe
        /// </summary>
        public Blip_Delay_TableItem()
        {
            // New rows start with both delays at zero.
            UpShift_Delay = 0;
            DownShift_Delay = 0;
        }

        /// <summary>
        /// Construtor onde os parametros serão passados
        /// </summary>
        /// <param name="UpShift_delay">Atraso na subida de marcha.</param>
        /// <param name="DownShift_delay">Atraso na descida de marcha.</param>
        public Blip_Delay_TableItem(double UpShift_delay, double DownShift_delay)
        {
            UpShift_Delay = UpShift_delay;
            DownShift_Delay = DownShift_delay;
        }

        /// <summary>
        /// Provides an easy way to clone the current instance.
        /// </summary>
        /// <returns>
        /// A new copy of itself.
        /// </returns>
        public object Clone()
        {
            // Both doubles are copied, so the clone is independent of this row.
            Blip_Delay_TableItem item = new Blip_Delay_TableItem();
            item.UpShift_Delay = UpShift_Delay;
            item.DownShift_Delay = DownShift_Delay;
            return item;
        }

        /// <summary>
        /// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.Blip_Delay_TableItem" />  objects are unequal.
        /// </summary>
        /// <param name="objeto1">The objeto1.</param>
        /// <param name="objeto2">The objeto2.</param>
        /// <returns>
        /// true if the values of <c>objeto1</c> and <c>objeto2</c> are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=(Blip_Delay_TableItem objeto1, Blip_Delay_TableItem objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.Blip_Delay_TableItem" />  objects are equal.
        /// </summary>
        /// <param name="objeto1">The objeto1.</param>
        /// <param name="objeto2">The objeto2.</param>
        /// <returns>
        /// true if the values of <c>objeto1</c> and <c>objeto2</c> are equal; otherwise, false.
        /// </returns>
        public static bool operator ==(Blip_Delay_TableItem objeto1, Blip_Delay_TableItem objeto2)
        {
            // The same reference, including two nulls, counts as equal.
            if ((object)objeto1 == (object)objeto2)
            {
                return true;
            }
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }
            // Delays are compared with the double operator. A NaN delay makes two rows differ
            // here, although Equals treats NaN as equal to NaN.
            if (objeto1.UpShift_Delay != objeto2.UpShift_Delay) return false;
            if (objeto1.DownShift_Delay != objeto2.DownShift_Delay) return false;
            return true;
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:VelnoTor.Coding.Configuration.Functions.Blip_Delay_TableItem" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:VelnoTor.Coding.Configuration.Functions.Blip_Delay_TableItem" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the <see cref="T:VelnoTor.Coding.Configuration.Functions.Blip_Delay_TableItem" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // obj is typed object, so this comparison is by reference and does not go through the
            // operator.
            if (this == obj)
            {
                return true;
            }
            // A null obj gives false below. An object of another type throws InvalidCastException
            // at this cast.
            Blip_Delay_TableItem objeto2 = (Blip_Delay_TableItem)obj;
            if (this == null || objeto2 == null)
            {
                return false;
            }
            if (!this.UpShift_Delay.Equals(objeto2.UpShift_Delay)) return false;
            if (!this.DownShift_Delay.Equals(objeto2.DownShift_Delay)) return false;
            return true;
        }
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    #region Blip Table Entity

    /// <summary>
    /// Class that represents the table definition itself to be used by the Configuration class
    /// </summary>
    [Serializable]
    public class Blip_Delay_Table
    {
        /// <summary>
        /// Linhas da tabela de blip, indexadas pela posição.
        /// </summary>
        public SerializableDictionary<double, Blip_Delay_TableItem> Tbl
        {
            get; set;
        }
        /// <summary>
        /// The default generators create this many rows, keyed 0 through 8. The int loop counter is
        /// converted to a double key.
        /// </summary>
        public static readonly int TABLECAPACITY = 9;
        /// <summary>
        /// Inicializa a tabela e as linhas 
        /// </summary>
        public Blip_Delay_Table()
        {
            // The constructor adds no rows. Rows appear only after CopyFrom or a
            // GenerateDefaultValues call.
            Tbl = new SerializableDictionary<double, Blip_Delay_TableItem>(TABLECAPACITY);
        }
        /// <summary>
        /// Provides an easy way to clone the current instance.
        /// </summary>
        /// <returns>
        /// A new copy of itself.
        /// </returns>
        public object Clone()
        {
            Blip_Delay_Table clone = new Blip_Delay_Table();
            clone.CopyFrom(this);
            return clone;
        }
        /// <summary>
        /// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.Blip_Delay_Table" /> objects are unequal.
        /// </summary>
        /// <param name="objeto1">The first TablefunctionBlip_Delay_Table.</param>
        /// <param name="objeto2">The second TablefunctionBlip_Delay_Table.</param>
        /// <returns>
        /// true if the values of <c>objeto1</c> and <c>objeto2</c> are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=(Blip_Delay_Table objeto1, Blip_Delay_Table objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.Blip_Delay_Table" /> objects are equal.
        /// </summary>
        /// <param name="objeto1">The first <see cref="T:FTAdjust.Configuration.Functions.Blip_Delay_Table" />.</param>
        /// <param name="objeto2">The second <see cref="T:FTAdjust.Configuration.Functions.Blip_Delay_Table" />.</param>
        /// <returns>
        /// true if the values of <c>objeto1</c> and <c>objeto2</c> is equal; otherwise, false.
        /// </returns>
        public static bool operator ==(Blip_Delay_Table objeto1, Blip_Delay_Table objeto2)
        {
            if ((object)objeto1 == (object)objeto2)
            {
                return true;
            }
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }
            if (!Extensions.TablesEqual(objeto1.Tbl, objeto2.Tbl)) return false;
            return true;
        }
        /// <summary>
        /// Determines whether the specified <see cref="T:VelnoTor.Coding.Configuration.Functions.Blip_Delay_Table" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:VelnoTor.Coding.Configuration.Functions.Blip_Delay_Table" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the <see cref="T:VelnoTor.Coding.Configuration.Functions.Blip_Delay_Table" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            Blip_Delay_Table objeto2 = (Blip_Delay_Table)obj;
            if (this == null || objeto2 == null)
            {
                return false;
            }
            if (!Extensions.TablesEqual(this.Tbl, objeto2.Tbl))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #region Custom Methods
        /// <summary>
        /// Copia os dados de uma tabela para a outra.
        /// </summary>
        /// <param name="source">Tabela de origem.</param>
        public void CopyFrom(Blip_Delay_Table source)
        {
            // Every key in the source is copied, however many there are, and each row is cloned.
            // Later edits to the source rows do not reach this table. A null source throws after
            // this table has already been emptied.
            Tbl = new SerializableDictionary<double, Blip_Delay_TableItem>();
            foreach (double key in source.Tbl.Keys)
            {
                // Clone returns object, hence the cast.
                Tbl.Add(key, (Blip_Delay_TableItem)source.Tbl[key].Clone());
            }
        }
        /// <summary>
        /// Gera a tabela default caso a solicitação seja feita e limpa os dados inseridos.
        /// </summary>
        public void GenerateDefaultValues()
        {
            // The current rows are discarded and keys 0.0 to 8.0 are added, each with both delays
            // at zero.
            Tbl = new SerializableDictionary<double, Blip_Delay_TableItem>();
            for (int iLoop = 0; iLoop < Blip_Delay_Table.TABLECAPACITY; iLoop++)
                Tbl.Add(iLoop, new Blip_Delay_TableItem());
        }
        /// <summary>
        /// Gera a tabela com os valores default.
        /// </summary>
        public void GenerateDefaultValues_II(double UpShift, double DownShift)
        {
            // The keys are the same as in GenerateDefaultValues, but every row gets the given
            // up-shift and down-shift delays. Each key still gets its own row object, so editing
            // one row leaves the others unchanged.
            Tbl = new SerializableDictionary<double, Blip_Delay_TableItem>();
            for (int iLoop = 0; iLoop < Blip_Delay_Table.TABLECAPACITY; iLoop++)
            {
                Tbl.Add(iLoop, new Blip_Delay_TableItem(UpShift, DownShift));
            }
        }
        #endregion
    }
    #endregion
}
