/*
 * Holds a fixed set of ECU tables as settable properties of a serializable partial class, and
 * provides one routine that runs CleanValues(0) on every table declared here. The properties are
 * grouped by name prefix: Func, Wstgt, Wheelie, TractionCtrl, FlexFuel and Alerts, followed by
 * gear-indexed sets and a second Wstgt2 set. No property has an initializer, so each table must be
 * assigned before NHRA_CleanValues runs. That method visits the tables in the order they are
 * declared and keeps no state of its own. GetHashCode is overridden only to return the base
 * result.
 */
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using System;

namespace FTManager_Bll.FTAdjust.Functions
{
    [Serializable]
    public partial class FunctionTables
    {
        /// <summary>
        /// Auto-properties with public setters and no initializers, so each starts as null on a new
        /// instance and must be filled by whoever builds or deserializes the object. Each property
        /// declared here has a matching CleanValues call in NHRA_CleanValues, in the same order. A
        /// table added here is left untouched by that method unless a call is added there as well.
        /// </summary>
        public EcuTable Func_TimeBasedRevLimiter_Table { get; set; }
        public EcuTable Func_SpeedBasedRevLimiter_Table { get; set; }
        public EcuTable Func_TimeTimingRetard_Table { get; set; }
        public EcuTable Func_SpeedTimingRetard_Table { get; set; }
        public EcuTable Func_TimeEnrichment_Table { get; set; }
        public EcuTable Func_SpeedEnrichment_Table { get; set; }
        public EcuTable Func_GearRetard_Table { get; set; }
        public EcuTable Func_CrankShaftTimeRetardValue_Table { get; set; }
        public EcuTable Func_CrankShaftTimeRetardRPM_Table { get; set; }
        public EcuTable Func_DriveShaftTimeRetardValueSup_Table { get; set; }
        public EcuTable Func_DriveShaftTimeRetardValueInf_Table { get; set; }
        public EcuTable Func_DriveShaftTimeRetardRPMSup_Table { get; set; }
        public EcuTable Func_DriveShaftTimeRetardRPMInf_Table { get; set; }
        public EcuTable Func_DriveShaftTimeRevLimiterRPM_Table { get; set; }
        public EcuTable Func_GearEnrich_Table { get; set; }
        public EcuTable Func_DriveShaftTimeRetardSpeedSup_Table { get; set; }
        public EcuTable Func_DriveShaftTimeRetardSpeedInf_Table { get; set; }
        public EcuTable Func_DriveShaftTimeRevLimiterSpeed_Table { get; set; }
        public EcuTable Func_ProNitroStagesTime_Table { get; set; }
        public EcuTable Func_ProNitroStagesRPM_Table { get; set; }
        public EcuTable Func_GearChangeEnrichment_Table { get; set; }
        public EcuTable Func_ProNitroInjOff_Table { get; set; }
        public EcuTable Func_ProNitroIgnOff_Table { get; set; }
        public EcuTable Func_CrankShaftTimeRevLimiterCut_Table { get; set; }
        public EcuTable Func_DriveShaftTimeRevLimiterCut_Table { get; set; }
        public EcuTable Func_DriveShaftTimeSpdLimiterCut_Table { get; set; }
        /// <summary>
        /// Five general Wstgt tables come first, followed by per-gear Time tables for gears 1 to 6.
        /// The per-gear RPM tables for the same gears are declared after the Wheelie tables, and
        /// gears 7 to 10 appear further down.
        /// </summary>
        public EcuTable Wstgt_Target_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_Time_Table { get; set; }
        public EcuTable Wstgt_DeadTime_Table { get; set; }
        public EcuTable Wstgt_Target_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_1_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_2_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_3_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_4_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_5_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_6_Time_Table { get; set; }
        public EcuTable Wheelie_Height_Time_Retard_Table { get; set; }
        public EcuTable Wheelie_Yawrate_Time_Retard_Table { get; set; }
        public EcuTable Wheelie_Height_Time_Cut_Table { get; set; }
        public EcuTable Wheelie_Yawrate_Time_Cut_Table { get; set; }
        /// <summary>
        /// Per-gear RPM tables for gears 1 to 6. They match the gear 1 to 6 Time tables above by
        /// number, but they are declared separately from them.
        /// </summary>
        public EcuTable Wstgt_Target_Gear_1_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_2_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_3_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_4_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_5_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_6_RPM_Table { get; set; }
        public EcuTable Gear_Change_Retard_Table { get; set; }
        /// <summary>
        /// Three parallel sets of six TractionCtrl_Tps tables, suffixed Time, RPM and Spd. Unlike
        /// the other table properties, their names carry no _Table suffix.
        /// </summary>
        public EcuTable TractionCtrl_Tps_Time_1 { get; set; }
        public EcuTable TractionCtrl_Tps_Time_2 { get; set; }
        public EcuTable TractionCtrl_Tps_Time_3 { get; set; }
        public EcuTable TractionCtrl_Tps_Time_4 { get; set; }
        public EcuTable TractionCtrl_Tps_Time_5 { get; set; }
        public EcuTable TractionCtrl_Tps_Time_6 { get; set; }
        public EcuTable TractionCtrl_Tps_RPM_1 { get; set; }
        public EcuTable TractionCtrl_Tps_RPM_2 { get; set; }
        public EcuTable TractionCtrl_Tps_RPM_3 { get; set; }
        public EcuTable TractionCtrl_Tps_RPM_4 { get; set; }
        public EcuTable TractionCtrl_Tps_RPM_5 { get; set; }
        public EcuTable TractionCtrl_Tps_RPM_6 { get; set; }
        public EcuTable TractionCtrl_Tps_Spd_1 { get; set; }
        public EcuTable TractionCtrl_Tps_Spd_2 { get; set; }
        public EcuTable TractionCtrl_Tps_Spd_3 { get; set; }
        public EcuTable TractionCtrl_Tps_Spd_4 { get; set; }
        public EcuTable TractionCtrl_Tps_Spd_5 { get; set; }
        public EcuTable TractionCtrl_Tps_Spd_6 { get; set; }
        public EcuTable FlexFuel_Wsgt_Table { get; set; }
        public EcuTable FlexFuel_GenPwm_Table { get; set; }
        public EcuTable Alerts_FlexFuel_MaxPress_Table { get; set; }
        /// <summary>
        /// The _NEW tables sit beside the older tables of the same base name rather than replacing
        /// them. Both versions are kept as separate properties, and both are cleaned.
        /// </summary>
        public EcuTable Func_GearRetard_NEW_Table { get; set; }
        public EcuTable Func_GearEnrich_NEW_Table { get; set; }
        public EcuTable Func_GearChangeEnrichment_NEW_Table { get; set; }
        public EcuTable Gear_Change_Retard_NEW_Table { get; set; }

