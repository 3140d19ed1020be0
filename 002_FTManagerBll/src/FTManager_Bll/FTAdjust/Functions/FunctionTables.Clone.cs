/*
 * Builds a member-by-member copy of a FunctionTables object. It creates a fresh instance with the
 * parameterless constructor, then sets each table member listed below to the result of calling
 * Clone on the same member of the current instance. No step reads another step's result, so the
 * work is one flat sequence with no branches. The copy is returned as object, and any member this
 * method does not assign keeps whatever the constructor gave the new instance.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.FTAdjust.Functions
{
    public partial class FunctionTables
    {
        /// <summary>
        /// Reads the current instance's table members and writes only to the new instance's
        /// members. How much of each table is duplicated rather than shared is decided by
        /// EcuTable's own Clone, not here. Callers receive object and must cast the result to
        /// FunctionTables before they can reach any table on it.
        /// </summary>
        public object Clone()
        {
            // The new instance goes through its parameterless constructor before any member is
            // set, so every line below overwrites whatever value the constructor placed in that
            // member. If any later line throws, this local is dropped and the caller gets no
            // partly filled copy.
            FunctionTables clone = new FunctionTables();
            // Every line follows this pattern: call Clone on this instance's member and store the
            // result in the same-named member of the copy. If the source member is null, the call
            // throws NullReferenceException and ends the whole method. The as operator yields null
            // instead of throwing when Clone returns something other than an EcuTable, so the copy
            // can hold a null member even though the source held a table.
            clone.Func_TimeBasedRevLimiter_Table = Func_TimeBasedRevLimiter_Table.Clone() as EcuTable;
            // The names on the left and right must match on every line. A line that pairs two
            // different members still compiles, but the copy then holds one table twice and leaves
            // another at its constructor value, with no error raised.
            clone.Func_SpeedBasedRevLimiter_Table = Func_SpeedBasedRevLimiter_Table.Clone() as EcuTable;
            // Each line's result goes to its own member of the copy, so the lines can be reordered
            // freely. Grouping related members, as done here, only helps with reading and
            // searching.
            clone.Func_TimeTimingRetard_Table = Func_TimeTimingRetard_Table.Clone() as EcuTable;
            clone.Func_SpeedTimingRetard_Table = Func_SpeedTimingRetard_Table.Clone() as EcuTable;
            clone.Func_TimeEnrichment_Table = Func_TimeEnrichment_Table.Clone() as EcuTable;
            clone.Func_SpeedEnrichment_Table = Func_SpeedEnrichment_Table.Clone() as EcuTable;
            // The Func_Nitro control tables for RPM, speed and time are cloned one by one. This
            // method does not compare them with each other or with the Boost control tables that
            // follow.
            clone.Func_NitroRpmCtrl_Table = Func_NitroRpmCtrl_Table.Clone() as EcuTable;
            clone.Func_NitroSpeedCtrl_Table = Func_NitroSpeedCtrl_Table.Clone() as EcuTable;
            clone.Func_NitroTimeCtrl_Table = Func_NitroTimeCtrl_Table.Clone() as EcuTable;
            clone.Func_BoostRpmCtrl_Table = Func_BoostRpmCtrl_Table.Clone() as EcuTable;
            clone.Func_BoostSpeedCtrl_Table = Func_BoostSpeedCtrl_Table.Clone() as EcuTable;
            clone.Func_BoostTimeCtrl_Table = Func_BoostTimeCtrl_Table.Clone() as EcuTable;
            // A single table with no related members nearby. It follows the same null and cast
            // rules as every other line.
            clone.Func_TwoStepSpool_Table = Func_TwoStepSpool_Table.Clone() as EcuTable;
            clone.Func_NitroTimingRetard_Table = Func_NitroTimingRetard_Table.Clone() as EcuTable;
            clone.Func_NitroEnrichMap_Table = Func_NitroEnrichMap_Table.Clone() as EcuTable;
            clone.Func_NitroEnrichTps_Table = Func_NitroEnrichTps_Table.Clone() as EcuTable;
            clone.Func_EtcSlewControl_Table = Func_EtcSlewControl_Table.Clone() as EcuTable;
            clone.Func_EtcReferenceControl_Table = Func_EtcReferenceControl_Table.Clone() as EcuTable;
            clone.Func_IdleTargetPosition_Table = Func_IdleTargetPosition_Table.Clone() as EcuTable;
            clone.Func_IdlePostStartPosition_Table = Func_IdlePostStartPosition_Table.Clone() as EcuTable;
            clone.Func_IdleTargetRPM_Table = Func_IdleTargetRPM_Table.Clone() as EcuTable;
            clone.Func_IdlePostStartRPM_Table = Func_IdlePostStartRPM_Table.Clone() as EcuTable;
            clone.Func_GearRetard_Table = Func_GearRetard_Table.Clone() as EcuTable;
            // The CrankShaftTimeRetard value and RPM tables are separate members. Dropping either
            // line would leave the copy pairing a cloned table with the constructor's version of
            // the other.
            clone.Func_CrankShaftTimeRetardValue_Table = Func_CrankShaftTimeRetardValue_Table.Clone() as EcuTable;
            clone.Func_CrankShaftTimeRetardRPM_Table = Func_CrankShaftTimeRetardRPM_Table.Clone() as EcuTable;
            // The DriveShaft members come in Sup and Inf pairs for value, RPM and speed. Each half
            // is assigned on its own line, so both halves of every pair must stay listed.
            clone.Func_DriveShaftTimeRetardValueSup_Table = Func_DriveShaftTimeRetardValueSup_Table.Clone() as EcuTable;
            clone.Func_DriveShaftTimeRetardValueInf_Table = Func_DriveShaftTimeRetardValueInf_Table.Clone() as EcuTable;
            clone.Func_DriveShaftTimeRetardRPMSup_Table = Func_DriveShaftTimeRetardRPMSup_Table.Clone() as EcuTable;
            clone.Func_DriveShaftTimeRetardRPMInf_Table = Func_DriveShaftTimeRetardRPMInf_Table.Clone() as EcuTable;
            clone.Func_DriveShaftTimeRevLimiterRPM_Table = Func_DriveShaftTimeRevLimiterRPM_Table.Clone() as EcuTable;
            clone.Func_GearEnrich_Table = Func_GearEnrich_Table.Clone() as EcuTable;
            clone.Func_DriveShaftTimeRetardSpeedSup_Table = Func_DriveShaftTimeRetardSpeedSup_Table.Clone() as EcuTable;
            clone.Func_DriveShaftTimeRetardSpeedInf_Table = Func_DriveShaftTimeRetardSpeedInf_Table.Clone() as EcuTable;
            clone.Func_DriveShaftTimeRevLimiterSpeed_Table = Func_DriveShaftTimeRevLimiterSpeed_Table.Clone() as EcuTable;
            clone.Func_ProNitroStagesTime_Table = Func_ProNitroStagesTime_Table.Clone() as EcuTable;
            clone.Func_ProNitroStagesRPM_Table = Func_ProNitroStagesRPM_Table.Clone() as EcuTable;
            clone.Func_GearChangeEnrichment_Table = Func_GearChangeEnrichment_Table.Clone() as EcuTable;
            clone.Func_NitroPWMBasedEnrichment_Table = Func_NitroPWMBasedEnrichment_Table.Clone() as EcuTable;
            clone.Func_NitroPWMBasedRetard_Table = Func_NitroPWMBasedRetard_Table.Clone() as EcuTable;
            clone.Func_ProNitroInjOff_Table = Func_ProNitroInjOff_Table.Clone() as EcuTable;
            clone.Func_ProNitroIgnOff_Table = Func_ProNitroIgnOff_Table.Clone() as EcuTable;
            // The three RevLimiterCut and SpdLimiterCut members are separate from the earlier
            // RevLimiter RPM and speed members with similar names. Cloning one does not fill the
            // other.
            clone.Func_CrankShaftTimeRevLimiterCut_Table = Func_CrankShaftTimeRevLimiterCut_Table.Clone() as EcuTable;
            clone.Func_DriveShaftTimeRevLimiterCut_Table = Func_DriveShaftTimeRevLimiterCut_Table.Clone() as EcuTable;
            clone.Func_DriveShaftTimeSpdLimiterCut_Table = Func_DriveShaftTimeSpdLimiterCut_Table.Clone() as EcuTable;
            // The Wstgt members start here but are not grouped in one place. Per-gear time and RPM
            // tables and a speed target appear further down, with gears 7 to 10 listed after gears
            // 1 to 6. Line order has no effect, but a change to the Wstgt set should be checked
            // against the whole method.
            clone.Wstgt_Target_Time_Table = Wstgt_Target_Time_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_RPM_Table = Wstgt_Target_Gear_RPM_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_Time_Table = Wstgt_Target_Gear_Time_Table.Clone() as EcuTable;
            clone.Wstgt_DeadTime_Table = Wstgt_DeadTime_Table.Clone() as EcuTable;
            clone.Wstgt_Target_RPM_Table = Wstgt_Target_RPM_Table.Clone() as EcuTable;
            // LedBar_Color_Table and LedBar_RPM_Table are copied here. LedBar_RPM_NEW_Table is a
            // different member copied further down, and each needs its own line.
            clone.LedBar_Color_Table = LedBar_Color_Table.Clone() as EcuTable;
            clone.LedBar_RPM_Table = LedBar_RPM_Table.Clone() as EcuTable;
            // GenPwmOut_Map_Ctrl_Table stands alone. It is cloned exactly like its neighbours.
            clone.GenPwmOut_Map_Ctrl_Table = GenPwmOut_Map_Ctrl_Table.Clone() as EcuTable;
            // The Wstgt per-gear time tables for gears 1 to 6 are numbered in the member name.
            // Their 7 to 10 counterparts are assigned later in the method, so adding a gear index
            // means adding a line in the matching block.
            clone.Wstgt_Target_Gear_1_Time_Table = Wstgt_Target_Gear_1_Time_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_2_Time_Table = Wstgt_Target_Gear_2_Time_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_3_Time_Table = Wstgt_Target_Gear_3_Time_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_4_Time_Table = Wstgt_Target_Gear_4_Time_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_5_Time_Table = Wstgt_Target_Gear_5_Time_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_6_Time_Table = Wstgt_Target_Gear_6_Time_Table.Clone() as EcuTable;
            // Wheelie_Height and Wheelie_Yawrate each have a Time_Retard and a Time_Cut table. All
            // four are assigned separately, so the copy carries every combination only while all
            // four lines are present.
            clone.Wheelie_Height_Time_Retard_Table = Wheelie_Height_Time_Retard_Table.Clone() as EcuTable;
            clone.Wheelie_Yawrate_Time_Retard_Table = Wheelie_Yawrate_Time_Retard_Table.Clone() as EcuTable;
            clone.Wheelie_Height_Time_Cut_Table = Wheelie_Height_Time_Cut_Table.Clone() as EcuTable;
            clone.Wheelie_Yawrate_Time_Cut_Table = Wheelie_Yawrate_Time_Cut_Table.Clone() as EcuTable;
            // The Wstgt per-gear RPM tables for gears 1 to 6 use the same Gear_N naming as the
            // time tables above. Gears 7 to 10 follow later in the method.
            clone.Wstgt_Target_Gear_1_RPM_Table = Wstgt_Target_Gear_1_RPM_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_2_RPM_Table = Wstgt_Target_Gear_2_RPM_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_3_RPM_Table = Wstgt_Target_Gear_3_RPM_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_4_RPM_Table = Wstgt_Target_Gear_4_RPM_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_5_RPM_Table = Wstgt_Target_Gear_5_RPM_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_6_RPM_Table = Wstgt_Target_Gear_6_RPM_Table.Clone() as EcuTable;
            // The next few members, AuxPump through MaxThrottlePos, are unrelated single tables.
            // Each depends only on its own line.
            clone.AuxPump_Pulse_Time_Table = AuxPump_Pulse_Time_Table.Clone() as EcuTable;
            clone.HardCut_RPM_Table = HardCut_RPM_Table.Clone() as EcuTable;
            clone.LineLock_Press_PWM_Table = LineLock_Press_PWM_Table.Clone() as EcuTable;
            clone.MaxThrottlePos_Limit_Table = MaxThrottlePos_Limit_Table.Clone() as EcuTable;
            // Gear_Change_Retard_Table here and Gear_Change_Retard_NEW_Table further down are
            // distinct members. The copy holds both only because both lines exist.
            clone.Gear_Change_Retard_Table = Gear_Change_Retard_Table.Clone() as EcuTable;
            // The member name is spelled Eletro1 in the declaration, and the line must use that
            // exact spelling to compile.
            clone.Eletro1_PWM_Duty_EngTemp_Table = Eletro1_PWM_Duty_EngTemp_Table.Clone() as EcuTable;
            // The TractionCtrl members have no _Table suffix but hold EcuTable values like the
            // rest. There are six each for Time, RPM and Spd, indexed 1 to 6.
            clone.TractionCtrl_Tps_Time_1 = TractionCtrl_Tps_Time_1.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Time_2 = TractionCtrl_Tps_Time_2.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Time_3 = TractionCtrl_Tps_Time_3.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Time_4 = TractionCtrl_Tps_Time_4.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Time_5 = TractionCtrl_Tps_Time_5.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Time_6 = TractionCtrl_Tps_Time_6.Clone() as EcuTable;
            // The RPM-indexed TractionCtrl set uses the same 1 to 6 numbering as the Time set.
            // Each index maps to a different member, so none can be left out without leaving that
            // slot at its constructor value.
            clone.TractionCtrl_Tps_RPM_1 = TractionCtrl_Tps_RPM_1.Clone() as EcuTable;
            clone.TractionCtrl_Tps_RPM_2 = TractionCtrl_Tps_RPM_2.Clone() as EcuTable;
            clone.TractionCtrl_Tps_RPM_3 = TractionCtrl_Tps_RPM_3.Clone() as EcuTable;
            clone.TractionCtrl_Tps_RPM_4 = TractionCtrl_Tps_RPM_4.Clone() as EcuTable;
            clone.TractionCtrl_Tps_RPM_5 = TractionCtrl_Tps_RPM_5.Clone() as EcuTable;
            clone.TractionCtrl_Tps_RPM_6 = TractionCtrl_Tps_RPM_6.Clone() as EcuTable;
            // The Spd-indexed TractionCtrl set completes the three six-member series.
            clone.TractionCtrl_Tps_Spd_1 = TractionCtrl_Tps_Spd_1.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Spd_2 = TractionCtrl_Tps_Spd_2.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Spd_3 = TractionCtrl_Tps_Spd_3.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Spd_4 = TractionCtrl_Tps_Spd_4.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Spd_5 = TractionCtrl_Tps_Spd_5.Clone() as EcuTable;
            clone.TractionCtrl_Tps_Spd_6 = TractionCtrl_Tps_Spd_6.Clone() as EcuTable;
            // Func_IdleTargetPosition_ETC_Table is separate from Func_IdleTargetPosition_Table,
            // which is copied near the top. Cloning one leaves the other untouched.
            clone.Func_IdleTargetPosition_ETC_Table = Func_IdleTargetPosition_ETC_Table.Clone() as EcuTable;
            // The two FlexFuel members and the FlexFuel alert table are each cloned on their own
            // line.
            clone.FlexFuel_Wsgt_Table = FlexFuel_Wsgt_Table.Clone() as EcuTable;
            clone.FlexFuel_GenPwm_Table = FlexFuel_GenPwm_Table.Clone() as EcuTable;
            clone.Alerts_FlexFuel_MaxPress_Table = Alerts_FlexFuel_MaxPress_Table.Clone() as EcuTable;
            // The Nitro2 members form a set apart from the Func_Nitro members copied earlier.
            // Nothing in this method links the two sets.
            clone.Nitro2_RPM_Ctrl_Table = Nitro2_RPM_Ctrl_Table.Clone() as EcuTable;
            clone.Nitro2_Speed_Ctrl_Table = Nitro2_Speed_Ctrl_Table.Clone() as EcuTable;
            clone.Nitro2_Time_Ctrl_Table = Nitro2_Time_Ctrl_Table.Clone() as EcuTable;
            clone.Nitro2_Timingretard_Table = Nitro2_Timingretard_Table.Clone() as EcuTable;
            clone.Nitro2_Enrichment_MAP_Table = Nitro2_Enrichment_MAP_Table.Clone() as EcuTable;
            clone.Nitro2_Enrichment_TPS_Table = Nitro2_Enrichment_TPS_Table.Clone() as EcuTable;
            // Nitro2_PwmBased_Enrichment and Nitro2_PwmBased_Retard have no _Table suffix but are
            // cloned the same way.
            clone.Nitro2_PwmBased_Enrichment = Nitro2_PwmBased_Enrichment.Clone() as EcuTable;
            clone.Nitro2_PwmBased_Retard = Nitro2_PwmBased_Retard.Clone() as EcuTable;
            clone.Wstgt_Target_Speed_Table = Wstgt_Target_Speed_Table.Clone() as EcuTable;
            // The VVTI members cover Intake and Exaust, spelled as declared, each against MAP and
            // TPS, for four lines in all.
            clone.VVTI_Intake_Target_MAP_Table = VVTI_Intake_Target_MAP_Table.Clone() as EcuTable;
            clone.VVTI_Intake_Target_TPS_Table = VVTI_Intake_Target_TPS_Table.Clone() as EcuTable;
            clone.VVTI_Exaust_Target_MAP_Table = VVTI_Exaust_Target_MAP_Table.Clone() as EcuTable;
            clone.VVTI_Exaust_Target_TPS_Table = VVTI_Exaust_Target_TPS_Table.Clone() as EcuTable;
            // The _NEW_ members are separate from their counterparts without _NEW_ earlier in the
            // method. The copy gets both versions only because both sets of lines are present.
            clone.Func_GearRetard_NEW_Table = Func_GearRetard_NEW_Table.Clone() as EcuTable;
            clone.Func_GearEnrich_NEW_Table = Func_GearEnrich_NEW_Table.Clone() as EcuTable;
            clone.Func_GearChangeEnrichment_NEW_Table = Func_GearChangeEnrichment_NEW_Table.Clone() as EcuTable;
            clone.LedBar_RPM_NEW_Table = LedBar_RPM_NEW_Table.Clone() as EcuTable;
            clone.Gear_Change_Retard_NEW_Table = Gear_Change_Retard_NEW_Table.Clone() as EcuTable;
            // The Wstgt per-gear time tables for gears 7 to 10 complete the series begun with
            // gears 1 to 6 earlier.
            clone.Wstgt_Target_Gear_7_Time_Table = Wstgt_Target_Gear_7_Time_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_8_Time_Table = Wstgt_Target_Gear_8_Time_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_9_Time_Table = Wstgt_Target_Gear_9_Time_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_10_Time_Table = Wstgt_Target_Gear_10_Time_Table.Clone() as EcuTable;
            // The Wstgt per-gear RPM tables for gears 7 to 10 complete the RPM series begun with
            // gears 1 to 6 earlier.
            clone.Wstgt_Target_Gear_7_RPM_Table = Wstgt_Target_Gear_7_RPM_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_8_RPM_Table = Wstgt_Target_Gear_8_RPM_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_9_RPM_Table = Wstgt_Target_Gear_9_RPM_Table.Clone() as EcuTable;
            clone.Wstgt_Target_Gear_10_RPM_Table = Wstgt_Target_Gear_10_RPM_Table.Clone() as EcuTable;
            // The AutoGearbox group and Lockup_Table are cloned one by one. Line pressure appears
            // as a base table plus two trim tables, each a separate member.
            clone.AutoGearbox_GearChange_Table = AutoGearbox_GearChange_Table.Clone() as EcuTable;
            clone.Lockup_Table = Lockup_Table.Clone() as EcuTable;
            clone.AutoGearbox_LinePress_Table = AutoGearbox_LinePress_Table.Clone() as EcuTable;
            clone.AutoGearbox_LinePress_TempTrim_Table = AutoGearbox_LinePress_TempTrim_Table.Clone() as EcuTable;
            clone.AutoGearbox_LinePress_ChangeTrim_Table = AutoGearbox_LinePress_ChangeTrim_Table.Clone() as EcuTable;
            clone.AutoGearbox_Accumulator_Table = AutoGearbox_Accumulator_Table.Clone() as EcuTable;
            // Unlike Wstgt, the Wstgt2 set is listed in one block: RPM, time and speed targets,
            // per-gear RPM and time tables for gears 1 to 10, and a dead-time table.
            clone.Wstgt2_Target_RPM_Table = Wstgt2_Target_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Time_Table = Wstgt2_Target_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Speed_Table = Wstgt2_Target_Speed_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_1_RPM_Table = Wstgt2_Target_Gear_1_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_2_RPM_Table = Wstgt2_Target_Gear_2_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_3_RPM_Table = Wstgt2_Target_Gear_3_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_4_RPM_Table = Wstgt2_Target_Gear_4_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_5_RPM_Table = Wstgt2_Target_Gear_5_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_6_RPM_Table = Wstgt2_Target_Gear_6_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_7_RPM_Table = Wstgt2_Target_Gear_7_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_8_RPM_Table = Wstgt2_Target_Gear_8_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_9_RPM_Table = Wstgt2_Target_Gear_9_RPM_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_10_RPM_Table = Wstgt2_Target_Gear_10_RPM_Table.Clone() as EcuTable;
            // The Wstgt2 per-gear time tables for gears 1 to 10 use the same Gear_N_ naming as the
            // RPM tables just above.
            clone.Wstgt2_Target_Gear_1_Time_Table = Wstgt2_Target_Gear_1_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_2_Time_Table = Wstgt2_Target_Gear_2_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_3_Time_Table = Wstgt2_Target_Gear_3_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_4_Time_Table = Wstgt2_Target_Gear_4_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_5_Time_Table = Wstgt2_Target_Gear_5_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_6_Time_Table = Wstgt2_Target_Gear_6_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_7_Time_Table = Wstgt2_Target_Gear_7_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_8_Time_Table = Wstgt2_Target_Gear_8_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_9_Time_Table = Wstgt2_Target_Gear_9_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_Target_Gear_10_Time_Table = Wstgt2_Target_Gear_10_Time_Table.Clone() as EcuTable;
            clone.Wstgt2_DeadTime_Table = Wstgt2_DeadTime_Table.Clone() as EcuTable;
            // ALS_Opening, HardCut_Gear and Alerts_MinOilPress_RPM are single tables with no
            // partner members in this method.
            clone.ALS_Opening_Table = ALS_Opening_Table.Clone() as EcuTable;
            clone.HardCut_Gear_Table = HardCut_Gear_Table.Clone() as EcuTable;
            clone.Alerts_MinOilPress_RPM_Table = Alerts_MinOilPress_RPM_Table.Clone() as EcuTable;
            // The Egate target set mirrors the Wstgt2 block's layout, with RPM, time and speed
            // targets followed by per-gear tables for gears 1 to 10.
            clone.Egate_Target_RPM_Table = Egate_Target_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Time_Table = Egate_Target_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Speed_Table = Egate_Target_Speed_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_1_RPM_Table = Egate_Target_Gear_1_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_2_RPM_Table = Egate_Target_Gear_2_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_3_RPM_Table = Egate_Target_Gear_3_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_4_RPM_Table = Egate_Target_Gear_4_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_5_RPM_Table = Egate_Target_Gear_5_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_6_RPM_Table = Egate_Target_Gear_6_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_7_RPM_Table = Egate_Target_Gear_7_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_8_RPM_Table = Egate_Target_Gear_8_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_9_RPM_Table = Egate_Target_Gear_9_RPM_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_10_RPM_Table = Egate_Target_Gear_10_RPM_Table.Clone() as EcuTable;
            // The Egate per-gear time tables for gears 1 to 10 complete this target set.
            clone.Egate_Target_Gear_1_Time_Table = Egate_Target_Gear_1_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_2_Time_Table = Egate_Target_Gear_2_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_3_Time_Table = Egate_Target_Gear_3_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_4_Time_Table = Egate_Target_Gear_4_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_5_Time_Table = Egate_Target_Gear_5_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_6_Time_Table = Egate_Target_Gear_6_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_7_Time_Table = Egate_Target_Gear_7_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_8_Time_Table = Egate_Target_Gear_8_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_9_Time_Table = Egate_Target_Gear_9_Time_Table.Clone() as EcuTable;
            clone.Egate_Target_Gear_10_Time_Table = Egate_Target_Gear_10_Time_Table.Clone() as EcuTable;
            // These member names use EGate with a capital G, while the block above uses Egate.
            // Both spellings must be written exactly as declared.
            clone.EGateCtrl_Target_Position_RPM = EGateCtrl_Target_Position_RPM.Clone() as EcuTable;
            clone.EGate1Ctrl_Flow_Table = EGate1Ctrl_Flow_Table.Clone() as EcuTable;
            clone.EGate2Ctrl_Flow_Table = EGate2Ctrl_Flow_Table.Clone() as EcuTable;
            // The ETC_Open RPM members are GN plus G1 through G10, eleven members in all, each
            // assigned once.
            clone.ETC_Open_GN_RPM_Table = ETC_Open_GN_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G1_RPM_Table = ETC_Open_G1_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G2_RPM_Table = ETC_Open_G2_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G3_RPM_Table = ETC_Open_G3_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G4_RPM_Table = ETC_Open_G4_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G5_RPM_Table = ETC_Open_G5_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G6_RPM_Table = ETC_Open_G6_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G7_RPM_Table = ETC_Open_G7_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G8_RPM_Table = ETC_Open_G8_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G9_RPM_Table = ETC_Open_G9_RPM_Table.Clone() as EcuTable;
            clone.ETC_Open_G10_RPM_Table = ETC_Open_G10_RPM_Table.Clone() as EcuTable;
            clone.EGate_PosInit_Target_Table = EGate_PosInit_Target_Table.Clone() as EcuTable;
            clone.EGate_P_Var_Table = EGate_P_Var_Table.Clone() as EcuTable;
            clone.EGate_I_Var_Table = EGate_I_Var_Table.Clone() as EcuTable;
            clone.EGate_D_Var_Table = EGate_D_Var_Table.Clone() as EcuTable;
            // Nitro1_MAP_Ctrl_Table and Nitro2_MAP_Ctrl_Table are the only MAP control tables for
            // the two Nitro sets in this method.
            clone.Nitro1_MAP_Ctrl_Table = Nitro1_MAP_Ctrl_Table.Clone() as EcuTable;
            clone.Nitro2_MAP_Ctrl_Table = Nitro2_MAP_Ctrl_Table.Clone() as EcuTable;
            // The Boost per-gear names put the number right after Gear with no underscore, unlike
            // the Wstgt and Egate names. A new line copied from another block needs its name
            // adjusted to match.
            clone.Boost_Gear1_Time_Table = Boost_Gear1_Time_Table.Clone() as EcuTable;
            clone.Boost_Gear2_Time_Table = Boost_Gear2_Time_Table.Clone() as EcuTable;
            clone.Boost_Gear3_Time_Table = Boost_Gear3_Time_Table.Clone() as EcuTable;
            clone.Boost_Gear4_Time_Table = Boost_Gear4_Time_Table.Clone() as EcuTable;
            clone.Boost_Gear5_Time_Table = Boost_Gear5_Time_Table.Clone() as EcuTable;
            clone.Boost_Gear6_Time_Table = Boost_Gear6_Time_Table.Clone() as EcuTable;
            clone.Boost_Gear7_Time_Table = Boost_Gear7_Time_Table.Clone() as EcuTable;
            clone.Boost_Gear8_Time_Table = Boost_Gear8_Time_Table.Clone() as EcuTable;
            clone.Boost_Gear9_Time_Table = Boost_Gear9_Time_Table.Clone() as EcuTable;
            clone.Boost_Gear10_Time_Table = Boost_Gear10_Time_Table.Clone() as EcuTable;
            // The Boost per-gear RPM tables for gears 1 to 10 mirror the time tables just above.
            clone.Boost_Gear1_RPM_Table = Boost_Gear1_RPM_Table.Clone() as EcuTable;
            clone.Boost_Gear2_RPM_Table = Boost_Gear2_RPM_Table.Clone() as EcuTable;
            clone.Boost_Gear3_RPM_Table = Boost_Gear3_RPM_Table.Clone() as EcuTable;
            clone.Boost_Gear4_RPM_Table = Boost_Gear4_RPM_Table.Clone() as EcuTable;
            clone.Boost_Gear5_RPM_Table = Boost_Gear5_RPM_Table.Clone() as EcuTable;
            clone.Boost_Gear6_RPM_Table = Boost_Gear6_RPM_Table.Clone() as EcuTable;
            clone.Boost_Gear7_RPM_Table = Boost_Gear7_RPM_Table.Clone() as EcuTable;
            clone.Boost_Gear8_RPM_Table = Boost_Gear8_RPM_Table.Clone() as EcuTable;
            clone.Boost_Gear9_RPM_Table = Boost_Gear9_RPM_Table.Clone() as EcuTable;
            clone.Boost_Gear10_RPM_Table = Boost_Gear10_RPM_Table.Clone() as EcuTable;
            // The Nitro1 per-gear RPM tables cover gears 1 to 10. The Nitro2 RPM set follows with
            // identical numbering.
            clone.Nitro1_Gear1_RPM_Table = Nitro1_Gear1_RPM_Table.Clone() as EcuTable;
            clone.Nitro1_Gear2_RPM_Table = Nitro1_Gear2_RPM_Table.Clone() as EcuTable;
            clone.Nitro1_Gear3_RPM_Table = Nitro1_Gear3_RPM_Table.Clone() as EcuTable;
            clone.Nitro1_Gear4_RPM_Table = Nitro1_Gear4_RPM_Table.Clone() as EcuTable;
            clone.Nitro1_Gear5_RPM_Table = Nitro1_Gear5_RPM_Table.Clone() as EcuTable;
            clone.Nitro1_Gear6_RPM_Table = Nitro1_Gear6_RPM_Table.Clone() as EcuTable;
            clone.Nitro1_Gear7_RPM_Table = Nitro1_Gear7_RPM_Table.Clone() as EcuTable;
            clone.Nitro1_Gear8_RPM_Table = Nitro1_Gear8_RPM_Table.Clone() as EcuTable;
            clone.Nitro1_Gear9_RPM_Table = Nitro1_Gear9_RPM_Table.Clone() as EcuTable;
            clone.Nitro1_Gear10_RPM_Table = Nitro1_Gear10_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear1_RPM_Table = Nitro2_Gear1_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear2_RPM_Table = Nitro2_Gear2_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear3_RPM_Table = Nitro2_Gear3_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear4_RPM_Table = Nitro2_Gear4_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear5_RPM_Table = Nitro2_Gear5_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear6_RPM_Table = Nitro2_Gear6_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear7_RPM_Table = Nitro2_Gear7_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear8_RPM_Table = Nitro2_Gear8_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear9_RPM_Table = Nitro2_Gear9_RPM_Table.Clone() as EcuTable;
            clone.Nitro2_Gear10_RPM_Table = Nitro2_Gear10_RPM_Table.Clone() as EcuTable;
            // In the per-gear time members for Nitro1 and Nitro2, TIME is uppercase. The spelling
            // must match the declarations exactly.
            clone.Nitro1_Gear1_TIME_Table = Nitro1_Gear1_TIME_Table.Clone() as EcuTable;
            clone.Nitro1_Gear2_TIME_Table = Nitro1_Gear2_TIME_Table.Clone() as EcuTable;
            clone.Nitro1_Gear3_TIME_Table = Nitro1_Gear3_TIME_Table.Clone() as EcuTable;
            clone.Nitro1_Gear4_TIME_Table = Nitro1_Gear4_TIME_Table.Clone() as EcuTable;
            clone.Nitro1_Gear5_TIME_Table = Nitro1_Gear5_TIME_Table.Clone() as EcuTable;
            clone.Nitro1_Gear6_TIME_Table = Nitro1_Gear6_TIME_Table.Clone() as EcuTable;
            clone.Nitro1_Gear7_TIME_Table = Nitro1_Gear7_TIME_Table.Clone() as EcuTable;
            clone.Nitro1_Gear8_TIME_Table = Nitro1_Gear8_TIME_Table.Clone() as EcuTable;
            clone.Nitro1_Gear9_TIME_Table = Nitro1_Gear9_TIME_Table.Clone() as EcuTable;
            clone.Nitro1_Gear10_TIME_Table = Nitro1_Gear10_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear1_TIME_Table = Nitro2_Gear1_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear2_TIME_Table = Nitro2_Gear2_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear3_TIME_Table = Nitro2_Gear3_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear4_TIME_Table = Nitro2_Gear4_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear5_TIME_Table = Nitro2_Gear5_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear6_TIME_Table = Nitro2_Gear6_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear7_TIME_Table = Nitro2_Gear7_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear8_TIME_Table = Nitro2_Gear8_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear9_TIME_Table = Nitro2_Gear9_TIME_Table.Clone() as EcuTable;
            clone.Nitro2_Gear10_TIME_Table = Nitro2_Gear10_TIME_Table.Clone() as EcuTable;
            // The EV_Torque tables cover pedal position, RPM, speed, voltages, SOC and
            // temperatures, each as its own member.
            clone.EV_Torque_PedalPos_Table = EV_Torque_PedalPos_Table.Clone() as EcuTable;
            clone.EV_Torque_RPM_Table = EV_Torque_RPM_Table.Clone() as EcuTable;
            clone.EV_Torque_Speed_Table = EV_Torque_Speed_Table.Clone() as EcuTable;
            clone.EV_Torque_OpenBatteryVoltage_Table = EV_Torque_OpenBatteryVoltage_Table.Clone() as EcuTable;
            clone.EV_Torque_OpenCellVoltage_Table = EV_Torque_OpenCellVoltage_Table.Clone() as EcuTable;
            clone.EV_Torque_BatterySOC_Table = EV_Torque_BatterySOC_Table.Clone() as EcuTable;
            clone.EV_Torque_TempInv_Table = EV_Torque_TempInv_Table.Clone() as EcuTable;
            clone.EV_Torque_TempMotor_Table = EV_Torque_TempMotor_Table.Clone() as EcuTable;
            clone.EV_Torque_TempBattery_Table = EV_Torque_TempBattery_Table.Clone() as EcuTable;
            // The EV_Regen set holds a similar range of inputs to EV_Torque, plus brake pressure,
            // but lists them in a different order. That does not matter, since each line writes
            // only its own member.
            clone.EV_Regen_BrakePres_Table = EV_Regen_BrakePres_Table.Clone() as EcuTable;
            clone.EV_Regen_PedalPos_Table = EV_Regen_PedalPos_Table.Clone() as EcuTable;
            clone.EV_Regen_OpenBatteryVoltage_Table = EV_Regen_OpenBatteryVoltage_Table.Clone() as EcuTable;
            clone.EV_Regen_OpenCellVoltage_Table = EV_Regen_OpenCellVoltage_Table.Clone() as EcuTable;
            clone.EV_Regen_Speed_Table = EV_Regen_Speed_Table.Clone() as EcuTable;
            clone.EV_Regen_TempBattery_Table = EV_Regen_TempBattery_Table.Clone() as EcuTable;
            clone.EV_Regen_BatterySOC_Table = EV_Regen_BatterySOC_Table.Clone() as EcuTable;
            clone.EV_Regen_RPM_Table = EV_Regen_RPM_Table.Clone() as EcuTable;
            clone.EV_Regen_TempMotor_Table = EV_Regen_TempMotor_Table.Clone() as EcuTable;
            clone.EV_Regen_TempInv_Table = EV_Regen_TempInv_Table.Clone() as EcuTable;
            // EV_TorquePWMOut_Table has no _Table-style partner among the EV_Regen members.
            clone.EV_TorquePWMOut_Table = EV_TorquePWMOut_Table.Clone() as EcuTable;
            // The three MAF_Lim tables are keyed by RPM, TPS and MAP in their names, and each is
            // cloned separately.
            clone.MAF_Lim_RPM_Table = MAF_Lim_RPM_Table.Clone() as EcuTable;
            clone.MAF_Lim_TPS_Table = MAF_Lim_TPS_Table.Clone() as EcuTable;
            clone.MAF_Lim_MAP_Table = MAF_Lim_MAP_Table.Clone() as EcuTable;
            // ETC_SlewRate_Close_Table and ETC_SlewRate_Open_Table are distinct from
            // Func_EtcSlewControl_Table near the top of the method.
            clone.ETC_SlewRate_Close_Table = ETC_SlewRate_Close_Table.Clone() as EcuTable;
            clone.ETC_SlewRate_Open_Table = ETC_SlewRate_Open_Table.Clone() as EcuTable;
            clone.Egate_Correction_TPS_Table = Egate_Correction_TPS_Table.Clone() as EcuTable;
            // The WMI members use the spelling Enrichement as declared. The enrichment, retard,
            // map, time and temperature tables are each cloned on their own line.
            clone.WMI_Enrichement_Map_Table = WMI_Enrichement_Map_Table.Clone() as EcuTable;
            clone.WMI_Enrichement_TPS_Table = WMI_Enrichement_TPS_Table.Clone() as EcuTable;
            clone.WMI_Enrichement_PWM_Table = WMI_Enrichement_PWM_Table.Clone() as EcuTable;
            clone.WMI_Retard_PWM_Table = WMI_Retard_PWM_Table.Clone() as EcuTable;
            clone.WMI_Retard_RPM_Table = WMI_Retard_RPM_Table.Clone() as EcuTable;
            clone.WMI_Map_Table = WMI_Map_Table.Clone() as EcuTable;
            clone.WMI_Time_Table = WMI_Time_Table.Clone() as EcuTable;
            clone.WMI_AirTemp_Table = WMI_AirTemp_Table.Clone() as EcuTable;
            clone.WMI_EgtTemp_Table = WMI_EgtTemp_Table.Clone() as EcuTable;
            // The four WMI_CompPwm members are separate from the other WMI tables, so removing one
            // line affects only that member of the copy.
            clone.WMI_CompPwm_EngineTemp_Table = WMI_CompPwm_EngineTemp_Table.Clone() as EcuTable;
            clone.WMI_CompPwm_AirTemp_Table = WMI_CompPwm_AirTemp_Table.Clone() as EcuTable;
            clone.WMI_CompPwm_EgtTemp_Table = WMI_CompPwm_EgtTemp_Table.Clone() as EcuTable;
            clone.WMI_CompPwm_LambdaTarget_Table = WMI_CompPwm_LambdaTarget_Table.Clone() as EcuTable;
            // TCU_Torque_TPS_Table and TCU_Torque_MAP_Table are two independent members.
            clone.TCU_Torque_TPS_Table = TCU_Torque_TPS_Table.Clone() as EcuTable;
            clone.TCU_Torque_MAP_Table = TCU_Torque_MAP_Table.Clone() as EcuTable;
            // These two members use AutoGearBox with a capital B, unlike the AutoGearbox members
            // above. Each name must match its declaration.
            clone.AutoGearBox_Virtual_Clutch_PWM_Table = AutoGearBox_Virtual_Clutch_PWM_Table.Clone() as EcuTable;
            clone.AutoGearBox_Virtual_Handbrake_PWM_Table = AutoGearBox_Virtual_Handbrake_PWM_Table.Clone() as EcuTable;
            // The copy is returned as object, so any member not assigned above carries its
            // constructor value rather than this instance's table.
            return clone;
        }
    }
}
