/*
 * Holds a MAF setup table of rows keyed by integer, each row pairing an input frequency in
 * Input_Hz with input and output airflow values and a filter setting. MAFSetupTable follows the
 * same pattern as the PWM table in this namespace. GenerateDefaultValues fills keys 0 to 31 with
 * default rows, Clone and CopyFrom rebuild the dictionary from cloned rows, and equality is
 * delegated to Extensions.TablesEqual. MAFSetupItem supplies row-level copying, comparison and a
 * text form.
 */
using System;

using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Functions
{
    [Serializable]
    public class MAFSetupTable
    {
        /// <summary>
        /// Row count for GenerateDefaultValues, at keys 0 through 31, and the argument given to the
        /// dictionary in the constructor.
        /// </summary>
        public static readonly int MAFSETUPTABLECAPACITY = 32;

        public SerializableDictionary<int, MAFSetupItem> Table { get; set; }

        public MAFSetupTable()
        {
            Table = new SerializableDictionary<int, MAFSetupItem>(MAFSETUPTABLECAPACITY);
        }

        /// <summary>
        /// Copies through CopyFrom, which clones each row.
        /// </summary>
        public object Clone()
        {
            MAFSetupTable ret = new MAFSetupTable();
            ret.CopyFrom(this);

            return ret;
        }

        public static bool operator !=(MAFSetupTable objeto1, MAFSetupTable objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Reference-equal or both null counts as equal, and one null as unequal. Otherwise
        /// Extensions.TablesEqual decides.
        /// </summary>
        public static bool operator ==(MAFSetupTable objeto1, MAFSetupTable objeto2)
        {
            if ((object)objeto1 == objeto2)
                return true;
            if ((object)objeto1 == null || (object)objeto2 == null)
                return false;
            if (!Extensions.TablesEqual(objeto1.Table, objeto2.Table))
                return false;
            return true;
        }

        public override bool Equals(object obj)
        {
            if ((object)this == obj)
                return true;
            MAFSetupTable objeto2 = (MAFSetupTable)obj;
            if ((object)this == null || (object)objeto2 == null)
                return false;
            if (!Extensions.TablesEqual(this.Table, objeto2.Table))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Rebuilds Table from clones of every source row under the same keys. Because Table is
        /// replaced before source.Table is read, calling this with the table itself as source
        /// empties it.
        /// </summary>
        public void CopyFrom(MAFSetupTable source)
        {
            this.Table = new SerializableDictionary<int, MAFSetupItem>();
            foreach (int index in source.Table.Keys)
            {
                Table.Add(index, source.Table[index].Clone() as MAFSetupItem);
            }
        }

        /// <summary>
        /// Discards existing rows and creates 32 new rows at keys 0 to 31, each with Filter 2 and
        /// all other values 0.
        /// </summary>
        public void GenerateDefaultValues()
        {

            Table = new SerializableDictionary<int, MAFSetupItem>();
            for (int i = 0; i < MAFSETUPTABLECAPACITY; i++)
                Table.Add(i, new MAFSetupItem());
        }
    }

    [Serializable]
    public class MAFSetupItem
    {
        public int Input_Hz { get; set; }
        public double Output_Airflow { get; set; }
        public int Filter { get; set; }

        public double Input_Airflow { get; set; }

        /// <summary>
        /// Only Filter gets a non-default starting value. Input_Hz, Output_Airflow and
        /// Input_Airflow start at 0.
        /// </summary>
        public MAFSetupItem()
        {
            Filter = 2;
        }

        /// <summary>
        /// Copies all four values into a new row. Adding a property means updating this method, ==,
        /// Equals and ToString.
        /// </summary>
        public object Clone()
        {
            MAFSetupItem ret = new MAFSetupItem();

            ret.Input_Hz = this.Input_Hz;
            ret.Output_Airflow = this.Output_Airflow;
            ret.Filter = this.Filter;
            ret.Input_Airflow = this.Input_Airflow;

            return ret;
        }

        public static bool operator !=(MAFSetupItem objeto1, MAFSetupItem objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares the two ints and two doubles with !=, stopping at the first mismatch. A NaN
        /// airflow makes rows unequal here, though Equals treats NaN as equal to NaN.
        /// </summary>
        public static bool operator ==(MAFSetupItem objeto1, MAFSetupItem objeto2)
        {
            if ((object)objeto1 == objeto2)
                return true;
            if ((object)objeto1 == null || (object)objeto2 == null)
                return false;
            if (objeto1.Input_Hz != objeto2.Input_Hz)
                return false;
            if (objeto1.Output_Airflow != objeto2.Output_Airflow)
                return false;
            if (objeto1.Filter != objeto2.Filter)
                return false;
            if (objeto1.Input_Airflow != objeto2.Input_Airflow)
                return false;
            return true;
        }

        /// <summary>
        /// A null obj returns false through the null check after the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((object)this == obj)
                return true;
            MAFSetupItem objeto2 = (MAFSetupItem)obj;
            if ((object)this == null || (object)objeto2 == null)
                return false;
            if (!this.Input_Hz.Equals(objeto2.Input_Hz))
                return false;
            if (!this.Output_Airflow.Equals(objeto2.Output_Airflow))
                return false;
            if (!this.Filter.Equals(objeto2.Filter))
                return false;
            if (!this.Input_Airflow.Equals(objeto2.Input_Airflow))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Doubled braces print literal braces around each value, and the output order differs from
        /// the property order. For example, Input_Hz 50, Input_Airflow 0, Output_Airflow 1.5 and
        /// Filter 2 give Input={50};Input_Airflow={0}; Output={1.5}; Filter={2} under a culture
        /// that uses a decimal point.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Input={{{0}}};Input_Airflow={{{1}}}; Output={{{2}}}; Filter={{{3}}}", this.Input_Hz,this.Input_Airflow, this.Output_Airflow, this.Filter);
        }
    }
}