        /// <summary>
        /// Gear 7 to 10 Time and RPM tables extend the Wstgt gear 1 to 6 sets above, so each set
        /// covers ten gears in total.
        /// </summary>
        public EcuTable Wstgt_Target_Gear_7_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_8_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_9_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_10_Time_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_7_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_8_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_9_RPM_Table { get; set; }
        public EcuTable Wstgt_Target_Gear_10_RPM_Table { get; set; }

        /// <summary>
        /// Wstgt2 is a second, independent set with three general targets (RPM, Time and Speed),
        /// ten per-gear RPM tables, ten per-gear Time tables and a dead-time table. Unlike the
        /// first set, it has a Speed target and no general Gear_RPM or Gear_Time table.
        /// </summary>
        public EcuTable Wstgt2_Target_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Speed_Table { get; set; }

        /// <summary>
        /// Wstgt2 per-gear RPM tables run from 1 to 10 in a single block, unlike the first set,
        /// whose gears 1 to 6 and 7 to 10 are declared apart.
        /// </summary>
        public EcuTable Wstgt2_Target_Gear_1_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_2_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_3_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_4_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_5_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_6_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_7_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_8_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_9_RPM_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_10_RPM_Table { get; set; }
        
        public EcuTable Wstgt2_Target_Gear_1_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_2_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_3_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_4_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_5_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_6_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_7_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_8_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_9_Time_Table { get; set; }
        public EcuTable Wstgt2_Target_Gear_10_Time_Table { get; set; }
        /// <summary>
        /// This is the last table declared, so it is also the last one NHRA_CleanValues handles.
        /// </summary>
        public EcuTable Wstgt2_DeadTime_Table { get; set; }

