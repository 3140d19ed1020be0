/*
 * Holds a gearbox PWM setup as rows of solenoid duty values keyed by integer index, with value
 * copying and field-by-field comparison. AutoGearBox_Pwm_TableItem is one row of ten HOLD values
 * and ten PWM values, one for each solenoid letter plus LP and ACC. AutoGearBox_Pwm_Table keeps
 * its rows in a SerializableDictionary. GenerateDefaultValues fills keys 0 to 12 with default
 * rows, and Clone and CopyFrom build a new dictionary of cloned rows, so a copy shares no row
 * objects with its source. Table equality is decided by Extensions.TablesEqual on the two
 * dictionaries.
 */
using System;

using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Functions
{
    /// <summary>
    /// All twenty properties are listed by hand in the constructor, Clone, == and Equals, so a new
    /// property must be added to all four or copies and comparisons will ignore it.
    /// </summary>
    [Serializable]
    public class AutoGearBox_Pwm_TableItem
    {
        
        /// <summary>
        /// The first ten properties are the HOLD set and the next ten the PWM set, each covering
        /// solenoids A to H plus LP and ACC, kept in the same order in every method below.
        /// </summary>
        public double PWM_HOLD_SolA { get; set; }
        public double PWM_HOLD_SolB { get; set; }
        public double PWM_HOLD_SolC { get; set; }
        public double PWM_HOLD_SolD { get; set; }
        public double PWM_HOLD_SolE { get; set; }
        public double PWM_HOLD_SolF { get; set; }
        public double PWM_HOLD_SolG { get; set; }
        public double PWM_HOLD_SolH { get; set; }
        public double PWM_HOLD_SolLP { get; set; }
        public double PWM_HOLD_SolACC { get; set; }
        public double PWM_SolA { get; set; }
        public double PWM_SolB { get; set; }
        public double PWM_SolC { get; set; }
        public double PWM_SolD { get; set; }
        public double PWM_SolE { get; set; }
        public double PWM_SolF { get; set; }
        public double PWM_SolG { get; set; }
        public double PWM_SolH { get; set; }
        public double PWM_SolLP { get; set; }
        public double PWM_SolACC { get; set; }

        /// <summary>
        /// A new row starts with every HOLD value at 0 and every PWM value at 100, and
        /// GenerateDefaultValues relies on this to build its default rows.
        /// </summary>
        public AutoGearBox_Pwm_TableItem()
        {
            PWM_HOLD_SolA = 0;
            PWM_HOLD_SolB = 0;
            PWM_HOLD_SolC = 0;
            PWM_HOLD_SolD = 0;
            PWM_HOLD_SolE = 0;
            PWM_HOLD_SolF = 0;
            PWM_HOLD_SolG = 0;
            PWM_HOLD_SolH = 0;
            PWM_HOLD_SolLP = 0;
            PWM_HOLD_SolACC = 0;
            PWM_SolA = 100;
            PWM_SolB = 100;
            PWM_SolC = 100;
            PWM_SolD = 100;
            PWM_SolE = 100;
            PWM_SolF = 100;
            PWM_SolG = 100;
            PWM_SolH = 100;
            PWM_SolLP = 100;
            PWM_SolACC = 100;
        }

        /// <summary>
        /// Returns a separate row holding copies of all twenty doubles, so later edits to either
        /// row do not reach the other. The result is typed object, so callers such as CopyFrom cast
        /// it back with as.
        /// </summary>
        public object Clone()
        {
            AutoGearBox_Pwm_TableItem ret = new AutoGearBox_Pwm_TableItem();

            ret.PWM_HOLD_SolA = this.PWM_HOLD_SolA;
            ret.PWM_HOLD_SolB = this.PWM_HOLD_SolB;
            ret.PWM_HOLD_SolC = this.PWM_HOLD_SolC;
            ret.PWM_HOLD_SolD = this.PWM_HOLD_SolD;
            ret.PWM_HOLD_SolE = this.PWM_HOLD_SolE;
            ret.PWM_HOLD_SolF = this.PWM_HOLD_SolF;
            ret.PWM_HOLD_SolG = this.PWM_HOLD_SolG;
            ret.PWM_HOLD_SolH = this.PWM_HOLD_SolH;
            ret.PWM_HOLD_SolLP = this.PWM_HOLD_SolLP;
            ret.PWM_HOLD_SolACC = this.PWM_HOLD_SolACC;
            ret.PWM_SolA = this.PWM_SolA;
            ret.PWM_SolB = this.PWM_SolB;
            ret.PWM_SolC = this.PWM_SolC;
            ret.PWM_SolD = this.PWM_SolD;
            ret.PWM_SolE = this.PWM_SolE;
            ret.PWM_SolF = this.PWM_SolF;
            ret.PWM_SolG = this.PWM_SolG;
            ret.PWM_SolH = this.PWM_SolH;
            ret.PWM_SolLP = this.PWM_SolLP;
            ret.PWM_SolACC = this.PWM_SolACC;
            return ret;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators stay consistent through any change
        /// to ==.
        /// </summary>
        public static bool operator !=(AutoGearBox_Pwm_TableItem objeto1, AutoGearBox_Pwm_TableItem objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// The same reference, including two nulls, is equal, and exactly one null is unequal.
        /// Otherwise each of the twenty values is compared with the double != operator, stopping at
        /// the first difference. A NaN value therefore makes two rows unequal here even where
        /// Equals reports them equal.
        /// </summary>
        public static bool operator ==(AutoGearBox_Pwm_TableItem objeto1, AutoGearBox_Pwm_TableItem objeto2)
        {
            if ((object)objeto1 == objeto2)
                return true;
            if ((object)objeto1 == null || (object)objeto2 == null)
                return false;
            if (objeto1.PWM_HOLD_SolA != objeto2.PWM_HOLD_SolA)
                return false;
            if (objeto1.PWM_HOLD_SolB != objeto2.PWM_HOLD_SolB)
                return false;
            if (objeto1.PWM_HOLD_SolC != objeto2.PWM_HOLD_SolC)
                return false;
            if (objeto1.PWM_HOLD_SolD != objeto2.PWM_HOLD_SolD)
                return false;
            if (objeto1.PWM_HOLD_SolE != objeto2.PWM_HOLD_SolE)
                return false;
            if (objeto1.PWM_HOLD_SolF != objeto2.PWM_HOLD_SolF)
                return false;
            if (objeto1.PWM_HOLD_SolG != objeto2.PWM_HOLD_SolG)
                return false;
            if (objeto1.PWM_HOLD_SolH != objeto2.PWM_HOLD_SolH)
                return false;
            if (objeto1.PWM_HOLD_SolLP != objeto2.PWM_HOLD_SolLP)
                return false;
            if (objeto1.PWM_HOLD_SolACC != objeto2.PWM_HOLD_SolACC)
                return false;
            if (objeto1.PWM_SolA != objeto2.PWM_SolA)
                return false;
            if (objeto1.PWM_SolB != objeto2.PWM_SolB)
                return false;
            if (objeto1.PWM_SolC != objeto2.PWM_SolC)
                return false;
            if (objeto1.PWM_SolD != objeto2.PWM_SolD)
                return false;
            if (objeto1.PWM_SolE != objeto2.PWM_SolE)
                return false;
            if (objeto1.PWM_SolF != objeto2.PWM_SolF)
                return false;
            if (objeto1.PWM_SolG != objeto2.PWM_SolG)
                return false;
            if (objeto1.PWM_SolH != objeto2.PWM_SolH)
                return false;
            if (objeto1.PWM_SolLP != objeto2.PWM_SolLP)
                return false;
            if (objeto1.PWM_SolACC != objeto2.PWM_SolACC)
                return false;
            return true;
        }

        /// <summary>
        /// Mirrors == but compares each value with double.Equals, so NaN matches NaN. A null obj
        /// yields false, because casting null succeeds and the null check then catches it.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((object)this == obj)
                return true;
            AutoGearBox_Pwm_TableItem objeto2 = (AutoGearBox_Pwm_TableItem)obj;
            if ((object)this == null || (object)objeto2 == null)
                return false;
            if (!this.PWM_HOLD_SolA.Equals(objeto2.PWM_HOLD_SolA))
                return false;
            if (!this.PWM_HOLD_SolB.Equals(objeto2.PWM_HOLD_SolB))
                return false;
            if (!this.PWM_HOLD_SolC.Equals(objeto2.PWM_HOLD_SolC))
                return false;
            if (!this.PWM_HOLD_SolD.Equals(objeto2.PWM_HOLD_SolD))
                return false;
            if (!this.PWM_HOLD_SolE.Equals(objeto2.PWM_HOLD_SolE))
                return false;
            if (!this.PWM_HOLD_SolF.Equals(objeto2.PWM_HOLD_SolF))
                return false;
            if (!this.PWM_HOLD_SolG.Equals(objeto2.PWM_HOLD_SolG))
                return false;
            if (!this.PWM_HOLD_SolH.Equals(objeto2.PWM_HOLD_SolH))
                return false;
            if (!this.PWM_HOLD_SolLP.Equals(objeto2.PWM_HOLD_SolLP))
                return false;
            if (!this.PWM_HOLD_SolACC.Equals(objeto2.PWM_HOLD_SolACC))
                return false;
            if (!this.PWM_SolA.Equals(objeto2.PWM_SolA))
                return false;
            if (!this.PWM_SolB.Equals(objeto2.PWM_SolB))
                return false;
            if (!this.PWM_SolC.Equals(objeto2.PWM_SolC))
                return false;
            if (!this.PWM_SolD.Equals(objeto2.PWM_SolD))
                return false;
            if (!this.PWM_SolE.Equals(objeto2.PWM_SolE))
                return false;
            if (!this.PWM_SolF.Equals(objeto2.PWM_SolF))
                return false;
            if (!this.PWM_SolG.Equals(objeto2.PWM_SolG))
                return false;
            if (!this.PWM_SolH.Equals(objeto2.PWM_SolH))
                return false;
            if (!this.PWM_SolLP.Equals(objeto2.PWM_SolLP))
                return false;
            if (!this.PWM_SolACC.Equals(objeto2.PWM_SolACC))
                return false;
            return true;
        }

        /// <summary>
        /// The hash comes from the base object implementation, not from the twenty stored values.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    [Serializable]
    public class AutoGearBox_Pwm_Table
    {
        /// <summary>
        /// Number of rows GenerateDefaultValues creates, at keys 0 through 12. It is also the
        /// argument passed to the dictionary constructor in the parameterless constructor.
        /// </summary>
        public static readonly int PWMTABLECAPACITY = 13;

        /// <summary>
        /// Maps a row index to a row. CopyFrom copies whatever keys the source holds, so the keys
        /// are not forced to be 0 to 12.
        /// </summary>
        public SerializableDictionary<int, AutoGearBox_Pwm_TableItem> Table { get; set; }

        /// <summary>
        /// Creates Table with PWMTABLECAPACITY as its constructor argument. Rows are added by
        /// GenerateDefaultValues or CopyFrom.
        /// </summary>
        public AutoGearBox_Pwm_Table()
        {
            Table = new SerializableDictionary<int, AutoGearBox_Pwm_TableItem>(PWMTABLECAPACITY);
        }

        /// <summary>
        /// Copies through CopyFrom, so each row is cloned and none is shared with this table.
        /// </summary>
        public object Clone()
        {
            AutoGearBox_Pwm_Table ret = new AutoGearBox_Pwm_Table();
            ret.CopyFrom(this);

            return ret;
        }

        public static bool operator !=(AutoGearBox_Pwm_Table objeto1, AutoGearBox_Pwm_Table objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Uses the same reference and null rules as the row operator, then passes both
        /// dictionaries to Extensions.TablesEqual.
        /// </summary>
        public static bool operator ==(AutoGearBox_Pwm_Table objeto1, AutoGearBox_Pwm_Table objeto2)
        {
            if ((object)objeto1 == objeto2)
                return true;
            if ((object)objeto1 == null || (object)objeto2 == null)
                return false;
            if (!Extensions.TablesEqual(objeto1.Table, objeto2.Table))
                return false;
            return true;
        }

        /// <summary>
        /// As with ==, a null obj returns false after the cast, and the dictionaries are compared
        /// with Extensions.TablesEqual.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((object)this == obj)
                return true;
            AutoGearBox_Pwm_Table objeto2 = (AutoGearBox_Pwm_Table)obj;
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
        /// Replaces Table with a new dictionary and adds a clone of every source row under the same
        /// key, so later edits to either table do not reach the other. Table is replaced before
        /// source.Table is read, so source must be a different table: passing this table itself
        /// leaves it empty.
        /// </summary>
        public void CopyFrom(AutoGearBox_Pwm_Table source)
        {
            this.Table = new SerializableDictionary<int, AutoGearBox_Pwm_TableItem>();
            foreach (int index in source.Table.Keys)
            {
                Table.Add(index, source.Table[index].Clone() as AutoGearBox_Pwm_TableItem);
            }
        }

        /// <summary>
        /// Discards any existing rows and builds a fresh dictionary with keys 0 through
        /// PWMTABLECAPACITY - 1, which is 13 rows, each a new row with HOLD values 0 and PWM values
        /// 100.
        /// </summary>
        public void GenerateDefaultValues()
        {
            
            Table = new SerializableDictionary<int, AutoGearBox_Pwm_TableItem>();
            for (int i =0; i < PWMTABLECAPACITY; i++)
                Table.Add(i, new AutoGearBox_Pwm_TableItem());
        }
    }
}
