/*
 * Holds the complete set of ignition tables plus one scalar adjustment, and manages them as a
 * single unit. The constructor gives every property a fresh EcuTable, and GenerateDefaultValues
 * then fills each one with axes and a starting value. FixEmptyTables repairs a set whose tables
 * are null, fail IsOK or hold no rows, rebuilding them with the same defaults. Clone, the == and
 * != operators and Equals walk the same list of properties so that copies and comparisons cover
 * the whole set. NHRA_CleanValues zeroes the scalar and passes 0 to CleanValues on every table.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.FTAdjust.Ignition
{
    /// <summary>
    /// Marked Serializable so the runtime serializers can persist an instance together with its
    /// auto-property backing fields. There are 23 EcuTable properties, and the constructor, Clone,
    /// ==, Equals, NHRA_CleanValues, GenerateDefaultValues and FixEmptyTables each list all of them
    /// one by one. A table added to the class has to be added to all seven of those places, or it
    /// will be left out of copies, comparisons or repairs.
    /// </summary>
    [Serializable]
    public class IgnitionTables
    {
        /// <summary>
        /// The only value in the set that is not a table. Clone, == and Equals include it, and
        /// NHRA_CleanValues sets it to 0. GenerateDefaultValues and FixEmptyTables leave it
        /// untouched.
        /// </summary>
        public double Ign_FastAdjust { get; set; }

        #region Legacy

        /// <summary>
        /// The three Legacy tables get the same treatment as the others in every method: they are
        /// cloned, compared, cleaned, defaulted and repaired.
        /// </summary>
        public EcuTable Ign_MainRpmTable_Legacy { get; set; }

        public EcuTable Ign_AuxMapTable_Legacy { get; set; }

        public EcuTable Ign_AuxTpsTable_Legacy { get; set; }

        #endregion

        public EcuTable Ign_MainMap_Table { get; set; }

        public EcuTable Ign_MainTps_Table { get; set; }

        public EcuTable Ign_AuxMap_Table { get; set; }

        public EcuTable Ign_AuxTps_Table { get; set; }

        public EcuTable Ign_AuxEngTemp_Table { get; set; }

        public EcuTable Ign_AuxAirTemp_Table { get; set; }

        public EcuTable Ign_CylinderTrim_Table { get; set; }

        public EcuTable Ign_Dwell_Table { get; set; }

        public EcuTable Ign_AuxGeneric_Table { get; set; }

        public EcuTable Ign_RotaryTimeSplitMap_Table { get; set; }

        public EcuTable Ign_RotaryTimeSplitTps_Table { get; set; }

        public EcuTable Ign_ProNitro_Table { get; set; }

        public EcuTable Ign_Dwell_Map_Volt_Table { get; set; }

        public EcuTable Ign_Dwell_Rpm_Volt_Table { get; set; }

        public EcuTable Ign_Energy_Rpm_Map_Table { get; set; }

        public EcuTable Ign_Startup_Temp_Table { get; set; }

        /// <summary>
        /// The two FlexFuel tables are not built from DefaultValues axes. Both their axis lists and
        /// their cell data are written out as literals in GenerateDefaultValues and in
        /// FixEmptyTables.
        /// </summary>
        public EcuTable Ign_FlexFuel_MainMap_Table { get; set; }

        public EcuTable Ign_FlexFuel_MainTPS_Table { get; set; }

        /// <summary>
        /// This table's first axis is the literal list 1 to 8 rather than a DefaultValues constant,
        /// in both places where it is generated.
        /// </summary>
        public EcuTable Ign_MechFuel_Stages_Table { get; set; }

        public EcuTable Ign_CylinderTrim_Time_Table { get; set; }

        /// <summary>
        /// Assigns a new EcuTable to every table property, so no table is null after construction
        /// and the other methods can dereference them directly. The constructor does not put any
        /// axes or values into the tables; GenerateDefaultValues or FixEmptyTables does that.
        /// </summary>
        public IgnitionTables()
        {
            this.Ign_MainRpmTable_Legacy = new EcuTable();
            this.Ign_AuxMapTable_Legacy = new EcuTable();
            this.Ign_AuxTpsTable_Legacy = new EcuTable();
            this.Ign_MainMap_Table = new EcuTable();
            this.Ign_MainTps_Table = new EcuTable();
            this.Ign_AuxMap_Table = new EcuTable();
            this.Ign_AuxTps_Table = new EcuTable();
            this.Ign_AuxEngTemp_Table = new EcuTable();
            this.Ign_AuxAirTemp_Table = new EcuTable();
            this.Ign_CylinderTrim_Table = new EcuTable();
            this.Ign_Dwell_Table = new EcuTable();
            this.Ign_AuxGeneric_Table = new EcuTable();
            this.Ign_RotaryTimeSplitMap_Table = new EcuTable();
            this.Ign_RotaryTimeSplitTps_Table = new EcuTable();
            this.Ign_ProNitro_Table = new EcuTable();
            this.Ign_Dwell_Map_Volt_Table = new EcuTable();
            this.Ign_Dwell_Rpm_Volt_Table = new EcuTable();
            this.Ign_Energy_Rpm_Map_Table = new EcuTable();
            this.Ign_Startup_Temp_Table = new EcuTable();
            this.Ign_FlexFuel_MainMap_Table = new EcuTable();
            this.Ign_FlexFuel_MainTPS_Table = new EcuTable();
            this.Ign_MechFuel_Stages_Table = new EcuTable();
            this.Ign_CylinderTrim_Time_Table = new EcuTable();

        }

        /// <summary>
        /// Builds a copy by calling Clone on each table in turn, so the copy shares no EcuTable
        /// instance with this object. Every table must be non-null, because a null one throws
        /// NullReferenceException here. The cast uses "as", so if a table's Clone returned
        /// something other than an EcuTable, that property of the copy would be null rather than
        /// the call failing.
        /// </summary>
        public object Clone()
        {
            // The tables created by this constructor are all replaced in the lines below, so none
            // of them survives into the returned copy.
            IgnitionTables clone = new IgnitionTables();

            clone.Ign_FastAdjust = this.Ign_FastAdjust;

            clone.Ign_MainRpmTable_Legacy = this.Ign_MainRpmTable_Legacy.Clone() as EcuTable;
            clone.Ign_AuxMapTable_Legacy = this.Ign_AuxMapTable_Legacy.Clone() as EcuTable;
            clone.Ign_AuxTpsTable_Legacy = this.Ign_AuxTpsTable_Legacy.Clone() as EcuTable;
            clone.Ign_MainMap_Table = this.Ign_MainMap_Table.Clone() as EcuTable;
            clone.Ign_MainTps_Table = this.Ign_MainTps_Table.Clone() as EcuTable;
            clone.Ign_AuxMap_Table = this.Ign_AuxMap_Table.Clone() as EcuTable;
            clone.Ign_AuxTps_Table = this.Ign_AuxTps_Table.Clone() as EcuTable;
            clone.Ign_AuxEngTemp_Table = this.Ign_AuxEngTemp_Table.Clone() as EcuTable;
            clone.Ign_AuxAirTemp_Table = this.Ign_AuxAirTemp_Table.Clone() as EcuTable;
            clone.Ign_CylinderTrim_Table = this.Ign_CylinderTrim_Table.Clone() as EcuTable;
            clone.Ign_Dwell_Table = this.Ign_Dwell_Table.Clone() as EcuTable;
            clone.Ign_AuxGeneric_Table = this.Ign_AuxGeneric_Table.Clone() as EcuTable;
            clone.Ign_RotaryTimeSplitMap_Table = this.Ign_RotaryTimeSplitMap_Table.Clone() as EcuTable;
            clone.Ign_RotaryTimeSplitTps_Table = this.Ign_RotaryTimeSplitTps_Table.Clone() as EcuTable;
            clone.Ign_ProNitro_Table = this.Ign_ProNitro_Table.Clone() as EcuTable;
            clone.Ign_Dwell_Map_Volt_Table = this.Ign_Dwell_Map_Volt_Table.Clone() as EcuTable;
            clone.Ign_Dwell_Rpm_Volt_Table = this.Ign_Dwell_Rpm_Volt_Table.Clone() as EcuTable;
            clone.Ign_Energy_Rpm_Map_Table = this.Ign_Energy_Rpm_Map_Table.Clone() as EcuTable;
            clone.Ign_Startup_Temp_Table = this.Ign_Startup_Temp_Table.Clone() as EcuTable;
            clone.Ign_FlexFuel_MainMap_Table = this.Ign_FlexFuel_MainMap_Table.Clone() as EcuTable;
            clone.Ign_FlexFuel_MainTPS_Table = this.Ign_FlexFuel_MainTPS_Table.Clone() as EcuTable;
            clone.Ign_MechFuel_Stages_Table = this.Ign_MechFuel_Stages_Table.Clone() as EcuTable;
            clone.Ign_CylinderTrim_Time_Table = this.Ign_CylinderTrim_Time_Table.Clone() as EcuTable;

            return clone;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators can never disagree. C# also requires
        /// them to be declared as a pair.
        /// </summary>
        public static bool operator !=(IgnitionTables objeto1, IgnitionTables objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares field by field and returns false at the first difference. The scalar is
        /// compared first, then each table is checked with EcuTable's own != operator. For two null
        /// arguments the ReferenceEquals check returns true; for exactly one null argument the next
        /// check returns false.
        /// </summary>
        public static bool operator ==(IgnitionTables objeto1, IgnitionTables objeto2)
        {
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // This has to come after the ReferenceEquals check, which is what lets null == null be
            // true. It also has to come before any property access, which would otherwise throw on
            // a null argument.
            if (objeto1 is null || objeto2 is null)
            {
                return false;
            }

            // Uses double ==, so if both values are NaN the sets compare as unequal here. Equals
            // uses double.Equals instead, which treats NaN as equal to NaN.
            if (!(objeto1.Ign_FastAdjust == objeto2.Ign_FastAdjust)) return false;

            // Each table comparison relies on EcuTable's != operator, so what counts as a
            // difference between two tables is decided by EcuTable.
            if (objeto1.Ign_MainRpmTable_Legacy != objeto2.Ign_MainRpmTable_Legacy) return false;
            if (objeto1.Ign_AuxMapTable_Legacy != objeto2.Ign_AuxMapTable_Legacy) return false;
            if (objeto1.Ign_AuxTpsTable_Legacy != objeto2.Ign_AuxTpsTable_Legacy) return false;
            if (objeto1.Ign_MainMap_Table != objeto2.Ign_MainMap_Table) return false;
            if (objeto1.Ign_MainTps_Table != objeto2.Ign_MainTps_Table) return false;
            if (objeto1.Ign_AuxMap_Table != objeto2.Ign_AuxMap_Table) return false;
            if (objeto1.Ign_AuxTps_Table != objeto2.Ign_AuxTps_Table) return false;
            if (objeto1.Ign_AuxEngTemp_Table != objeto2.Ign_AuxEngTemp_Table) return false;
            if (objeto1.Ign_AuxAirTemp_Table != objeto2.Ign_AuxAirTemp_Table) return false;
            if (objeto1.Ign_CylinderTrim_Table != objeto2.Ign_CylinderTrim_Table) return false;
            if (objeto1.Ign_Dwell_Table != objeto2.Ign_Dwell_Table) return false;
            if (objeto1.Ign_AuxGeneric_Table != objeto2.Ign_AuxGeneric_Table) return false;
            if (objeto1.Ign_RotaryTimeSplitMap_Table != objeto2.Ign_RotaryTimeSplitMap_Table) return false;
            if (objeto1.Ign_RotaryTimeSplitTps_Table != objeto2.Ign_RotaryTimeSplitTps_Table) return false;
            if (objeto1.Ign_ProNitro_Table != objeto2.Ign_ProNitro_Table) return false;
            if (objeto1.Ign_Dwell_Map_Volt_Table != objeto2.Ign_Dwell_Map_Volt_Table) return false;
            if (objeto1.Ign_Dwell_Rpm_Volt_Table != objeto2.Ign_Dwell_Rpm_Volt_Table) return false;
            if (objeto1.Ign_Energy_Rpm_Map_Table != objeto2.Ign_Energy_Rpm_Map_Table) return false;
            if (objeto1.Ign_Startup_Temp_Table != objeto2.Ign_Startup_Temp_Table) return false;
            if (objeto1.Ign_FlexFuel_MainMap_Table != objeto2.Ign_FlexFuel_MainMap_Table) return false;
            if (objeto1.Ign_FlexFuel_MainTPS_Table != objeto2.Ign_FlexFuel_MainTPS_Table) return false;
            if (objeto1.Ign_MechFuel_Stages_Table != objeto2.Ign_MechFuel_Stages_Table) return false;
            if (objeto1.Ign_CylinderTrim_Time_Table != objeto2.Ign_CylinderTrim_Time_Table) return false;

            return true;
        }

        /// <summary>
        /// Follows the same field order as ==, but calls double.Equals and EcuTable.Equals instead
        /// of the operators. It returns at the first mismatch.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // obj must be null or an IgnitionTables. Any other type throws InvalidCastException at
            // this cast. A null obj casts to null and is rejected just below.
            IgnitionTables other = (IgnitionTables)obj;
            if (this is null || other is null)
            {
                return false;
            }

            // Each EcuTable.Equals call is made on this object's table, so all of this object's
            // tables must be non-null. The other object's tables are passed as arguments.
            if (!this.Ign_FastAdjust.Equals(other.Ign_FastAdjust)) return false;

            if (!this.Ign_MainRpmTable_Legacy.Equals(other.Ign_MainRpmTable_Legacy)) return false;
            if (!this.Ign_AuxMapTable_Legacy.Equals(other.Ign_AuxMapTable_Legacy)) return false;
            if (!this.Ign_AuxTpsTable_Legacy.Equals(other.Ign_AuxTpsTable_Legacy)) return false;
            if (!this.Ign_MainMap_Table.Equals(other.Ign_MainMap_Table)) return false;
            if (!this.Ign_MainTps_Table.Equals(other.Ign_MainTps_Table)) return false;
            if (!this.Ign_AuxMap_Table.Equals(other.Ign_AuxMap_Table)) return false;
            if (!this.Ign_AuxTps_Table.Equals(other.Ign_AuxTps_Table)) return false;
            if (!this.Ign_AuxEngTemp_Table.Equals(other.Ign_AuxEngTemp_Table)) return false;
            if (!this.Ign_AuxAirTemp_Table.Equals(other.Ign_AuxAirTemp_Table)) return false;
            if (!this.Ign_CylinderTrim_Table.Equals(other.Ign_CylinderTrim_Table)) return false;
            if (!this.Ign_Dwell_Table.Equals(other.Ign_Dwell_Table)) return false;
            if (!this.Ign_AuxGeneric_Table.Equals(other.Ign_AuxGeneric_Table)) return false;
            if (!this.Ign_RotaryTimeSplitMap_Table.Equals(other.Ign_RotaryTimeSplitMap_Table)) return false;
            if (!this.Ign_RotaryTimeSplitTps_Table.Equals(other.Ign_RotaryTimeSplitTps_Table)) return false;
            if (!this.Ign_ProNitro_Table.Equals(other.Ign_ProNitro_Table)) return false;
            if (!this.Ign_Dwell_Map_Volt_Table.Equals(other.Ign_Dwell_Map_Volt_Table)) return false;
            if (!this.Ign_Dwell_Rpm_Volt_Table.Equals(other.Ign_Dwell_Rpm_Volt_Table)) return false;
            if (!this.Ign_Energy_Rpm_Map_Table.Equals(other.Ign_Energy_Rpm_Map_Table)) return false;
            if (!this.Ign_Startup_Temp_Table.Equals(other.Ign_Startup_Temp_Table)) return false;
            if (!this.Ign_FlexFuel_MainMap_Table.Equals(other.Ign_FlexFuel_MainMap_Table)) return false;
            if (!this.Ign_FlexFuel_MainTPS_Table.Equals(other.Ign_FlexFuel_MainTPS_Table)) return false;
            if (!this.Ign_MechFuel_Stages_Table.Equals(other.Ign_MechFuel_Stages_Table)) return false;
            if (!this.Ign_CylinderTrim_Time_Table.Equals(other.Ign_CylinderTrim_Time_Table)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Resets the set in place without replacing any table, so every table must already exist.
        /// For example, after this call Ign_FastAdjust is 0, and each of the 23 tables has received
        /// CleanValues(0).
        /// </summary>
        public void NHRA_CleanValues()
        {
            Ign_FastAdjust = 0;
            Ign_MainRpmTable_Legacy.CleanValues(0);
            Ign_AuxMapTable_Legacy.CleanValues(0);
            Ign_AuxTpsTable_Legacy.CleanValues(0);
            Ign_MainMap_Table.CleanValues(0);
            Ign_MainTps_Table.CleanValues(0);
            Ign_AuxMap_Table.CleanValues(0);
            Ign_AuxTps_Table.CleanValues(0);
            Ign_AuxEngTemp_Table.CleanValues(0);
            Ign_AuxAirTemp_Table.CleanValues(0);
            Ign_CylinderTrim_Table.CleanValues(0);
            Ign_Dwell_Table.CleanValues(0);
            Ign_AuxGeneric_Table.CleanValues(0);
            Ign_RotaryTimeSplitMap_Table.CleanValues(0);
            Ign_RotaryTimeSplitTps_Table.CleanValues(0);
            Ign_ProNitro_Table.CleanValues(0);
            Ign_Dwell_Map_Volt_Table.CleanValues(0);
            Ign_Dwell_Rpm_Volt_Table.CleanValues(0);
            Ign_Energy_Rpm_Map_Table.CleanValues(0);
            Ign_Startup_Temp_Table.CleanValues(0);
            Ign_FlexFuel_MainMap_Table.CleanValues(0);
            Ign_FlexFuel_MainTPS_Table.CleanValues(0);
            Ign_MechFuel_Stages_Table.CleanValues(0);
            Ign_CylinderTrim_Time_Table.CleanValues(0);
        }
        /// <summary>
        /// Gives every table its axes and starting values. The table objects must already exist,
        /// which the constructor or FixEmptyTables ensures. GenerateDefaultValues takes two axis
        /// lists and one fill value; GenerateValues takes two axis lists and an explicit grid.
        /// Ign_FastAdjust is not changed.
        /// </summary>
        public void GenerateDefaultValues()
        {
            // The Legacy tables and the single-axis Aux tables pass DefaultValues.DEFAULT_ROW as
            // their first axis, where the two-axis tables pass RPM or MAP lists.
            Ign_MainRpmTable_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.RPM_32, 0.0);
            Ign_AuxMapTable_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_32, 0.0);
            Ign_AuxTpsTable_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11, 0.0);
            Ign_MainMap_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32, 0.0);
            Ign_MainTps_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11, 0.0);
            Ign_AuxMap_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_20, 0.0);
            Ign_AuxTps_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11, 0.0);
            Ign_AuxEngTemp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_16, 0.0);
            Ign_AuxAirTemp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_16, 0.0);
            Ign_CylinderTrim_Table.GenerateDefaultValues(DefaultValues.RPM_16, DefaultValues.CILINDROS_12, 0.0);
            Ign_Dwell_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TENSAO_4, 0.0);
            Ign_AuxGeneric_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_16, 0.0);
            Ign_RotaryTimeSplitMap_Table.GenerateDefaultValues(DefaultValues.RPM_8, DefaultValues.MAP_8, 0.0);
            Ign_RotaryTimeSplitTps_Table.GenerateDefaultValues(DefaultValues.RPM_8, DefaultValues.TPS_8, 0.0);
            Ign_CylinderTrim_Time_Table.GenerateDefaultValues(DefaultValues.TEMPO_S_16, DefaultValues.CILINDROS_12, 0.0);

            // The grid has 6 inner arrays of 16 values each. The outer count must line up with the
            // first axis list and the inner length with the second, as in the FlexFuel calls
            // below, where 4-item and 6-item lists pair with 4 arrays of 6. Row one holds -10 in
            // every cell, row two -6, rows three and four -2, and rows five and six -1.
            Ign_ProNitro_Table.GenerateValues(
                DefaultValues.NITRO_STAGES_6,
                DefaultValues.RPM_16,
                new double[][]
                   {
                        new double[] {-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10 },
                        new double[] { -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6 },
                        new double[] { -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2 },
                        new double[] { -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2 },
                        new double[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 },
                        new double[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 }
                   });
            Ign_Dwell_Map_Volt_Table.GenerateDefaultValues(DefaultValues.MAP_8, DefaultValues.TENSAO_8, 0.0);
            Ign_Dwell_Rpm_Volt_Table.GenerateDefaultValues(DefaultValues.RPM_8, DefaultValues.TENSAO_8, 0.0);

            // An 8 by 8 grid: the first two rows hold 400 in their first four cells and 600 in the
            // rest, and every other cell is 600.
            Ign_Energy_Rpm_Map_Table.GenerateValues(
                DefaultValues.RPM_8,
                DefaultValues.MAP_8,
                new double[][]
                   {
                        new double[] { 400, 400, 400, 400, 600, 600, 600, 600 },
                        new double[] { 400, 400, 400, 400, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                   });

            // This is the only GenerateDefaultValues call in the method whose fill value is 6.0;
            // every other call fills with 0.0.
            Ign_Startup_Temp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_8, 6.0);

            // The grid has 4 rows, one for each entry of the first list. Each row has 6 values,
            // one for each entry of the second list. All four rows are the same sequence from -1.2
            // to 4.8.
            Ign_FlexFuel_MainMap_Table.GenerateValues(
                new List<double>() { -0.344, 0.0, 0.689, 1.378 },
                new List<double>() { 0, 10, 40, 75, 85, 100 },
                new double[][]
                    {
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                    });
            // Same 4 by 6 grid as the table above, paired with a first axis of 0, 25, 50 and 100.
            Ign_FlexFuel_MainTPS_Table.GenerateValues(
                new List<double>() { 0.0, 25, 50, 100 },
                new List<double>() { 0, 10, 40, 75, 85, 100 },
                new double[][]
                    {
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                    });
            Ign_MechFuel_Stages_Table.GenerateDefaultValues(new List<double>() { 1, 2, 3, 4, 5, 6, 7, 8 }, DefaultValues.RPM_16, 0.0);
        }

        /// <summary>
        /// Runs in two passes over all 23 tables. The first pass makes sure each table exists and
        /// passes IsOK. The second fills any table whose Tabela has no rows. The order matters,
        /// because the second pass reads Tabela, which would throw on a null table. A table that is
        /// non-null, passes IsOK and already has rows keeps its contents, and Ign_FastAdjust is
        /// never touched.
        /// </summary>
        public void FixEmptyTables()
        {
            // A null table, or one that fails IsOK, is thrown away rather than repaired. It is
            // replaced with a new EcuTable, so any data it held is lost, and the second pass
            // regenerates it if its Tabela is then empty.
            if (Ign_MainRpmTable_Legacy == null || !Ign_MainRpmTable_Legacy.IsOK()) Ign_MainRpmTable_Legacy = new EcuTable();
            if (Ign_AuxMapTable_Legacy == null || !Ign_AuxMapTable_Legacy.IsOK()) Ign_AuxMapTable_Legacy = new EcuTable();
            if (Ign_AuxTpsTable_Legacy == null || !Ign_AuxTpsTable_Legacy.IsOK()) Ign_AuxTpsTable_Legacy = new EcuTable();
            if (Ign_MainMap_Table == null || !Ign_MainMap_Table.IsOK()) Ign_MainMap_Table = new EcuTable();
            if (Ign_MainTps_Table == null || !Ign_MainTps_Table.IsOK()) Ign_MainTps_Table = new EcuTable();
            if (Ign_AuxMap_Table == null || !Ign_AuxMap_Table.IsOK()) Ign_AuxMap_Table = new EcuTable();
            if (Ign_AuxTps_Table == null || !Ign_AuxTps_Table.IsOK()) Ign_AuxTps_Table = new EcuTable();
            if (Ign_AuxEngTemp_Table == null || !Ign_AuxEngTemp_Table.IsOK()) Ign_AuxEngTemp_Table = new EcuTable();
            if (Ign_AuxAirTemp_Table == null || !Ign_AuxAirTemp_Table.IsOK()) Ign_AuxAirTemp_Table = new EcuTable();
            if (Ign_CylinderTrim_Table == null || !Ign_CylinderTrim_Table.IsOK()) Ign_CylinderTrim_Table = new EcuTable();
            if (Ign_Dwell_Table == null || !Ign_Dwell_Table.IsOK()) Ign_Dwell_Table = new EcuTable();
            if (Ign_AuxGeneric_Table == null || !Ign_AuxGeneric_Table.IsOK()) Ign_AuxGeneric_Table = new EcuTable();
            if (Ign_RotaryTimeSplitMap_Table == null || !Ign_RotaryTimeSplitMap_Table.IsOK()) Ign_RotaryTimeSplitMap_Table = new EcuTable();
            if (Ign_RotaryTimeSplitTps_Table == null || !Ign_RotaryTimeSplitTps_Table.IsOK()) Ign_RotaryTimeSplitTps_Table = new EcuTable();
            if (Ign_ProNitro_Table == null || !Ign_ProNitro_Table.IsOK()) Ign_ProNitro_Table = new EcuTable();
            if (Ign_Dwell_Map_Volt_Table == null || !Ign_Dwell_Map_Volt_Table.IsOK()) Ign_Dwell_Map_Volt_Table = new EcuTable();
            if (Ign_Dwell_Rpm_Volt_Table == null || !Ign_Dwell_Rpm_Volt_Table.IsOK()) Ign_Dwell_Rpm_Volt_Table = new EcuTable();
            if (Ign_Energy_Rpm_Map_Table == null || !Ign_Energy_Rpm_Map_Table.IsOK()) Ign_Energy_Rpm_Map_Table = new EcuTable();
            if (Ign_Startup_Temp_Table == null || !Ign_Startup_Temp_Table.IsOK()) Ign_Startup_Temp_Table = new EcuTable();
            if (Ign_FlexFuel_MainMap_Table == null || !Ign_FlexFuel_MainMap_Table.IsOK()) Ign_FlexFuel_MainMap_Table = new EcuTable();
            if (Ign_FlexFuel_MainTPS_Table == null || !Ign_FlexFuel_MainTPS_Table.IsOK()) Ign_FlexFuel_MainTPS_Table = new EcuTable();
            if (Ign_MechFuel_Stages_Table == null || !Ign_MechFuel_Stages_Table.IsOK()) Ign_MechFuel_Stages_Table = new EcuTable();
            if (Ign_CylinderTrim_Time_Table == null || !Ign_CylinderTrim_Time_Table.IsOK()) Ign_CylinderTrim_Time_Table = new EcuTable();

            // Each call in this pass uses the same axes and fill value as the matching call in
            // GenerateDefaultValues, so an emptied table comes back as it would from a full
            // default generation. Tables that already have rows are skipped, so repairing one
            // table never overwrites another.
            if (Ign_MainRpmTable_Legacy.Tabela.Count == 0) Ign_MainRpmTable_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.RPM_32, 0.0);
            if (Ign_AuxMapTable_Legacy.Tabela.Count == 0) Ign_AuxMapTable_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_32, 0.0);
            if (Ign_AuxTpsTable_Legacy.Tabela.Count == 0) Ign_AuxTpsTable_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11, 0.0);
            if (Ign_MainMap_Table.Tabela.Count == 0) Ign_MainMap_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32, 0.0);
            if (Ign_MainTps_Table.Tabela.Count == 0) Ign_MainTps_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11, 0.0);
            if (Ign_AuxMap_Table.Tabela.Count == 0) Ign_AuxMap_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_20, 0.0);
            if (Ign_AuxTps_Table.Tabela.Count == 0) Ign_AuxTps_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11, 0.0);
            if (Ign_AuxEngTemp_Table.Tabela.Count == 0) Ign_AuxEngTemp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_16, 0.0);
            if (Ign_AuxAirTemp_Table.Tabela.Count == 0) Ign_AuxAirTemp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_16, 0.0);
            if (Ign_CylinderTrim_Table.Tabela.Count == 0) Ign_CylinderTrim_Table.GenerateDefaultValues(DefaultValues.RPM_16, DefaultValues.CILINDROS_12, 0.0);
            if (Ign_Dwell_Table.Tabela.Count == 0) Ign_Dwell_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TENSAO_4, 0.0);
            if (Ign_AuxGeneric_Table.Tabela.Count == 0) Ign_AuxGeneric_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_16, 0.0);
            if (Ign_RotaryTimeSplitMap_Table.Tabela.Count == 0) Ign_RotaryTimeSplitMap_Table.GenerateDefaultValues(DefaultValues.RPM_8, DefaultValues.MAP_8, 0.0);
            if (Ign_RotaryTimeSplitTps_Table.Tabela.Count == 0) Ign_RotaryTimeSplitTps_Table.GenerateDefaultValues(DefaultValues.RPM_8, DefaultValues.TPS_8, 0.0);
            
            // This grid repeats the ProNitro defaults in GenerateDefaultValues. Both places need
            // to be changed together for a repaired table to match a freshly defaulted one.
            if (Ign_ProNitro_Table.Tabela.Count == 0) Ign_ProNitro_Table.GenerateValues(
                DefaultValues.NITRO_STAGES_6,
                DefaultValues.RPM_16,
                new double[][]
                   {
                        new double[] {-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10,-10 },
                        new double[] { -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6, -6 },
                        new double[] { -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2 },
                        new double[] { -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2 },
                        new double[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 },
                        new double[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 }
                   });
            if (Ign_Dwell_Map_Volt_Table.Tabela.Count == 0) Ign_Dwell_Map_Volt_Table.GenerateDefaultValues(DefaultValues.MAP_8, DefaultValues.TENSAO_8, 0.0);
            if (Ign_Dwell_Rpm_Volt_Table.Tabela.Count == 0) Ign_Dwell_Rpm_Volt_Table.GenerateDefaultValues(DefaultValues.RPM_8, DefaultValues.TENSAO_8, 0.0);

            // This grid repeats the Energy defaults in GenerateDefaultValues, with the same 400
            // and 600 layout. Change both places together.
            if (Ign_Energy_Rpm_Map_Table.Tabela.Count == 0) Ign_Energy_Rpm_Map_Table.GenerateValues(
                DefaultValues.RPM_8,
                DefaultValues.MAP_8,
                new double[][]
                   {
                        new double[] { 400, 400, 400, 400, 600, 600, 600, 600 },
                        new double[] { 400, 400, 400, 400, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                        new double[] { 600, 600, 600, 600, 600, 600, 600, 600 },
                   });

            // The fill value of 6.0 matches GenerateDefaultValues, so a repaired startup table
            // starts from the same value as a new one.
            if (Ign_Startup_Temp_Table.Tabela.Count == 0) Ign_Startup_Temp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_8, 6.0);

            // This table is regenerated only when it has no rows. A FlexFuel table that already
            // holds user data is left exactly as it is.
            if (Ign_FlexFuel_MainMap_Table.Tabela.Count == 0)
            {
                Ign_FlexFuel_MainMap_Table.GenerateValues(
                new List<double>() { -0.345, 0.0, 0.689, 3.103 },
                new List<double>() { 0, 10, 40, 75, 85, 100 },
                new double[][]
                    {
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                    });
            }

            // The axes and 4 by 6 grid are the same as in GenerateDefaultValues.
            if (Ign_FlexFuel_MainTPS_Table.Tabela.Count == 0)
            {
                Ign_FlexFuel_MainTPS_Table.GenerateValues(
                    new List<double>() { 0.0, 25, 50, 100 },
                    new List<double>() { 0, 10, 40, 75, 85, 100 },
                    new double[][]
                        {
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        new double[] { -1.2, -0.6, 1.2, 3.3, 3.9, 4.8 },
                        });
            }
            // Uses the same literal 1 to 8 axis as GenerateDefaultValues, so the two copies of
            // that list must stay the same.
            if (Ign_MechFuel_Stages_Table.Tabela.Count == 0) Ign_MechFuel_Stages_Table.GenerateDefaultValues(new List<double>() { 1, 2, 3, 4, 5, 6, 7, 8 }, DefaultValues.RPM_16, 0.0);
            // The last of the 23 tables. After this line every table is non-null, has passed IsOK
            // or been replaced, and has rows, provided the generation calls produced rows.
            if (Ign_CylinderTrim_Time_Table.Tabela.Count == 0) Ign_CylinderTrim_Time_Table.GenerateDefaultValues(DefaultValues.TEMPO_S_16, DefaultValues.CILINDROS_12, 0.0);
        }
    }
}