        /// <summary>
        /// Returns the base implementation's hash unchanged, so the value does not depend on any
        /// table held here. Replacing or editing a table leaves the hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Calls CleanValues(0) on each of the 105 tables declared here, one after another, with no
        /// checks and no return value. An unassigned property throws NullReferenceException at its
        /// own call. Tables earlier in the sequence have then already been cleaned and later ones
        /// have not, which leaves the object partly cleaned. Calling the method again repeats the
        /// same sequence of calls.
        /// </summary>
        public void NHRA_CleanValues()
        {
            // The Func tables are cleaned first, in declaration order. Every call in this method
            // passes the same literal 0, so changing the argument for one table means editing only
            // its own line.
            Func_TimeBasedRevLimiter_Table.CleanValues(0);
            Func_SpeedBasedRevLimiter_Table.CleanValues(0);
            Func_TimeTimingRetard_Table.CleanValues(0);
            Func_SpeedTimingRetard_Table.CleanValues(0);
            Func_TimeEnrichment_Table.CleanValues(0);
            Func_SpeedEnrichment_Table.CleanValues(0);
            Func_GearRetard_Table.CleanValues(0);
            Func_CrankShaftTimeRetardValue_Table.CleanValues(0);
            Func_CrankShaftTimeRetardRPM_Table.CleanValues(0);
            Func_DriveShaftTimeRetardValueSup_Table.CleanValues(0);
            Func_DriveShaftTimeRetardValueInf_Table.CleanValues(0);
            Func_DriveShaftTimeRetardRPMSup_Table.CleanValues(0);
            Func_DriveShaftTimeRetardRPMInf_Table.CleanValues(0);
            Func_DriveShaftTimeRevLimiterRPM_Table.CleanValues(0);
            Func_GearEnrich_Table.CleanValues(0);
            Func_DriveShaftTimeRetardSpeedSup_Table.CleanValues(0);
            Func_DriveShaftTimeRetardSpeedInf_Table.CleanValues(0);
            Func_DriveShaftTimeRevLimiterSpeed_Table.CleanValues(0);
            Func_ProNitroStagesTime_Table.CleanValues(0);
            Func_ProNitroStagesRPM_Table.CleanValues(0);
            Func_GearChangeEnrichment_Table.CleanValues(0);
            Func_ProNitroInjOff_Table.CleanValues(0);
            Func_ProNitroIgnOff_Table.CleanValues(0);
            Func_CrankShaftTimeRevLimiterCut_Table.CleanValues(0);
            Func_DriveShaftTimeRevLimiterCut_Table.CleanValues(0);
            Func_DriveShaftTimeSpdLimiterCut_Table.CleanValues(0);
            // The Wstgt, Wheelie and gear 1 to 6 RPM tables follow, interleaved exactly as the
            // properties are declared rather than grouped by kind.
            Wstgt_Target_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_Time_Table.CleanValues(0);
            Wstgt_DeadTime_Table.CleanValues(0);
            Wstgt_Target_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_1_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_2_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_3_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_4_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_5_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_6_Time_Table.CleanValues(0);
            Wheelie_Height_Time_Retard_Table.CleanValues(0);
            Wheelie_Yawrate_Time_Retard_Table.CleanValues(0);
            Wheelie_Height_Time_Cut_Table.CleanValues(0);
            Wheelie_Yawrate_Time_Cut_Table.CleanValues(0);
            Wstgt_Target_Gear_1_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_2_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_3_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_4_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_5_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_6_RPM_Table.CleanValues(0);
            // Gear_Change_Retard_Table is cleaned here, between the gear RPM tables and the
            // TractionCtrl runs, because that is where it is declared.
            Gear_Change_Retard_Table.CleanValues(0);
            // The eighteen TractionCtrl tables are cleaned as three runs of six: Time, then RPM,
            // then Spd.
            TractionCtrl_Tps_Time_1.CleanValues(0);
            TractionCtrl_Tps_Time_2.CleanValues(0);
            TractionCtrl_Tps_Time_3.CleanValues(0);
            TractionCtrl_Tps_Time_4.CleanValues(0);
            TractionCtrl_Tps_Time_5.CleanValues(0);
            TractionCtrl_Tps_Time_6.CleanValues(0);
            TractionCtrl_Tps_RPM_1.CleanValues(0);
            TractionCtrl_Tps_RPM_2.CleanValues(0);
            TractionCtrl_Tps_RPM_3.CleanValues(0);
            TractionCtrl_Tps_RPM_4.CleanValues(0);
            TractionCtrl_Tps_RPM_5.CleanValues(0);
            TractionCtrl_Tps_RPM_6.CleanValues(0);
            TractionCtrl_Tps_Spd_1.CleanValues(0);
            TractionCtrl_Tps_Spd_2.CleanValues(0);
            TractionCtrl_Tps_Spd_3.CleanValues(0);
            TractionCtrl_Tps_Spd_4.CleanValues(0);
            TractionCtrl_Tps_Spd_5.CleanValues(0);
            TractionCtrl_Tps_Spd_6.CleanValues(0);
            // Both FlexFuel tables and the Alerts table that follows them are handled by the same
            // plain call as every other table.
            FlexFuel_Wsgt_Table.CleanValues(0);
            FlexFuel_GenPwm_Table.CleanValues(0);
            Alerts_FlexFuel_MaxPress_Table.CleanValues(0);
            // The _NEW tables are cleaned here as well as the older tables of the same base name.
            // Dropping either line leaves that table's contents as they were.
            Func_GearRetard_NEW_Table.CleanValues(0);
            Func_GearEnrich_NEW_Table.CleanValues(0);
            Func_GearChangeEnrichment_NEW_Table.CleanValues(0);
            Gear_Change_Retard_NEW_Table.CleanValues(0);

            // From here on, each block mirrors one later property group one to one, so calls can
            // be matched against the declarations when a table is added.
            Wstgt_Target_Gear_7_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_8_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_9_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_10_Time_Table.CleanValues(0);
            Wstgt_Target_Gear_7_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_8_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_9_RPM_Table.CleanValues(0);
            Wstgt_Target_Gear_10_RPM_Table.CleanValues(0);

            // The three general Wstgt2 targets are cleaned before any Wstgt2 per-gear table.
            Wstgt2_Target_RPM_Table.CleanValues(0);
            Wstgt2_Target_Time_Table.CleanValues(0);
            Wstgt2_Target_Speed_Table.CleanValues(0);

            // The Wstgt2 per-gear RPM tables are cleaned in gear order, 1 through 10.
            Wstgt2_Target_Gear_1_RPM_Table.CleanValues(0);
            Wstgt2_Target_Gear_2_RPM_Table.CleanValues(0);
            Wstgt2_Target_Gear_3_RPM_Table.CleanValues(0);
            Wstgt2_Target_Gear_4_RPM_Table.CleanValues(0);
            Wstgt2_Target_Gear_5_RPM_Table.CleanValues(0);
            Wstgt2_Target_Gear_6_RPM_Table.CleanValues(0);
            Wstgt2_Target_Gear_7_RPM_Table.CleanValues(0);
            Wstgt2_Target_Gear_8_RPM_Table.CleanValues(0);
            Wstgt2_Target_Gear_9_RPM_Table.CleanValues(0);
            Wstgt2_Target_Gear_10_RPM_Table.CleanValues(0);

            // The Wstgt2 per-gear Time tables are cleaned in the same gear order.
            Wstgt2_Target_Gear_1_Time_Table.CleanValues(0);
            Wstgt2_Target_Gear_2_Time_Table.CleanValues(0);
            Wstgt2_Target_Gear_3_Time_Table.CleanValues(0);
            Wstgt2_Target_Gear_4_Time_Table.CleanValues(0);
            Wstgt2_Target_Gear_5_Time_Table.CleanValues(0);
            Wstgt2_Target_Gear_6_Time_Table.CleanValues(0);
            Wstgt2_Target_Gear_7_Time_Table.CleanValues(0);
            Wstgt2_Target_Gear_8_Time_Table.CleanValues(0);
            Wstgt2_Target_Gear_9_Time_Table.CleanValues(0);
            Wstgt2_Target_Gear_10_Time_Table.CleanValues(0);
            // On success, the method simply returns after this call, with nothing returned or
            // raised.
            Wstgt2_DeadTime_Table.CleanValues(0);

        }
    }
}
