/*
 * Keeps one set of fuel-injection calibration data: two double fast-adjust values and 49 EcuTable
 * grids, five under the Legacy heading and 44 under PINKS. Every operation walks the same fixed
 * property list one table at a time and hands the real work to EcuTable, through its Clone, Equals
 * or != operator, CleanValues, IsOK, Tabela, GenerateDefaultValues and GenerateValues. The
 * constructor only allocates tables. Contents come from GenerateDefaultValues, which rebuilds
 * every table, or from FixEmptyTables, which first swaps out null or invalid tables and then fills
 * only the empty ones. Clone, both equality paths and NHRA_CleanValues dereference every table, so
 * on an instance whose tables may be null, FixEmptyTables has to run before them. Axis lists come
 * from the DefaultValues class or are written inline, and several inline grids exist twice, once
 * in each default path, so the two copies have to be edited together.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Tables;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.FTAdjust.Injection
{
    /// <summary>
    /// Holds every injection calibration table plus two scalar fast-adjust values. Each table
    /// appears again in the constructor, Clone, operator ==, Equals, NHRA_CleanValues,
    /// GenerateDefaultValues and both passes of FixEmptyTables. A table left out of one of those
    /// lists is skipped by that operation, so a new table has to be added to all of them. With a
    /// formatter that honours [Serializable], every EcuTable reachable from here must be
    /// serializable as well.
    /// </summary>
    [Serializable()]
    public class InjectionTables
    {
        #region properties

        /// <summary>
        /// These are plain scalars. NHRA_CleanValues sets them to 0, Clone copies them, and both
        /// equality paths compare them. GenerateDefaultValues and FixEmptyTables never change them.
        /// </summary>
        public double Inj_FastAdjust_A { get; set; }
        /// <summary>
        /// The constructor never assigns either scalar, so a new instance starts with 0.0 in both,
        /// which is the same value NHRA_CleanValues writes. A fresh instance and a cleaned one
        /// therefore agree on these two fields, whatever CleanValues leaves in the tables.
        /// </summary>
        public double Inj_FastAdjust_B { get; set; }

        //----------------------------------------------  Legacy
        public EcuTable Inj_MainMapTable_A_Legacy { get; set; }
        /// <summary>
        /// Every table property has a public setter, so outside code can store null here or put one
        /// EcuTable into two properties. A null makes Clone, Equals and NHRA_CleanValues throw
        /// until FixEmptyTables swaps in a new table. A table stored in two properties is changed
        /// through both, and operator == then sees those two properties as the same object.
        /// </summary>
        public EcuTable Inj_MainMapTable_B_Legacy { get; set; }
        public EcuTable Inj_MainTpsTable_A_Legacy { get; set; }
        public EcuTable Inj_MainTpsTable_B_Legacy { get; set; }
        public EcuTable Inj_AuxRpmTable_Legacy { get; set; }

        //----------------------------------------------  PINKS

        public EcuTable Inj_MainMap_A_Table { get; set; }
        /// <summary>
        /// Each A table in this class has a B twin, here as well as among the legacy, closed-loop,
        /// dead-time and nitro tables. Both default paths build every twin from exactly the same
        /// arguments as its partner.
        /// </summary>
        public EcuTable Inj_MainMap_B_Table { get; set; }
        public EcuTable Inj_MainTps_A_Table { get; set; }
        public EcuTable Inj_MainTps_B_Table { get; set; }
        /// <summary>
        /// Both default paths give this table a single DEFAULT_ROW row over RPM_IDLE_8, and no
        /// other table in the class uses that list.
        /// </summary>
        public EcuTable Inj_TpsIdle_Table { get; set; }
        public EcuTable Inj_MapLambda_Table { get; set; }
        public EcuTable Inj_ClosedLoop_MAP_A_Table { get; set; }
        public EcuTable Inj_ClosedLoop_MAP_B_Table { get; set; }
        public EcuTable Inj_ClosedLoop_TPS_A_Table { get; set; }
        public EcuTable Inj_ClosedLoop_TPS_B_Table { get; set; }
        /// <summary>
        /// Each of the four aux tables declared here is a single DEFAULT_ROW row in both default
        /// paths. In declaration order the columns are MAP_20, TPS_11, TEMP_16 and TEMP_16.
        /// </summary>
        public EcuTable Inj_AuxMap_Table { get; set; }
        public EcuTable Inj_AuxTps_Table { get; set; }
        public EcuTable Inj_AuxEngTemp_Table { get; set; }
        public EcuTable Inj_AuxAirTemp_Table { get; set; }

        public EcuTable Inj_FirtPulse_Table { get; set; }
        public EcuTable Inj_EngineStart_Table { get; set; }
        public EcuTable Inj_EnrichPostStart_Table { get; set; }
         public EcuTable Inj_CylinderTrim_Rpm_Table { get; set; }
        public EcuTable Inj_CylinderTrim_Map_Table { get; set; }
        public EcuTable Inj_CylinderTrim_Time_Table { get; set; }
        public EcuTable Inj_FastPulse_Table { get; set; }
        public EcuTable Inj_DecayPulse_Table { get; set; }
        /// <summary>
        /// Dead-time A and B are each one DEFAULT_ROW row over TENSAO_9 columns in both default
        /// paths, and TENSAO_9 is passed to no other table, so resizing it reshapes just this pair.
        /// </summary>
        public EcuTable Inj_DeadTime_A_Table { get; set; }
        public EcuTable Inj_DeadTime_B_Table { get; set; }
        public EcuTable Inj_Fase { get; set; }
        public EcuTable Inj_AuxGeneric_Table { get; set; }
        public EcuTable Inj_TpsLambda_Table { get; set; }
        public EcuTable Inj_LambdaLimitsMap_Table { get; set; }
        public EcuTable Inj_LambdaLimitsTps_Table { get; set; }
        public EcuTable Inj_ProNitroA_Table { get; set; }
        public EcuTable Inj_ProNitroB_Table { get; set; }
        /// <summary>
        /// Unlike the other nitro tables, this one has no stage axis. Both default paths give it a
        /// single DEFAULT_ROW row over eight columns running from 0 to 700.
        /// </summary>
        public EcuTable Inj_ProNitroPress_Table { get; set; }

        public EcuTable Inj_ProNitroCylinder_Table { get; set; }
        public EcuTable Inj_LambdaTime_Table { get; set; }
        public EcuTable Inj_LambdaRpmStage_Table { get; set; }
        public EcuTable Inj_LambdaTimeStage_Table { get; set; }
        public EcuTable Inj_LambdaTimeLimits_Table { get; set; }
        /// <summary>
        /// The six flex-fuel tables share one column list, 0, 10, 40, 75, 85 and 100, written
        /// inline in every call of both default paths. A new column therefore means editing twelve
        /// lists, plus one more value in every inner array of each grid, since each row holds one
        /// value per column.
        /// </summary>
        public EcuTable Inj_FlexFuel_MainMap_Table { get; set; }
        public EcuTable Inj_FlexFuel_MainTPS_Table { get; set; }
        public EcuTable Inj_FlexFuel_StartPrime_Table { get; set; }
        public EcuTable Inj_FlexFuel_Fast_Table { get; set; }
        public EcuTable Inj_FlexFuel_LambdaMap_Table { get; set; }
        public EcuTable Inj_FlexFuel_LambdaTPS_Table { get; set; }
        /// <summary>
        /// This table is declared, cloned, compared and cleaned last. Both default paths, however,
        /// handle it right after Inj_CylinderTrim_Map_Table, and give it the same MAP_16 rows and
        /// CILINDROS_12 columns as that table.
        /// </summary>
        public EcuTable Inj_CylinderTrim_LoMap_Table { get; set; }
        #endregion

        /// <summary>
        /// Each table listed here gets a new EcuTable, so Clone, the equality checks and
        /// NHRA_CleanValues can dereference them on a fresh instance. Table content only comes
        /// later, from GenerateDefaultValues or FixEmptyTables.
        /// </summary>
        public InjectionTables()
        {
            //----------------------------------------------  Legacy
            Inj_MainMapTable_A_Legacy = new EcuTable();
            // Each property gets its own new instance, so on a fresh object no two properties
            // share an EcuTable. A change made through one property therefore never shows up in
            // another.
            Inj_MainMapTable_B_Legacy = new EcuTable();
            Inj_MainTpsTable_A_Legacy = new EcuTable();
            Inj_MainTpsTable_B_Legacy = new EcuTable();
            Inj_AuxRpmTable_Legacy = new EcuTable();

            //----------------------------------------------  PINKS
            Inj_MainMap_A_Table = new EcuTable();
            Inj_MainMap_B_Table = new EcuTable();
            Inj_MainTps_A_Table = new EcuTable();
            Inj_MainTps_B_Table = new EcuTable();
            Inj_TpsIdle_Table = new EcuTable();
            Inj_MapLambda_Table = new EcuTable();
            Inj_ClosedLoop_MAP_A_Table = new EcuTable();
            Inj_ClosedLoop_MAP_B_Table = new EcuTable();
            Inj_ClosedLoop_TPS_A_Table = new EcuTable();
            Inj_ClosedLoop_TPS_B_Table = new EcuTable();
            Inj_AuxMap_Table = new EcuTable();
            Inj_AuxTps_Table = new EcuTable();
            Inj_AuxEngTemp_Table = new EcuTable();
            Inj_AuxAirTemp_Table = new EcuTable();
            Inj_FirtPulse_Table = new EcuTable();
            Inj_EngineStart_Table = new EcuTable();
            Inj_EnrichPostStart_Table = new EcuTable();
            Inj_CylinderTrim_Rpm_Table = new EcuTable();
            Inj_CylinderTrim_Map_Table = new EcuTable();
            Inj_CylinderTrim_Time_Table = new EcuTable();
            Inj_FastPulse_Table = new EcuTable();
            Inj_DecayPulse_Table = new EcuTable();
            Inj_DeadTime_A_Table = new EcuTable();
            Inj_DeadTime_B_Table = new EcuTable();
            Inj_Fase = new EcuTable();
            Inj_AuxGeneric_Table = new EcuTable();
            Inj_TpsLambda_Table = new EcuTable();
            Inj_LambdaLimitsMap_Table = new EcuTable();
            Inj_LambdaLimitsTps_Table = new EcuTable();
            Inj_ProNitroA_Table = new EcuTable();
            Inj_ProNitroB_Table = new EcuTable();
            Inj_ProNitroPress_Table = new EcuTable();
            Inj_ProNitroCylinder_Table = new EcuTable();
            Inj_LambdaTime_Table = new EcuTable();
            Inj_LambdaRpmStage_Table = new EcuTable();
            Inj_LambdaTimeStage_Table = new EcuTable();
            Inj_LambdaTimeLimits_Table = new EcuTable();
            Inj_FlexFuel_MainMap_Table = new EcuTable();
            Inj_FlexFuel_MainTPS_Table = new EcuTable();
            Inj_FlexFuel_StartPrime_Table = new EcuTable();
            Inj_FlexFuel_Fast_Table = new EcuTable();
            Inj_FlexFuel_LambdaMap_Table = new EcuTable();
            Inj_FlexFuel_LambdaTPS_Table = new EcuTable();
            // A table declared in the class but left out of this list starts as null. Clone,
            // Equals and NHRA_CleanValues would then throw on a fresh instance until
            // FixEmptyTables replaced it, and only if that table also appears in the first pass of
            // FixEmptyTables.
            Inj_CylinderTrim_LoMap_Table = new EcuTable();
        }

        #region clone
        /// <summary>
        /// Copies the two scalars and replaces each table with that table's own Clone, so the copy
        /// holds separate EcuTable instances as far as EcuTable.Clone returns new objects. The
        /// return type is object, so callers cast back to InjectionTables. A null table on this
        /// instance makes the call throw NullReferenceException.
        /// </summary>
        public object Clone()
        {
            // The tables created by the constructor on this new instance are all overwritten
            // below. Each "as EcuTable" cast yields null rather than throwing if a table's Clone
            // returns some other type.
            InjectionTables injectionBase = new InjectionTables();

            // double is a value type, so these two assignments give the copy its own values right
            // away, NaN and infinities included. Only the tables below need Clone calls to stay
            // apart from the source.
            injectionBase.Inj_FastAdjust_A = this.Inj_FastAdjust_A;
            injectionBase.Inj_FastAdjust_B = this.Inj_FastAdjust_B;

            //----------------------------------------------  Legacy
            injectionBase.Inj_MainMapTable_A_Legacy = this.Inj_MainMapTable_A_Legacy.Clone() as EcuTable;
            injectionBase.Inj_MainMapTable_B_Legacy = this.Inj_MainMapTable_B_Legacy.Clone() as EcuTable;
            injectionBase.Inj_MainTpsTable_A_Legacy = this.Inj_MainTpsTable_A_Legacy.Clone() as EcuTable;
            injectionBase.Inj_MainTpsTable_B_Legacy = this.Inj_MainTpsTable_B_Legacy.Clone() as EcuTable;
            injectionBase.Inj_AuxRpmTable_Legacy = this.Inj_AuxRpmTable_Legacy.Clone() as EcuTable;
            //----------------------------------------------  PINKS
            injectionBase.Inj_MainMap_A_Table = this.Inj_MainMap_A_Table.Clone() as EcuTable;
            injectionBase.Inj_MainMap_B_Table = this.Inj_MainMap_B_Table.Clone() as EcuTable;
            injectionBase.Inj_MainTps_A_Table = this.Inj_MainTps_A_Table.Clone() as EcuTable;
            injectionBase.Inj_MainTps_B_Table = this.Inj_MainTps_B_Table.Clone() as EcuTable;
            injectionBase.Inj_TpsIdle_Table = this.Inj_TpsIdle_Table.Clone() as EcuTable;
            injectionBase.Inj_MapLambda_Table = this.Inj_MapLambda_Table.Clone() as EcuTable;
            injectionBase.Inj_ClosedLoop_MAP_A_Table = this.Inj_ClosedLoop_MAP_A_Table.Clone() as EcuTable;
            injectionBase.Inj_ClosedLoop_MAP_B_Table = this.Inj_ClosedLoop_MAP_B_Table.Clone() as EcuTable;
            injectionBase.Inj_ClosedLoop_TPS_A_Table = this.Inj_ClosedLoop_TPS_A_Table.Clone() as EcuTable;
            injectionBase.Inj_ClosedLoop_TPS_B_Table = this.Inj_ClosedLoop_TPS_B_Table.Clone() as EcuTable;
            injectionBase.Inj_AuxMap_Table = this.Inj_AuxMap_Table.Clone() as EcuTable;
            injectionBase.Inj_AuxTps_Table = this.Inj_AuxTps_Table.Clone() as EcuTable;
            injectionBase.Inj_AuxEngTemp_Table = this.Inj_AuxEngTemp_Table.Clone() as EcuTable;
            injectionBase.Inj_AuxAirTemp_Table = this.Inj_AuxAirTemp_Table.Clone() as EcuTable;
            injectionBase.Inj_FirtPulse_Table = this.Inj_FirtPulse_Table.Clone() as EcuTable;
            injectionBase.Inj_EngineStart_Table = this.Inj_EngineStart_Table.Clone() as EcuTable;
            injectionBase.Inj_EnrichPostStart_Table = this.Inj_EnrichPostStart_Table.Clone() as EcuTable;
            injectionBase.Inj_CylinderTrim_Rpm_Table = this.Inj_CylinderTrim_Rpm_Table.Clone() as EcuTable;
            injectionBase.Inj_CylinderTrim_Map_Table = this.Inj_CylinderTrim_Map_Table.Clone() as EcuTable;
            injectionBase.Inj_CylinderTrim_Time_Table = this.Inj_CylinderTrim_Time_Table.Clone() as EcuTable;
            injectionBase.Inj_FastPulse_Table = this.Inj_FastPulse_Table.Clone() as EcuTable;
            injectionBase.Inj_DecayPulse_Table = this.Inj_DecayPulse_Table.Clone() as EcuTable;
            injectionBase.Inj_DeadTime_A_Table = this.Inj_DeadTime_A_Table.Clone() as EcuTable;
            injectionBase.Inj_DeadTime_B_Table = this.Inj_DeadTime_B_Table.Clone() as EcuTable;
            injectionBase.Inj_Fase = this.Inj_Fase.Clone() as EcuTable;
            injectionBase.Inj_AuxGeneric_Table = this.Inj_AuxGeneric_Table.Clone() as EcuTable;
            injectionBase.Inj_TpsLambda_Table = this.Inj_TpsLambda_Table.Clone() as EcuTable;
            injectionBase.Inj_LambdaLimitsMap_Table = this.Inj_LambdaLimitsMap_Table.Clone() as EcuTable;
            injectionBase.Inj_LambdaLimitsTps_Table = this.Inj_LambdaLimitsTps_Table.Clone() as EcuTable;
            injectionBase.Inj_ProNitroA_Table = this.Inj_ProNitroA_Table.Clone() as EcuTable;
            injectionBase.Inj_ProNitroB_Table = this.Inj_ProNitroB_Table.Clone() as EcuTable;
            injectionBase.Inj_ProNitroPress_Table = this.Inj_ProNitroPress_Table.Clone() as EcuTable;
            injectionBase.Inj_ProNitroCylinder_Table = this.Inj_ProNitroCylinder_Table.Clone() as EcuTable;
            injectionBase.Inj_LambdaTime_Table = this.Inj_LambdaTime_Table.Clone() as EcuTable;
            injectionBase.Inj_LambdaRpmStage_Table = this.Inj_LambdaRpmStage_Table.Clone() as EcuTable;
            injectionBase.Inj_LambdaTimeStage_Table = this.Inj_LambdaTimeStage_Table.Clone() as EcuTable;
            injectionBase.Inj_LambdaTimeLimits_Table = this.Inj_LambdaTimeLimits_Table.Clone() as EcuTable;
            injectionBase.Inj_FlexFuel_MainMap_Table = this.Inj_FlexFuel_MainMap_Table.Clone() as EcuTable;
            injectionBase.Inj_FlexFuel_MainTPS_Table = this.Inj_FlexFuel_MainTPS_Table.Clone() as EcuTable;
            injectionBase.Inj_FlexFuel_StartPrime_Table = this.Inj_FlexFuel_StartPrime_Table.Clone() as EcuTable;
            injectionBase.Inj_FlexFuel_Fast_Table = this.Inj_FlexFuel_Fast_Table.Clone() as EcuTable;
            injectionBase.Inj_FlexFuel_LambdaMap_Table = this.Inj_FlexFuel_LambdaMap_Table.Clone() as EcuTable;
            injectionBase.Inj_FlexFuel_LambdaTPS_Table = this.Inj_FlexFuel_LambdaTPS_Table.Clone() as EcuTable;
            injectionBase.Inj_CylinderTrim_LoMap_Table = this.Inj_CylinderTrim_LoMap_Table.Clone() as EcuTable;

            // A clone is never the same reference as its source. Comparing the two with operator
            // == therefore skips the ReferenceEquals shortcut and compares both scalars and each
            // table pair. Whether they come out equal rests on what EcuTable's != returns for a
            // cloned table against its original.
            return injectionBase;
        }
        #endregion

        #region eq
        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree. C# requires them
        /// to be overloaded as a pair.
        /// </summary>
        public static bool operator !=(InjectionTables objeto1, InjectionTables objeto2)
        {
            return (!(objeto1 == objeto2));
        }
        /// <summary>
        /// Compares field by field and stops at the first difference. The ReferenceEquals check
        /// comes first, so the same instance, or two nulls, count as equal without any field being
        /// read.
        /// </summary>
        public static bool operator ==(InjectionTables objeto1, InjectionTables objeto2)
        {
            if (System.Object.ReferenceEquals(objeto1, objeto2))
                return true;
            // The casts to object keep these null tests from calling this operator again and
            // recursing.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            // Double != is true when both sides are NaN, so an instance holding NaN here is not ==
            // to its own clone. Equals handles NaN differently, see there. The tables that follow
            // are compared with EcuTable's own != operator, while Equals calls EcuTable.Equals.
            // The two paths agree only as far as those two members of EcuTable agree.
            if (objeto1.Inj_FastAdjust_A != objeto2.Inj_FastAdjust_A) return false;
            // Both scalars are checked before any table. For example, two instances that differ
            // only in Inj_FastAdjust_B, say 1.5 against 2.0, return false here after two
            // comparisons, without reading a single table.
            if (objeto1.Inj_FastAdjust_B != objeto2.Inj_FastAdjust_B) return false;

            //----------------------------------------------  Legacy
            if (objeto1.Inj_MainMapTable_A_Legacy != objeto2.Inj_MainMapTable_A_Legacy) return false;
            if (objeto1.Inj_MainMapTable_B_Legacy != objeto2.Inj_MainMapTable_B_Legacy) return false;
            if (objeto1.Inj_MainTpsTable_A_Legacy != objeto2.Inj_MainTpsTable_A_Legacy) return false;
            if (objeto1.Inj_MainTpsTable_B_Legacy != objeto2.Inj_MainTpsTable_B_Legacy) return false;
            if (objeto1.Inj_AuxRpmTable_Legacy != objeto2.Inj_AuxRpmTable_Legacy) return false;

            //----------------------------------------------  PINKS
            if (objeto1.Inj_MainMap_A_Table != objeto2.Inj_MainMap_A_Table) return false;
            if (objeto1.Inj_MainMap_B_Table != objeto2.Inj_MainMap_B_Table) return false;
            if (objeto1.Inj_MainTps_A_Table != objeto2.Inj_MainTps_A_Table) return false;
            if (objeto1.Inj_MainTps_B_Table != objeto2.Inj_MainTps_B_Table) return false;
            if (objeto1.Inj_TpsIdle_Table != objeto2.Inj_TpsIdle_Table) return false;
            if (objeto1.Inj_MapLambda_Table != objeto2.Inj_MapLambda_Table) return false;
            if (objeto1.Inj_ClosedLoop_MAP_A_Table != objeto2.Inj_ClosedLoop_MAP_A_Table) return false;
            if (objeto1.Inj_ClosedLoop_MAP_B_Table != objeto2.Inj_ClosedLoop_MAP_B_Table) return false;
            if (objeto1.Inj_ClosedLoop_TPS_A_Table != objeto2.Inj_ClosedLoop_TPS_A_Table) return false;
            if (objeto1.Inj_ClosedLoop_TPS_B_Table != objeto2.Inj_ClosedLoop_TPS_B_Table) return false;
            if (objeto1.Inj_AuxMap_Table != objeto2.Inj_AuxMap_Table) return false;
            if (objeto1.Inj_AuxTps_Table != objeto2.Inj_AuxTps_Table) return false;
            if (objeto1.Inj_AuxEngTemp_Table != objeto2.Inj_AuxEngTemp_Table) return false;
            if (objeto1.Inj_AuxAirTemp_Table != objeto2.Inj_AuxAirTemp_Table) return false;
            if (objeto1.Inj_FirtPulse_Table != objeto2.Inj_FirtPulse_Table) return false;
            if (objeto1.Inj_EngineStart_Table != objeto2.Inj_EngineStart_Table) return false;
            if (objeto1.Inj_EnrichPostStart_Table != objeto2.Inj_EnrichPostStart_Table) return false;
            if (objeto1.Inj_CylinderTrim_Rpm_Table != objeto2.Inj_CylinderTrim_Rpm_Table) return false;
            if (objeto1.Inj_CylinderTrim_Map_Table != objeto2.Inj_CylinderTrim_Map_Table) return false;
            if (objeto1.Inj_CylinderTrim_Time_Table != objeto2.Inj_CylinderTrim_Time_Table) return false;
            if (objeto1.Inj_FastPulse_Table != objeto2.Inj_FastPulse_Table) return false;
            if (objeto1.Inj_DecayPulse_Table != objeto2.Inj_DecayPulse_Table) return false;
            if (objeto1.Inj_DeadTime_A_Table != objeto2.Inj_DeadTime_A_Table) return false;
            if (objeto1.Inj_DeadTime_B_Table != objeto2.Inj_DeadTime_B_Table) return false;
            if (objeto1.Inj_Fase != objeto2.Inj_Fase) return false;
            if (objeto1.Inj_AuxGeneric_Table != objeto2.Inj_AuxGeneric_Table) return false;
            if (objeto1.Inj_TpsLambda_Table != objeto2.Inj_TpsLambda_Table) return false;
            if (objeto1.Inj_LambdaLimitsMap_Table != objeto2.Inj_LambdaLimitsMap_Table) return false;
            if (objeto1.Inj_LambdaLimitsTps_Table != objeto2.Inj_LambdaLimitsTps_Table) return false;
            if (objeto1.Inj_ProNitroA_Table != objeto2.Inj_ProNitroA_Table) return false;
            if (objeto1.Inj_ProNitroB_Table != objeto2.Inj_ProNitroB_Table) return false;
            if (objeto1.Inj_ProNitroPress_Table != objeto2.Inj_ProNitroPress_Table) return false;
            if (objeto1.Inj_ProNitroCylinder_Table != objeto2.Inj_ProNitroCylinder_Table) return false;
            if (objeto1.Inj_LambdaTime_Table != objeto2.Inj_LambdaTime_Table) return false;
            if (objeto1.Inj_LambdaRpmStage_Table != objeto2.Inj_LambdaRpmStage_Table) return false;
            if (objeto1.Inj_LambdaTimeStage_Table != objeto2.Inj_LambdaTimeStage_Table) return false;
            if (objeto1.Inj_LambdaTimeLimits_Table != objeto2.Inj_LambdaTimeLimits_Table) return false;
            if (objeto1.Inj_FlexFuel_MainMap_Table != objeto2.Inj_FlexFuel_MainMap_Table) return false;
            if (objeto1.Inj_FlexFuel_MainTPS_Table != objeto2.Inj_FlexFuel_MainTPS_Table) return false;
            if (objeto1.Inj_FlexFuel_StartPrime_Table != objeto2.Inj_FlexFuel_StartPrime_Table) return false;
            if (objeto1.Inj_FlexFuel_Fast_Table != objeto2.Inj_FlexFuel_Fast_Table) return false;
            if (objeto1.Inj_FlexFuel_LambdaMap_Table != objeto2.Inj_FlexFuel_LambdaMap_Table) return false;
            if (objeto1.Inj_FlexFuel_LambdaTPS_Table != objeto2.Inj_FlexFuel_LambdaTPS_Table) return false;
            if (objeto1.Inj_CylinderTrim_LoMap_Table != objeto2.Inj_CylinderTrim_LoMap_Table) return false;
            // Reached only when both scalars and all 49 table pairs have matched. Any single
            // difference has already returned false above.
            return true;
        }

        /// <summary>
        /// Checks the same fields as operator == and returns false at the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            // obj is typed object here, so this is a plain reference comparison, not the
            // overloaded operator.
            if (this == obj)
                return true;

            // inj is null both when obj is null and when obj is of another type. Either case
            // returns false below.
            InjectionTables inj = obj as InjectionTables;

            // Both tests go through the overloaded operator == with a null argument. Each returns
            // from that operator's ReferenceEquals check or null check before any field is read,
            // so neither can reach the table comparisons.
            if (this == null || inj == null)
                return false;

            // double.Equals treats two NaN values as equal, unlike the != used in operator ==, so
            // Equals and == can give different answers for these two fields. From here on the
            // tables of this instance are dereferenced, so a null table on this side throws
            // NullReferenceException. A null table on inj is handed to EcuTable.Equals as it is.
            if (!this.Inj_FastAdjust_A.Equals(inj.Inj_FastAdjust_A)) return false;
            if (!this.Inj_FastAdjust_B.Equals(inj.Inj_FastAdjust_B)) return false;
            //----------------------------------------------  Legacy
            if (!this.Inj_MainMapTable_A_Legacy.Equals(inj.Inj_MainMapTable_A_Legacy)) return false;
            if (!this.Inj_MainMapTable_B_Legacy.Equals(inj.Inj_MainMapTable_B_Legacy)) return false;
            if (!this.Inj_MainTpsTable_A_Legacy.Equals(inj.Inj_MainTpsTable_A_Legacy)) return false;
            if (!this.Inj_MainTpsTable_B_Legacy.Equals(inj.Inj_MainTpsTable_B_Legacy)) return false;
            if (!this.Inj_AuxRpmTable_Legacy.Equals(inj.Inj_AuxRpmTable_Legacy)) return false;
            //----------------------------------------------  PINKS
            if (!this.Inj_MainMap_A_Table.Equals(inj.Inj_MainMap_A_Table)) return false;
            if (!this.Inj_MainMap_B_Table.Equals(inj.Inj_MainMap_B_Table)) return false;
            if (!this.Inj_MainTps_A_Table.Equals(inj.Inj_MainTps_A_Table)) return false;
            if (!this.Inj_MainTps_B_Table.Equals(inj.Inj_MainTps_B_Table)) return false;
            if (!this.Inj_TpsIdle_Table.Equals(inj.Inj_TpsIdle_Table)) return false;
            if (!this.Inj_MapLambda_Table.Equals(inj.Inj_MapLambda_Table)) return false;
            if (!this.Inj_ClosedLoop_MAP_A_Table.Equals(inj.Inj_ClosedLoop_MAP_A_Table)) return false;
            if (!this.Inj_ClosedLoop_MAP_B_Table.Equals(inj.Inj_ClosedLoop_MAP_B_Table)) return false;
            if (!this.Inj_ClosedLoop_TPS_A_Table.Equals(inj.Inj_ClosedLoop_TPS_A_Table)) return false;
            if (!this.Inj_ClosedLoop_TPS_B_Table.Equals(inj.Inj_ClosedLoop_TPS_B_Table)) return false;
            if (!this.Inj_AuxMap_Table.Equals(inj.Inj_AuxMap_Table)) return false;
            if (!this.Inj_AuxTps_Table.Equals(inj.Inj_AuxTps_Table)) return false;
            if (!this.Inj_AuxEngTemp_Table.Equals(inj.Inj_AuxEngTemp_Table)) return false;
            if (!this.Inj_AuxAirTemp_Table.Equals(inj.Inj_AuxAirTemp_Table)) return false;
            if (!this.Inj_FirtPulse_Table.Equals(inj.Inj_FirtPulse_Table)) return false;
            if (!this.Inj_EngineStart_Table.Equals(inj.Inj_EngineStart_Table)) return false;
            if (!this.Inj_EnrichPostStart_Table.Equals(inj.Inj_EnrichPostStart_Table)) return false;
            if (!this.Inj_CylinderTrim_Rpm_Table.Equals(inj.Inj_CylinderTrim_Rpm_Table)) return false;
            if (!this.Inj_CylinderTrim_Map_Table.Equals(inj.Inj_CylinderTrim_Map_Table)) return false;
            if (!this.Inj_CylinderTrim_Time_Table.Equals(inj.Inj_CylinderTrim_Time_Table)) return false;
            if (!this.Inj_FastPulse_Table.Equals(inj.Inj_FastPulse_Table)) return false;
            if (!this.Inj_DecayPulse_Table.Equals(inj.Inj_DecayPulse_Table)) return false;
            if (!this.Inj_DeadTime_A_Table.Equals(inj.Inj_DeadTime_A_Table)) return false;
            if (!this.Inj_DeadTime_B_Table.Equals(inj.Inj_DeadTime_B_Table)) return false;
            if (!this.Inj_Fase.Equals(inj.Inj_Fase)) return false;
            if (!this.Inj_AuxGeneric_Table.Equals(inj.Inj_AuxGeneric_Table)) return false;
            if (!this.Inj_TpsLambda_Table.Equals(inj.Inj_TpsLambda_Table)) return false;
            if (!this.Inj_LambdaLimitsMap_Table.Equals(inj.Inj_LambdaLimitsMap_Table)) return false;
            if (!this.Inj_LambdaLimitsTps_Table.Equals(inj.Inj_LambdaLimitsTps_Table)) return false;
            if (!this.Inj_ProNitroA_Table.Equals(inj.Inj_ProNitroA_Table)) return false;
            if (!this.Inj_ProNitroB_Table.Equals(inj.Inj_ProNitroB_Table)) return false;
            if (!this.Inj_ProNitroPress_Table.Equals(inj.Inj_ProNitroPress_Table)) return false;
            if (!this.Inj_ProNitroCylinder_Table.Equals(inj.Inj_ProNitroCylinder_Table)) return false;
            if (!this.Inj_LambdaTime_Table.Equals(inj.Inj_LambdaTime_Table)) return false;
            if (!this.Inj_LambdaRpmStage_Table.Equals(inj.Inj_LambdaRpmStage_Table)) return false;
            if (!this.Inj_LambdaTimeStage_Table.Equals(inj.Inj_LambdaTimeStage_Table)) return false;
            if (!this.Inj_LambdaTimeLimits_Table.Equals(inj.Inj_LambdaTimeLimits_Table)) return false;
            if (!this.Inj_FlexFuel_MainMap_Table.Equals(inj.Inj_FlexFuel_MainMap_Table)) return false;
            if (!this.Inj_FlexFuel_MainTPS_Table.Equals(inj.Inj_FlexFuel_MainTPS_Table)) return false;
            if (!this.Inj_FlexFuel_StartPrime_Table.Equals(inj.Inj_FlexFuel_StartPrime_Table)) return false;
            if (!this.Inj_FlexFuel_Fast_Table.Equals(inj.Inj_FlexFuel_Fast_Table)) return false;
            if (!this.Inj_FlexFuel_LambdaMap_Table.Equals(inj.Inj_FlexFuel_LambdaMap_Table)) return false;
            if (!this.Inj_FlexFuel_LambdaTPS_Table.Equals(inj.Inj_FlexFuel_LambdaTPS_Table)) return false;
            if (!this.Inj_CylinderTrim_LoMap_Table.Equals(inj.Inj_CylinderTrim_LoMap_Table)) return false;


            // Reached only once both scalars pass double.Equals and each of the 49 tables passes
            // EcuTable.Equals against its partner.
            return true;
        }
        /// <summary>
        /// Returns object's reference-based hash, so the value follows the instance and not the
        /// scalars or tables that Equals compares. A clone that Equals its source usually gets a
        /// different hash code, and hashed collections such as Dictionary or HashSet then treat the
        /// two as separate entries.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Sets both fast-adjust values to zero and resets each listed table through its own
        /// CleanValues. What that leaves in a table is decided by EcuTable. A null table throws
        /// NullReferenceException, so FixEmptyTables has to run first on an instance that may hold
        /// nulls.
        /// </summary>
        public void NHRA_CleanValues()
        {
            // The scalars are zeroed before any table is touched, and nothing is rolled back. A
            // NullReferenceException from a table partway down leaves the scalars at 0 and every
            // earlier table already cleaned, while the later tables keep their values.
            Inj_FastAdjust_A = 0;
            Inj_FastAdjust_B = 0;
            //----------------------------------------------  Legacy
            Inj_MainMapTable_A_Legacy.CleanValues();
            Inj_MainMapTable_B_Legacy.CleanValues();
            Inj_MainTpsTable_A_Legacy.CleanValues();
            Inj_MainTpsTable_B_Legacy.CleanValues();
            Inj_AuxRpmTable_Legacy.CleanValues();
            //----------------------------------------------  PINKS
            Inj_MainMap_A_Table.CleanValues();
            Inj_MainMap_B_Table.CleanValues();
            Inj_MainTps_A_Table.CleanValues();
            Inj_MainTps_B_Table.CleanValues();
            Inj_TpsIdle_Table.CleanValues();
            Inj_MapLambda_Table.CleanValues();
            Inj_ClosedLoop_MAP_A_Table.CleanValues();
            Inj_ClosedLoop_MAP_B_Table.CleanValues();
            Inj_ClosedLoop_TPS_A_Table.CleanValues();
            Inj_ClosedLoop_TPS_B_Table.CleanValues();
            Inj_AuxMap_Table.CleanValues();
            Inj_AuxTps_Table.CleanValues();
            Inj_AuxEngTemp_Table.CleanValues();
            Inj_AuxAirTemp_Table.CleanValues();
            Inj_FirtPulse_Table.CleanValues();
            Inj_EngineStart_Table.CleanValues();
            Inj_EnrichPostStart_Table.CleanValues();
            Inj_CylinderTrim_Rpm_Table.CleanValues();
            Inj_CylinderTrim_Map_Table.CleanValues();
            Inj_CylinderTrim_Time_Table.CleanValues();
            Inj_FastPulse_Table.CleanValues();
            Inj_DecayPulse_Table.CleanValues();
            Inj_DeadTime_A_Table.CleanValues();
            Inj_DeadTime_B_Table.CleanValues();
            Inj_Fase.CleanValues();
            Inj_AuxGeneric_Table.CleanValues();
            Inj_TpsLambda_Table.CleanValues();
            Inj_LambdaLimitsMap_Table.CleanValues();
            Inj_LambdaLimitsTps_Table.CleanValues();
            Inj_ProNitroA_Table.CleanValues();
            Inj_ProNitroB_Table.CleanValues();
            Inj_ProNitroPress_Table.CleanValues();
            Inj_ProNitroCylinder_Table.CleanValues();
            Inj_LambdaTime_Table.CleanValues();
            Inj_LambdaRpmStage_Table.CleanValues();
            Inj_LambdaTimeStage_Table.CleanValues();
            Inj_LambdaTimeLimits_Table.CleanValues();
            Inj_FlexFuel_MainMap_Table.CleanValues();
            Inj_FlexFuel_MainTPS_Table.CleanValues();
            Inj_FlexFuel_StartPrime_Table.CleanValues();
            Inj_FlexFuel_Fast_Table.CleanValues();
            Inj_FlexFuel_LambdaMap_Table.CleanValues();
            Inj_FlexFuel_LambdaTPS_Table.CleanValues();
            Inj_CylinderTrim_LoMap_Table.CleanValues();
        }

        /// <summary>
        /// Rebuilds every listed table whatever it currently holds, unlike FixEmptyTables, which
        /// only fills empty ones. The two scalars stay untouched. In each call the first list is
        /// the one DEFAULT_ROW takes the place of. Where a value grid is passed, it has one inner
        /// array per entry of the first list and one value per entry of the second. For example,
        /// the flex-fuel main map has 4 row values, 4 inner arrays and 6 values in each. The grids
        /// written out here are repeated in FixEmptyTables, and a change to one copy does not reach
        /// the other.
        /// </summary>
        public void GenerateDefaultValues()
        {
            //----------------------------------------------  Legacy
            Inj_MainMapTable_A_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_32);
            // Like NHRA_CleanValues, this method reads every table without a null test. A null
            // table throws NullReferenceException partway, leaving the tables before it rebuilt
            // and the rest as they were, so an instance that may hold nulls needs FixEmptyTables
            // first.
            Inj_MainMapTable_B_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_32);
            Inj_MainTpsTable_A_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11);
            Inj_MainTpsTable_B_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11);
            // RPM_32 is the column list here, while the PINKS main and closed-loop maps pass it as
            // their row list.
            Inj_AuxRpmTable_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.RPM_32);

            //----------------------------------------------  PINKS
            Inj_MainMap_A_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32);
            Inj_MainMap_B_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32);
            Inj_MainTps_A_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11);
            Inj_MainTps_B_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11);
            Inj_TpsIdle_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.RPM_IDLE_8);
            Inj_MapLambda_Table.GenerateDefaultValues(DefaultValues.RPM_16, DefaultValues.MAP_16);
            Inj_ClosedLoop_MAP_A_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32);
            Inj_ClosedLoop_MAP_B_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32);
            Inj_ClosedLoop_TPS_A_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11);
            Inj_ClosedLoop_TPS_B_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11);
            // MAP_20 appears only here. Every other table with a MAP axis takes MAP_16 or MAP_32,
            // so changing MAP_20 affects this one table in both default paths.
            Inj_AuxMap_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_20);
            Inj_AuxTps_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11);
            // The engine and air temperature tables take identical arguments: one DEFAULT_ROW row
            // over TEMP_16.
            Inj_AuxEngTemp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_16);
            Inj_AuxAirTemp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_16);
            // TEMP_2, TEMP_4, TEMP_6, TEMP_8 and TEMP_16 are separate lists. Resizing one of them
            // changes only the tables that name it, such as TEMP_6 for this table and TEMP_8 for
            // the engine-start table below.
            Inj_FirtPulse_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_6);
            Inj_EngineStart_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_8);
            // TEMP_4 rows over TEMPO_4 columns. Neither list is passed to any other table, in
            // either default path.
            Inj_EnrichPostStart_Table.GenerateDefaultValues(DefaultValues.TEMP_4, DefaultValues.TEMPO_4);
            // All four cylinder-trim tables take CILINDROS_12 as their column list, as does
            // Inj_ProNitroCylinder_Table. They differ only in the row list: RPM_16, MAP_16 for
            // both the Map and LoMap tables, and TEMPO_S_16.
            Inj_CylinderTrim_Rpm_Table.GenerateDefaultValues(DefaultValues.RPM_16, DefaultValues.CILINDROS_12);
            Inj_CylinderTrim_Map_Table.GenerateDefaultValues(DefaultValues.MAP_16, DefaultValues.CILINDROS_12);
            Inj_CylinderTrim_LoMap_Table.GenerateDefaultValues(DefaultValues.MAP_16, DefaultValues.CILINDROS_12);
            // TEMPO_S_16 is a row list here and for Inj_LambdaTimeStage_Table, but a column list
            // for Inj_LambdaTime_Table and Inj_LambdaTimeLimits_Table. A change to its length
            // therefore reshapes these tables along different axes, and it also means a new count
            // of values in each row of the time-limits grid.
            Inj_CylinderTrim_Time_Table.GenerateDefaultValues(DefaultValues.TEMPO_S_16, DefaultValues.CILINDROS_12);
            // The fast-pulse and decay-pulse tables are built identically, with TEMP_2 rows over
            // RPM_2 columns, and no other table uses either list.
            Inj_FastPulse_Table.GenerateDefaultValues(DefaultValues.TEMP_2, DefaultValues.RPM_2);
            Inj_DecayPulse_Table.GenerateDefaultValues(DefaultValues.TEMP_2, DefaultValues.RPM_2);
            Inj_DeadTime_A_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TENSAO_9);
            Inj_DeadTime_B_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TENSAO_9);
            // Inj_Fase and Inj_AuxGeneric_Table are each a single DEFAULT_ROW row, over RPM_16 and
            // MAP_16 columns respectively.
            Inj_Fase.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.RPM_16);
            Inj_AuxGeneric_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_16);
            Inj_TpsLambda_Table.GenerateDefaultValues(DefaultValues.RPM_16, DefaultValues.TPS_11);
            // No grid is given, so the values come from EcuTable.GenerateDefaultValues.
            // FixEmptyTables instead fills this table and the TPS limits table with -5 across the
            // first row and 10 across the second, so a repaired table and a defaulted one differ.
            // The column list -1, 0, 0.6, 1, 6 is the same one FixEmptyTables gives
            // Inj_MapLambda_Table.
            Inj_LambdaLimitsMap_Table.GenerateDefaultValues(new List<double>() { 1, 2 }, new List<double>() { -1, 0, 0.6, 1, 6 });
            // These are the same rows, 1 and 2, as in the MAP limits table. The columns 0, 20, 60,
            // 80 and 100 are the ones FixEmptyTables gives Inj_TpsLambda_Table, so after a repair
            // the two tables line up column for column.
            Inj_LambdaLimitsTps_Table.GenerateDefaultValues(new List<double>() { 1, 2 }, new List<double>() { 0, 20, 60, 80, 100 });
            // Both nitro stage tables get NITRO_STAGES_6 rows over RPM_16 columns. RPM_16 is also
            // the column list of Inj_Fase, and the row list of Inj_MapLambda_Table,
            // Inj_TpsLambda_Table, Inj_CylinderTrim_Rpm_Table and Inj_LambdaRpmStage_Table.
            Inj_ProNitroA_Table.GenerateDefaultValues(DefaultValues.NITRO_STAGES_6, DefaultValues.RPM_16);
            Inj_ProNitroB_Table.GenerateDefaultValues(DefaultValues.NITRO_STAGES_6, DefaultValues.RPM_16);
            // Eight columns, 0 to 700 in steps of 100.
            Inj_ProNitroPress_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, new List<double>() { 0, 100, 200, 300, 400, 500, 600, 700 });
            // These are stage rows over the CILINDROS_12 columns the cylinder-trim tables also
            // use, so a new length for CILINDROS_12 reshapes all five of those tables at once.
            Inj_ProNitroCylinder_Table.GenerateDefaultValues(DefaultValues.NITRO_STAGES_6, DefaultValues.CILINDROS_12);
            // 0.68 is passed only to this table and the two below. FixEmptyTables repeats the same
            // value, so both places have to change together.
            Inj_LambdaTime_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMPO_S_16, 0.68);
            // The stage list here is the literal 1 to 6, not DefaultValues.NITRO_STAGES_6 as used
            // by the nitro tables above.
            Inj_LambdaRpmStage_Table.GenerateDefaultValues(DefaultValues.RPM_16, new List<double>() { 1, 2, 3, 4, 5, 6 }, 0.68);
            // The same six-entry column list and the same 0.68 as the RPM stage table, with
            // TEMPO_S_16 rows instead of RPM_16.
            Inj_LambdaTimeStage_Table.GenerateDefaultValues(DefaultValues.TEMPO_S_16, new List<double>() { 1, 2, 3, 4, 5, 6 }, 0.68);
            // Two rows, 1 and 2, over the TEMPO_S_16 columns. The first row holds -20 and the
            // second 20 in every column. Each row lists 16 values, one per column of the second
            // list, so changing that axis length means editing both rows here and in
            // FixEmptyTables.
            Inj_LambdaTimeLimits_Table.GenerateValues(new List<double>() { 1, 2 }, DefaultValues.TEMPO_S_16, new double[][]
                    { new double[] { -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20},
                      new double[] { 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20}});
            // Four rows by six columns. The rows are -0.345, 0, 0.689 and 3.103; the columns are
            // 0, 10, 40, 75, 85 and 100. For example, row 0 at column 40 holds 10.53, and row
            // 3.103 at column 100 holds 54.00. Inj_FlexFuel_MainTPS_Table below uses the same grid
            // under rows 0, 25, 50 and 100, so its cell at row 25, column 40 is also 10.53.
            Inj_FlexFuel_MainMap_Table.GenerateValues(new List<double>() { -0.345, 0, 0.689, 3.103 }, new List<double>() { 0, 10, 40, 75, 85, 100 },
                new double[][] { new double[] { -9.31, -4.88, 10.26, 28.22, 33.35, 41.04 },
                                 new double[] { -9.53, -5.00, 10.53, 28.96, 34.22, 42.12 },
                                 new double[] { -10.19, -5.37, 11.34, 31.19, 36.86, 45.36 },
                                 new double[] { -11.89, -6.32, 13.50, 37.13, 43.88, 54.00 } });
            // The grids match row for row: MAP row -0.345 pairs with TPS row 0, 0 with 25, 0.689
            // with 50, and 3.103 with 100. For example, both tables hold 41.04 in their first row
            // at column 100.
            Inj_FlexFuel_MainTPS_Table.GenerateValues(new List<double>() { 0, 25, 50, 100 }, new List<double>() { 0, 10, 40, 75, 85, 100 },
                new double[][] { new double[] { -9.31, -4.88, 10.26, 28.22, 33.35, 41.04 },
                                 new double[] { -9.53, -5.00, 10.53, 28.96, 34.22, 42.12 },
                                 new double[] { -10.19, -5.37, 11.34, 31.19, 36.86, 45.36 },
                                 new double[] { -11.89, -6.32, 13.50, 37.13, 43.88, 54.00 } });
            // A single value row over the shared 0 to 100 column list: column 0 holds -23.08 and
            // column 100 holds 120.00. The Fast table below uses the same columns and runs from
            // -16.67 to 80.00.
            Inj_FlexFuel_StartPrime_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double>() { 0, 10, 40, 75, 85, 100 },
               new double[][] { new double[] { -23.08, -13.04, 30.00, 82.50, 97.50, 120.00 } });
            // For example, column 75 holds 55.00 here against 82.50 in the start-prime table
            // above, and column 10 holds -9.09 against -13.04.
            Inj_FlexFuel_Fast_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double>() { 0, 10, 40, 75, 85, 100 },
               new double[][] { new double[] { -16.67, -9.09, 20.00, 55.00, 65.00, 80.00 } });
            // All four rows are identical, so the value depends only on the column. For example,
            // column 85 gives -0.033 whatever the row. The TPS version below repeats the same rows
            // under rows 0, 25, 50 and 100.
            Inj_FlexFuel_LambdaMap_Table.GenerateValues(new List<double>() { -0.345, 0, 0.689, 3.103 }, new List<double>() { 0, 10, 40, 75, 85, 100 },
               new double[][] { new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 } }); ;
            // The same repeated row sits under the TPS rows. For example, row 50 at column 10
            // gives 0.005, as does every other row at that column.
            Inj_FlexFuel_LambdaTPS_Table.GenerateValues(new List<double>() { 0, 25, 50, 100 }, new List<double>() { 0, 10, 40, 75, 85, 100 },
                new double[][] { new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                 new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                 new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                 new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 } });
        }
        /// <summary>
        /// Works in two passes, and the order matters. Pass one replaces any table that is null or
        /// fails IsOK with a new EcuTable. Pass two then reads Tabela.Count on every table, which
        /// would throw on a null, and fills only the tables whose Tabela is empty. Tables that
        /// already hold content are left as they are. The two scalars are never touched.
        /// </summary>
        public void FixEmptyTables()
        {
            //----------------------------------------------  Legacy
            if (Inj_MainMapTable_A_Legacy == null || !Inj_MainMapTable_A_Legacy.IsOK())
                Inj_MainMapTable_A_Legacy = new EcuTable();
            // The || stops at the null test, so IsOK is never called on a null table. A null table
            // and one that fails IsOK get the same treatment.
            if (Inj_MainMapTable_B_Legacy == null || !Inj_MainMapTable_B_Legacy.IsOK())
                Inj_MainMapTable_B_Legacy = new EcuTable();
            if (Inj_MainTpsTable_A_Legacy == null || !Inj_MainTpsTable_A_Legacy.IsOK())
                Inj_MainTpsTable_A_Legacy = new EcuTable();
            if (Inj_MainTpsTable_B_Legacy == null || !Inj_MainTpsTable_B_Legacy.IsOK())
                Inj_MainTpsTable_B_Legacy = new EcuTable();
            if (Inj_AuxRpmTable_Legacy == null || !Inj_AuxRpmTable_Legacy.IsOK())
                Inj_AuxRpmTable_Legacy = new EcuTable();

            //----------------------------------------------  PINKS
            if (Inj_MainMap_A_Table == null || !Inj_MainMap_A_Table.IsOK())
                Inj_MainMap_A_Table = new EcuTable();
            if (Inj_MainMap_B_Table == null || !Inj_MainMap_B_Table.IsOK())
                Inj_MainMap_B_Table = new EcuTable();
            if (Inj_MainTps_A_Table == null || !Inj_MainTps_A_Table.IsOK())
                Inj_MainTps_A_Table = new EcuTable();
            if (Inj_MainTps_B_Table == null || !Inj_MainTps_B_Table.IsOK())
                Inj_MainTps_B_Table = new EcuTable();
            if (Inj_TpsIdle_Table == null || !Inj_TpsIdle_Table.IsOK())
                Inj_TpsIdle_Table = new EcuTable();
            if (Inj_MapLambda_Table == null || !Inj_MapLambda_Table.IsOK())
                Inj_MapLambda_Table = new EcuTable();
            if (Inj_ClosedLoop_MAP_A_Table == null || !Inj_ClosedLoop_MAP_A_Table.IsOK())
                Inj_ClosedLoop_MAP_A_Table = new EcuTable();
            if (Inj_ClosedLoop_MAP_B_Table == null || !Inj_ClosedLoop_MAP_B_Table.IsOK())
                Inj_ClosedLoop_MAP_B_Table = new EcuTable();
            if (Inj_ClosedLoop_TPS_A_Table == null || !Inj_ClosedLoop_TPS_A_Table.IsOK())
                Inj_ClosedLoop_TPS_A_Table = new EcuTable();
            if (Inj_ClosedLoop_TPS_B_Table == null || !Inj_ClosedLoop_TPS_B_Table.IsOK())
                Inj_ClosedLoop_TPS_B_Table = new EcuTable();
            if (Inj_AuxMap_Table == null || !Inj_AuxMap_Table.IsOK())
                Inj_AuxMap_Table = new EcuTable();
            if (Inj_AuxTps_Table == null || !Inj_AuxTps_Table.IsOK())
                Inj_AuxTps_Table = new EcuTable();
            if (Inj_AuxEngTemp_Table == null || !Inj_AuxEngTemp_Table.IsOK())
                Inj_AuxEngTemp_Table = new EcuTable();
            if (Inj_AuxAirTemp_Table == null || !Inj_AuxAirTemp_Table.IsOK())
                Inj_AuxAirTemp_Table = new EcuTable();
            if (Inj_FirtPulse_Table == null || !Inj_FirtPulse_Table.IsOK())
                Inj_FirtPulse_Table = new EcuTable();
            if (Inj_EngineStart_Table == null || !Inj_EngineStart_Table.IsOK())
                Inj_EngineStart_Table = new EcuTable();
            if (Inj_EnrichPostStart_Table == null || !Inj_EnrichPostStart_Table.IsOK())
                Inj_EnrichPostStart_Table = new EcuTable();
            if (Inj_CylinderTrim_Rpm_Table == null || !Inj_CylinderTrim_Rpm_Table.IsOK())
                Inj_CylinderTrim_Rpm_Table = new EcuTable();
            if (Inj_CylinderTrim_Map_Table == null || !Inj_CylinderTrim_Map_Table.IsOK())
                Inj_CylinderTrim_Map_Table = new EcuTable();
            if (Inj_CylinderTrim_Time_Table == null || !Inj_CylinderTrim_Time_Table.IsOK())
                Inj_CylinderTrim_Time_Table = new EcuTable();
            if (Inj_FastPulse_Table == null || !Inj_FastPulse_Table.IsOK())
                Inj_FastPulse_Table = new EcuTable();
            if (Inj_DecayPulse_Table == null || !Inj_DecayPulse_Table.IsOK())
                Inj_DecayPulse_Table = new EcuTable();
            if (Inj_DeadTime_A_Table == null || !Inj_DeadTime_A_Table.IsOK())
                Inj_DeadTime_A_Table = new EcuTable();
            if (Inj_DeadTime_B_Table == null || !Inj_DeadTime_B_Table.IsOK())
                Inj_DeadTime_B_Table = new EcuTable();
            if (Inj_Fase == null || !Inj_Fase.IsOK())
                Inj_Fase = new EcuTable();
            if (Inj_AuxGeneric_Table == null || !Inj_AuxGeneric_Table.IsOK())
                Inj_AuxGeneric_Table = new EcuTable();
            if (Inj_TpsLambda_Table == null || !Inj_TpsLambda_Table.IsOK())
                Inj_TpsLambda_Table = new EcuTable();
            if (Inj_LambdaLimitsMap_Table == null || !Inj_LambdaLimitsMap_Table.IsOK())
                Inj_LambdaLimitsMap_Table = new EcuTable();
            if (Inj_LambdaLimitsTps_Table == null || !Inj_LambdaLimitsTps_Table.IsOK())
                Inj_LambdaLimitsTps_Table = new EcuTable();
            if (Inj_ProNitroA_Table == null || !Inj_ProNitroA_Table.IsOK())
                Inj_ProNitroA_Table = new EcuTable();
            if (Inj_ProNitroB_Table == null || !Inj_ProNitroB_Table.IsOK())
                Inj_ProNitroB_Table = new EcuTable();
            if (Inj_ProNitroPress_Table == null || !Inj_ProNitroPress_Table.IsOK())
                Inj_ProNitroPress_Table = new EcuTable();
            if (Inj_ProNitroCylinder_Table == null || !Inj_ProNitroCylinder_Table.IsOK())
                Inj_ProNitroCylinder_Table = new EcuTable();
            if (Inj_LambdaTime_Table == null || !Inj_LambdaTime_Table.IsOK())
                Inj_LambdaTime_Table = new EcuTable();
            if (Inj_LambdaRpmStage_Table == null || !Inj_LambdaRpmStage_Table.IsOK())
                Inj_LambdaRpmStage_Table = new EcuTable();
            if (Inj_LambdaTimeStage_Table == null || !Inj_LambdaTimeStage_Table.IsOK())
                Inj_LambdaTimeStage_Table = new EcuTable();
            if (Inj_LambdaTimeLimits_Table == null || !Inj_LambdaTimeLimits_Table.IsOK())
                Inj_LambdaTimeLimits_Table = new EcuTable();
            if (Inj_FlexFuel_MainMap_Table == null || !Inj_FlexFuel_MainMap_Table.IsOK())
                Inj_FlexFuel_MainMap_Table = new EcuTable();
            if (Inj_FlexFuel_MainTPS_Table == null || !Inj_FlexFuel_MainTPS_Table.IsOK())
                Inj_FlexFuel_MainTPS_Table = new EcuTable();
            if (Inj_FlexFuel_StartPrime_Table == null || !Inj_FlexFuel_StartPrime_Table.IsOK())
                Inj_FlexFuel_StartPrime_Table = new EcuTable();
            if (Inj_FlexFuel_Fast_Table == null || !Inj_FlexFuel_Fast_Table.IsOK())
                Inj_FlexFuel_Fast_Table = new EcuTable();
            if (Inj_FlexFuel_LambdaMap_Table == null || !Inj_FlexFuel_LambdaMap_Table.IsOK())
                Inj_FlexFuel_LambdaMap_Table = new EcuTable();
            if (Inj_FlexFuel_LambdaTPS_Table == null || !Inj_FlexFuel_LambdaTPS_Table.IsOK())
                Inj_FlexFuel_LambdaTPS_Table = new EcuTable();
            // After this last replacement no table property can be null, and the Tabela.Count
            // reads in the second pass rely on that.
            if (Inj_CylinderTrim_LoMap_Table == null || !Inj_CylinderTrim_LoMap_Table.IsOK())
                Inj_CylinderTrim_LoMap_Table = new EcuTable();
   
            //----------------------------------------------  Legacy
            if (Inj_MainMapTable_A_Legacy.Tabela.Count == 0)
                Inj_MainMapTable_A_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_32);
            // Only Tabela.Count is tested. A table that passed IsOK and holds content keeps its
            // own axes and values, even if they differ from the arguments given here.
            if (Inj_MainMapTable_B_Legacy.Tabela.Count == 0)
                Inj_MainMapTable_B_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_32);
            if (Inj_MainTpsTable_A_Legacy.Tabela.Count == 0)
                Inj_MainTpsTable_A_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11);
            if (Inj_MainTpsTable_B_Legacy.Tabela.Count == 0)
                Inj_MainTpsTable_B_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11);
            if (Inj_AuxRpmTable_Legacy.Tabela.Count == 0)
                Inj_AuxRpmTable_Legacy.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.RPM_32);

            //----------------------------------------------  PINKS
            if (Inj_MainMap_A_Table.Tabela.Count == 0)
                Inj_MainMap_A_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32);
            if (Inj_MainMap_B_Table.Tabela.Count == 0)
                Inj_MainMap_B_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32);
            if (Inj_MainTps_A_Table.Tabela.Count == 0)
                Inj_MainTps_A_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11);
            if (Inj_MainTps_B_Table.Tabela.Count == 0)
                Inj_MainTps_B_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11);
            if (Inj_TpsIdle_Table.Tabela.Count == 0)
                Inj_TpsIdle_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.RPM_IDLE_8);
            // Refilled here with an explicit 7 by 5 grid: rows 1000, 3000, 5000, 7000, 9000, 11000
            // and 16000, columns -1, 0, 0.6, 1 and 6. GenerateDefaultValues instead builds this
            // table from RPM_16 and MAP_16 with no values given, so a repaired table and a
            // defaulted one differ. For example, row 1000 at column -1 gives 0.90, and row 16000
            // at column 6 gives 0.76.
            if (Inj_MapLambda_Table.Tabela.Count == 0)
                Inj_MapLambda_Table.GenerateValues(new List<double>() { 1000, 3000, 5000, 7000, 9000, 11000, 16000 }, new List<double>() { -1, 0, 0.6, 1, 6 },
                    new double[][] { new double[] { 0.90, 0.85, 0.8, 0.79, 0.79 },
                                 new double[] { 0.87, 0.84, 0.79, 0.77, 0.77 },
                                 new double[] { 0.86, 0.84, 0.79, 0.76, 0.76 },
                                 new double[] { 0.86, 0.84, 0.79, 0.76, 0.76 },
                                 new double[] { 0.86, 0.84, 0.79, 0.76, 0.76 },
                                 new double[] { 0.86, 0.84, 0.79, 0.76, 0.76 },
                                 new double[] { 0.85, 0.83, 0.78, 0.76, 0.76 }});
            // Follows the same pattern with the same rows and columns 0, 20, 60, 80 and 100, where
            // GenerateDefaultValues uses RPM_16 and TPS_11. For example, row 5000 at column 60
            // gives 0.81.
            if (Inj_TpsLambda_Table.Tabela.Count == 0)
                Inj_TpsLambda_Table.GenerateValues(new List<double>() { 1000, 3000, 5000, 7000, 9000, 11000, 16000 }, new List<double>() { 0, 20, 60, 80, 100 },
                    new double[][] { new double[] { 0.90, 0.85, 0.84, 0.83, 0.82 },
                                 new double[] { 0.86, 0.83, 0.82, 0.81, 0.81 },
                                 new double[] { 0.85, 0.82, 0.81, 0.81, 0.80 },
                                 new double[] { 0.84, 0.82, 0.81, 0.80, 0.80 },
                                 new double[] { 0.82, 0.81, 0.81, 0.80, 0.80 },
                                 new double[] { 0.81, 0.81, 0.80, 0.80, 0.80 },
                                 new double[] { 0.80, 0.80, 0.80, 0.80, 0.80 } });
            // The closed-loop, aux, start, cylinder-trim, pulse, dead-time, Fase and AuxGeneric
            // calls that follow also repeat the arguments GenerateDefaultValues uses for the same
            // tables.
            if (Inj_ClosedLoop_MAP_A_Table.Tabela.Count == 0)
                Inj_ClosedLoop_MAP_A_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32);
            if (Inj_ClosedLoop_MAP_B_Table.Tabela.Count == 0)
                Inj_ClosedLoop_MAP_B_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.MAP_32);
            if (Inj_ClosedLoop_TPS_A_Table.Tabela.Count == 0)
                Inj_ClosedLoop_TPS_A_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11);
            if (Inj_ClosedLoop_TPS_B_Table.Tabela.Count == 0)
                Inj_ClosedLoop_TPS_B_Table.GenerateDefaultValues(DefaultValues.RPM_32, DefaultValues.TPS_11);
            if (Inj_AuxMap_Table.Tabela.Count == 0)
                Inj_AuxMap_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_20);
            if (Inj_AuxTps_Table.Tabela.Count == 0)
                Inj_AuxTps_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TPS_11);
            if (Inj_AuxEngTemp_Table.Tabela.Count == 0)
                Inj_AuxEngTemp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_16);
            if (Inj_AuxAirTemp_Table.Tabela.Count == 0)
                Inj_AuxAirTemp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_16);
            if (Inj_FirtPulse_Table.Tabela.Count == 0)
                Inj_FirtPulse_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_6);
            if (Inj_EngineStart_Table.Tabela.Count == 0)
                Inj_EngineStart_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_8);
            if (Inj_EnrichPostStart_Table.Tabela.Count == 0)
                Inj_EnrichPostStart_Table.GenerateDefaultValues(DefaultValues.TEMP_4, DefaultValues.TEMPO_4);
            if (Inj_CylinderTrim_Rpm_Table.Tabela.Count == 0)
                Inj_CylinderTrim_Rpm_Table.GenerateDefaultValues(DefaultValues.RPM_16, DefaultValues.CILINDROS_12);
            if (Inj_CylinderTrim_Map_Table.Tabela.Count == 0)
                Inj_CylinderTrim_Map_Table.GenerateDefaultValues(DefaultValues.MAP_16, DefaultValues.CILINDROS_12);
            if (Inj_CylinderTrim_LoMap_Table.Tabela.Count == 0)
                Inj_CylinderTrim_LoMap_Table.GenerateDefaultValues(DefaultValues.MAP_16, DefaultValues.CILINDROS_12);
            if (Inj_CylinderTrim_Time_Table.Tabela.Count == 0)
                Inj_CylinderTrim_Time_Table.GenerateDefaultValues(DefaultValues.TEMPO_S_16, DefaultValues.CILINDROS_12);
            if (Inj_FastPulse_Table.Tabela.Count == 0)
                Inj_FastPulse_Table.GenerateDefaultValues(DefaultValues.TEMP_2, DefaultValues.RPM_2);
            if (Inj_DecayPulse_Table.Tabela.Count == 0)
                Inj_DecayPulse_Table.GenerateDefaultValues(DefaultValues.TEMP_2, DefaultValues.RPM_2);
            if (Inj_DeadTime_A_Table.Tabela.Count == 0)
                Inj_DeadTime_A_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TENSAO_9);
            if (Inj_DeadTime_B_Table.Tabela.Count == 0)
                Inj_DeadTime_B_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TENSAO_9);
            if (Inj_Fase.Tabela.Count == 0)
                Inj_Fase.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.RPM_16);
            if (Inj_AuxGeneric_Table.Tabela.Count == 0)
                Inj_AuxGeneric_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.MAP_16);
            if (Inj_TpsLambda_Table.Tabela.Count == 0)
                Inj_TpsLambda_Table.GenerateDefaultValues(DefaultValues.RPM_16, DefaultValues.TPS_11);
            // Both limit tables get -5 across the first row and 10 across the second. Their column
            // lists match the ones given to Inj_MapLambda_Table and Inj_TpsLambda_Table above.
            if (Inj_LambdaLimitsMap_Table.Tabela.Count == 0)
                Inj_LambdaLimitsMap_Table.GenerateValues(new List<double>() { 1, 2 }, new List<double>() { -1, 0, 0.6, 1, 6 },
                    new double[][] { new double[] { -5, -5, -5, -5, -5 }, new double[] { 10, 10, 10, 10, 10  }});
            // For example, after a repair this table holds -5 in row 1 and 10 in row 2 at column
            // 60, and the same pair in every other column.
            if (Inj_LambdaLimitsTps_Table.Tabela.Count == 0)
                Inj_LambdaLimitsTps_Table.GenerateValues(new List<double>() { 1, 2 }, new List<double>() { 0, 20, 60, 80, 100 },
                    new double[][] { new double[] { -5, -5, -5, -5, -5 }, new double[] { 10, 10, 10, 10, 10 }});
            // The stage list is written out as 1 to 6 here, while GenerateDefaultValues takes it
            // from DefaultValues.NITRO_STAGES_6, so the two copies are edited separately.
            if (Inj_ProNitroA_Table.Tabela.Count == 0)
                Inj_ProNitroA_Table.GenerateDefaultValues(new List<double>() { 1, 2, 3, 4, 5, 6 }, DefaultValues.RPM_16);
            // ProNitroB gets the same literal stage rows and RPM_16 columns as ProNitroA, so the A
            // and B pair stays alike in this path as it does in GenerateDefaultValues.
            if (Inj_ProNitroB_Table.Tabela.Count == 0)
                Inj_ProNitroB_Table.GenerateDefaultValues(new List<double>() { 1, 2, 3, 4, 5, 6 }, DefaultValues.RPM_16);
            // Here the columns are written 0.0 to 700.0, and in GenerateDefaultValues as integers.
            // Both lists hold the same eight double values.
            if (Inj_ProNitroPress_Table.Tabela.Count == 0)
                Inj_ProNitroPress_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, new List<double>() { 0.0, 100.0, 200.0, 300.0, 400.0, 500.0, 600.0, 700.0 });
            if (Inj_ProNitroCylinder_Table.Tabela.Count == 0)
                Inj_ProNitroCylinder_Table.GenerateDefaultValues(new List<double>() { 1, 2, 3, 4, 5, 6 }, DefaultValues.CILINDROS_12);
            // Uses the same axes and the same 0.68 as GenerateDefaultValues for these three
            // tables.
            if (Inj_LambdaTime_Table.Tabela.Count == 0)
                Inj_LambdaTime_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMPO_S_16, 0.68);
            if (Inj_LambdaRpmStage_Table.Tabela.Count == 0)
                Inj_LambdaRpmStage_Table.GenerateDefaultValues(DefaultValues.RPM_16, new List<double>() { 1, 2, 3, 4, 5, 6 }, 0.68);
            if (Inj_LambdaTimeStage_Table.Tabela.Count == 0)
                Inj_LambdaTimeStage_Table.GenerateDefaultValues(DefaultValues.TEMPO_S_16, new List<double>() { 1, 2, 3, 4, 5, 6 }, 0.68);
            // This is the same -20 and 20 limits grid as in GenerateDefaultValues, and the two
            // copies have to stay identical.
            if (Inj_LambdaTimeLimits_Table.Tabela.Count == 0)
                Inj_LambdaTimeLimits_Table.GenerateValues(new List<double>() { 1, 2 }, DefaultValues.TEMPO_S_16, new double[][]
                    { new double[] { -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20, -20},
                      new double[] { 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20}});
            // From here to the end, the flex-fuel axes and grids repeat those in
            // GenerateDefaultValues value for value.
            if (Inj_FlexFuel_MainMap_Table.Tabela.Count == 0)
                Inj_FlexFuel_MainMap_Table.GenerateValues(new List<double>() { -0.345, 0, 0.689, 3.103 }, new List<double>() { 0, 10, 40, 75, 85, 100 },
                    new double[][] { new double[] { -9.31, -4.88, 10.26, 28.22, 33.35, 41.04 },
                                 new double[] { -9.53, -5.00, 10.53, 28.96, 34.22, 42.12 },
                                 new double[] { -10.19, -5.37, 11.34, 31.19, 36.86, 45.36 },
                                 new double[] { -11.89, -6.32, 13.50, 37.13, 43.88, 54.00 } });
            // The TPS grid repeats the MAP one here too, so a change to any value in these grids
            // has to be made in four places: two tables in each default path.
            if (Inj_FlexFuel_MainTPS_Table.Tabela.Count == 0)
                Inj_FlexFuel_MainTPS_Table.GenerateValues(new List<double>() { 0, 25, 50, 100 }, new List<double>() { 0, 10, 40, 75, 85, 100 },
                    new double[][] { new double[] { -9.31, -4.88, 10.26, 28.22, 33.35, 41.04 },
                                 new double[] { -9.53, -5.00, 10.53, 28.96, 34.22, 42.12 },
                                 new double[] { -10.19, -5.37, 11.34, 31.19, 36.86, 45.36 },
                                 new double[] { -11.89, -6.32, 13.50, 37.13, 43.88, 54.00 } });
            if (Inj_FlexFuel_StartPrime_Table.Tabela.Count == 0)
                Inj_FlexFuel_StartPrime_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double>() { 0, 10, 40, 75, 85, 100 },
                   new double[][] { new double[] { -23.08, -13.04, 30.00, 82.50, 97.50, 120.00 } });
            if (Inj_FlexFuel_Fast_Table.Tabela.Count == 0)
                Inj_FlexFuel_Fast_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double>() { 0, 10, 40, 75, 85, 100 },
                   new double[][] { new double[] { -16.67, -9.09, 20.00, 55.00, 65.00, 80.00 } });
            if (Inj_FlexFuel_LambdaMap_Table.Tabela.Count == 0)
                Inj_FlexFuel_LambdaMap_Table.GenerateValues(new List<double>() { -0.345, 0, 0.689, 3.103 }, new List<double>() { 0, 10, 40, 75, 85, 100 },
                   new double[][] { new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                 new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                 new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                 new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 } }); ;
            // The lambda flex-fuel grids likewise exist in four places, MAP and TPS in each
            // default path, and each of them holds the same row four times.
            if (Inj_FlexFuel_LambdaTPS_Table.Tabela.Count == 0)
                Inj_FlexFuel_LambdaTPS_Table.GenerateValues(new List<double>() { 0, 25, 50, 100 }, new List<double>() { 0, 10, 40, 75, 85, 100 },
                    new double[][] { new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                 new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                 new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 },
                                 new double[] { 0.010, 0.005, -0.010, -0.028, -0.033, -0.040 } });
        }
    }
}
