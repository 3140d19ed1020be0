/*
 * Holds a flat set of public EcuTable properties on the partial FunctionTables class, one per
 * named table, with no methods, no validation and no links between them. Each property is read and
 * written on its own, so assigning one never changes another. Nothing here sets initial values, so
 * every table reads as the default EcuTable value until a caller assigns it.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;
using System;

namespace FTManager_Bll.FTAdjust.Functions
{
    public partial class FunctionTables
    {
        /// <summary>
        /// Like every property in this set, this is an auto-implemented property with no
        /// initializer. The setter stores whatever it is given, including the default value,
        /// without checking it or raising any notification.
        /// </summary>
        public EcuTable Func_NitroRpmCtrl_Table { get; set; }

        public EcuTable Func_NitroSpeedCtrl_Table { get; set; }

        public EcuTable Func_NitroTimeCtrl_Table { get; set; }

        public EcuTable Func_BoostRpmCtrl_Table { get; set; }

        public EcuTable Func_BoostSpeedCtrl_Table { get; set; }

        public EcuTable Func_BoostTimeCtrl_Table { get; set; }

        public EcuTable Func_TwoStepSpool_Table { get; set; }

        public EcuTable Func_NitroTimingRetard_Table { get; set; }

        public EcuTable Func_NitroEnrichMap_Table { get; set; }

        public EcuTable Func_NitroEnrichTps_Table { get; set; }

        public EcuTable Func_EtcSlewControl_Table { get; set; }

        public EcuTable Func_EtcReferenceControl_Table { get; set; }

        public EcuTable Func_IdleTargetPosition_Table { get; set; }

        public EcuTable Func_IdlePostStartPosition_Table { get; set; }

        public EcuTable Func_IdleTargetRPM_Table { get; set; }

        public EcuTable Func_IdlePostStartRPM_Table { get; set; }

        public EcuTable Func_NitroPWMBasedEnrichment_Table { get; set; }

        public EcuTable Func_NitroPWMBasedRetard_Table { get; set; }

        public EcuTable LedBar_Color_Table { get; set; }

        public EcuTable LedBar_RPM_Table { get; set; }

        public EcuTable GenPwmOut_Map_Ctrl_Table { get; set; }

        public EcuTable AuxPump_Pulse_Time_Table { get; set; }

        public EcuTable HardCut_RPM_Table { get; set; }

        public EcuTable LineLock_Press_PWM_Table { get; set; }

        public EcuTable MaxThrottlePos_Limit_Table { get; set; }

        public EcuTable Eletro1_PWM_Duty_EngTemp_Table { get; set; }

        public EcuTable Func_IdleTargetPosition_ETC_Table { get; set; }

        public EcuTable Nitro2_RPM_Ctrl_Table { get; set; }

        public EcuTable Nitro2_Speed_Ctrl_Table { get; set; }

        public EcuTable Nitro2_Time_Ctrl_Table { get; set; }

        public EcuTable Nitro2_Timingretard_Table { get; set; }

        public EcuTable Nitro2_Enrichment_MAP_Table { get; set; }

        public EcuTable Nitro2_Enrichment_TPS_Table { get; set; }

        public EcuTable Nitro2_PwmBased_Enrichment { get; set; }

        public EcuTable Nitro2_PwmBased_Retard { get; set; }

        public EcuTable Wstgt_Target_Speed_Table { get; set; }

        public EcuTable VVTI_Intake_Target_MAP_Table { get; set; }

        public EcuTable VVTI_Intake_Target_TPS_Table { get; set; }

        public EcuTable VVTI_Exaust_Target_MAP_Table { get; set; }

        public EcuTable VVTI_Exaust_Target_TPS_Table { get; set; }

        public EcuTable LedBar_RPM_NEW_Table { get; set; }

        public EcuTable AutoGearbox_GearChange_Table { get; set; }

        public EcuTable Lockup_Table { get; set; }

        public EcuTable AutoGearbox_LinePress_Table { get; set; }

        public EcuTable AutoGearbox_LinePress_TempTrim_Table { get; set; }

        public EcuTable AutoGearbox_LinePress_ChangeTrim_Table { get; set; }

        public EcuTable AutoGearbox_Accumulator_Table { get; set; }

        public EcuTable ALS_Opening_Table { get; set; }

        public EcuTable HardCut_Gear_Table { get; set; }

        public EcuTable Alerts_MinOilPress_RPM_Table { get; set; }

        public EcuTable Egate_Target_RPM_Table { get; set; }

        public EcuTable Egate_Target_Time_Table { get; set; }

        public EcuTable Egate_Target_Speed_Table { get; set; }

        /// <summary>
        /// The per-gear targets from gear 1 through gear 10 are ten separate properties, not an
        /// indexed collection. Code that works through the gears must name each property in turn,
        /// and adding a gear means adding another property here.
        /// </summary>
        public EcuTable Egate_Target_Gear_1_RPM_Table { get; set; }

        public EcuTable Egate_Target_Gear_2_RPM_Table { get; set; }

        public EcuTable Egate_Target_Gear_3_RPM_Table { get; set; }

        public EcuTable Egate_Target_Gear_4_RPM_Table { get; set; }

        public EcuTable Egate_Target_Gear_5_RPM_Table { get; set; }

        public EcuTable Egate_Target_Gear_6_RPM_Table { get; set; }

        public EcuTable Egate_Target_Gear_7_RPM_Table { get; set; }

        public EcuTable Egate_Target_Gear_8_RPM_Table { get; set; }

        public EcuTable Egate_Target_Gear_9_RPM_Table { get; set; }

        public EcuTable Egate_Target_Gear_10_RPM_Table { get; set; }

        /// <summary>
        /// The time series repeats the per-gear layout of the RPM series above. A gear's RPM table
        /// and its time table are independent properties, so setting one leaves the other at
        /// whatever it held before.
        /// </summary>
        public EcuTable Egate_Target_Gear_1_Time_Table { get; set; }

        public EcuTable Egate_Target_Gear_2_Time_Table { get; set; }

        public EcuTable Egate_Target_Gear_3_Time_Table { get; set; }

        public EcuTable Egate_Target_Gear_4_Time_Table { get; set; }

        public EcuTable Egate_Target_Gear_5_Time_Table { get; set; }

        public EcuTable Egate_Target_Gear_6_Time_Table { get; set; }

        public EcuTable Egate_Target_Gear_7_Time_Table { get; set; }

        public EcuTable Egate_Target_Gear_8_Time_Table { get; set; }

        public EcuTable Egate_Target_Gear_9_Time_Table { get; set; }

        public EcuTable Egate_Target_Gear_10_Time_Table { get; set; }

        public EcuTable EGateCtrl_Target_Position_RPM { get; set; }

        public EcuTable EGate1Ctrl_Flow_Table { get; set; }

        public EcuTable EGate2Ctrl_Flow_Table { get; set; }

        /// <summary>
        /// This series has eleven properties: the GN entry followed by G1 through G10. The GN entry
        /// is stored and assigned exactly like the numbered ones, with nothing tying it to the
        /// others.
        /// </summary>
        public EcuTable ETC_Open_GN_RPM_Table { get; set; }

        public EcuTable ETC_Open_G1_RPM_Table { get; set; }

        public EcuTable ETC_Open_G2_RPM_Table { get; set; }

        public EcuTable ETC_Open_G3_RPM_Table { get; set; }

        public EcuTable ETC_Open_G4_RPM_Table { get; set; }

        public EcuTable ETC_Open_G5_RPM_Table { get; set; }

        public EcuTable ETC_Open_G6_RPM_Table { get; set; }

        public EcuTable ETC_Open_G7_RPM_Table { get; set; }

        public EcuTable ETC_Open_G8_RPM_Table { get; set; }

        public EcuTable ETC_Open_G9_RPM_Table { get; set; }

        public EcuTable ETC_Open_G10_RPM_Table { get; set; }

        public EcuTable EGate_PosInit_Target_Table { get; set; }

        public EcuTable EGate_P_Var_Table { get; set; }

        public EcuTable EGate_I_Var_Table { get; set; }

        public EcuTable EGate_D_Var_Table { get; set; }

        public EcuTable Nitro2_MAP_Ctrl_Table { get; set; }

        public EcuTable Nitro1_MAP_Ctrl_Table { get; set; }

        /// <summary>
        /// The Boost time tables follow the same one-property-per-gear pattern, for gear 1 through
        /// gear 10. Each one has its own backing storage, so replacing one gear's table leaves the
        /// other gears' tables unchanged.
        /// </summary>
        public EcuTable Boost_Gear1_Time_Table { get; set; }

        public EcuTable Boost_Gear2_Time_Table { get; set; }

        public EcuTable Boost_Gear3_Time_Table { get; set; }

        public EcuTable Boost_Gear4_Time_Table { get; set; }

        public EcuTable Boost_Gear5_Time_Table { get; set; }

        public EcuTable Boost_Gear6_Time_Table { get; set; }

        public EcuTable Boost_Gear7_Time_Table { get; set; }

        public EcuTable Boost_Gear8_Time_Table { get; set; }

        public EcuTable Boost_Gear9_Time_Table { get; set; }

        public EcuTable Boost_Gear10_Time_Table { get; set; }

        /// <summary>
        /// The Boost RPM tables use the same one-property-per-gear layout as the time tables above.
        /// Each RPM table is a separate property from the matching gear's time table, so both must
        /// be assigned when both are needed.
        /// </summary>
        public EcuTable Boost_Gear1_RPM_Table { get; set; }

        public EcuTable Boost_Gear2_RPM_Table { get; set; }

        public EcuTable Boost_Gear3_RPM_Table { get; set; }

        public EcuTable Boost_Gear4_RPM_Table { get; set; }

        public EcuTable Boost_Gear5_RPM_Table { get; set; }

        public EcuTable Boost_Gear6_RPM_Table { get; set; }

        public EcuTable Boost_Gear7_RPM_Table { get; set; }
    }
}
