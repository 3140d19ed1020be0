/*
 * Decides whether two FunctionTables instances hold matching tables by overriding Object.Equals in
 * this part of the partial class. After an identity shortcut and a type check, it walks the table
 * members one after another. Each member's own Equals is called with the same-named member of the
 * other instance, and false is returned at the first pair that differs. Only when every listed
 * pair matches does it return true. Equality here therefore means that every compared table
 * matches, and what "matches" means for a single table is left to that table's type.
 */
using System;

namespace FTManager_Bll.FTAdjust.Functions
{
    public partial class FunctionTables
    {
        /// <summary>
        /// Because this overrides Object.Equals, collections and any code holding the object as
        /// Object reach this comparison. It returns false for null or for an argument that is not a
        /// FunctionTables. Otherwise the result is the logical AND of all the member checks below,
        /// evaluated top to bottom and stopping at the first mismatch. Example: two instances that
        /// differ only in Wstgt_DeadTime_Table pass every check before that one, then return false
        /// without comparing any table after it.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // This is the identity shortcut. When obj refers to this very instance, the whole
            // member walk is skipped and true comes back at once, so x.Equals(x) stays true and
            // cheap.
            if (this == obj)
            {
                return true;
            }
            // The as cast yields null both when obj is null and when obj is some other type, such
            // as a string. One null test below therefore covers both cases without raising an
            // InvalidCastException. An instance of a class derived from FunctionTables passes the
            // cast and is then compared only on the members listed here.
            var func = obj as FunctionTables;

            // A null func ends the comparison with false, so Equals(null) is false. The else
            // branch holds every member comparison. In each one, a member of this instance is the
            // receiver of Equals and the same-named member of func is the argument, so the members
            // on this side are expected to be set.
            if (this == null || func == null) { return false; }
            else
            {
                // Each table is compared through its own type's Equals, so whether two tables with
                // equal contents count as equal depends on that type. A type that keeps the
                // Object.Equals default compares references, and two separately built but
                // identical tables would then be unequal. From here on the pattern is one negated
                // check per member, returning false on the first difference.
                if (!Func_TimeBasedRevLimiter_Table.Equals(func.Func_TimeBasedRevLimiter_Table))
                    return false;
                if (!Func_TimeTimingRetard_Table.Equals(func.Func_TimeTimingRetard_Table))
                    return false;
                if (!Func_TimeEnrichment_Table.Equals(func.Func_TimeEnrichment_Table))
                    return false;
                // The speed-based group mirrors the time-based group above it. Both sides of every
                // check must name the same member, because pairing a table of this instance with a
                // different table of func would compare unrelated data.
                if (!Func_SpeedBasedRevLimiter_Table.Equals(func.Func_SpeedBasedRevLimiter_Table))
                    return false;
                if (!Func_SpeedTimingRetard_Table.Equals(func.Func_SpeedTimingRetard_Table))
                    return false;
                if (!Func_SpeedEnrichment_Table.Equals(func.Func_SpeedEnrichment_Table))
                    return false;
                // The Nitro and Boost control tables are checked by RPM, speed and time in turn.
                // As everywhere in this method, a mismatch in any one of them decides the result,
                // so the tables later in the list are not visited for that call.
                if (!Func_NitroRpmCtrl_Table.Equals(func.Func_NitroRpmCtrl_Table))
                    return false;
                if (!Func_NitroSpeedCtrl_Table.Equals(func.Func_NitroSpeedCtrl_Table))
                    return false;
                if (!Func_NitroTimeCtrl_Table.Equals(func.Func_NitroTimeCtrl_Table))
                    return false;
                if (!Func_BoostRpmCtrl_Table.Equals(func.Func_BoostRpmCtrl_Table))
                    return false;
                if (!Func_BoostSpeedCtrl_Table.Equals(func.Func_BoostSpeedCtrl_Table))
                    return false;
                if (!Func_BoostTimeCtrl_Table.Equals(func.Func_BoostTimeCtrl_Table))
                    return false;
                // A member left out of this sequence takes no part in equality. Two instances that
                // differ only in such a member would be reported equal, so every table that should
                // count needs its own check here.
                if (!Func_TwoStepSpool_Table.Equals(func.Func_TwoStepSpool_Table))
                    return false;
                if (!Func_NitroTimingRetard_Table.Equals(func.Func_NitroTimingRetard_Table))
                    return false;
                if (!Func_NitroEnrichMap_Table.Equals(func.Func_NitroEnrichMap_Table))
                    return false;
                if (!Func_NitroEnrichTps_Table.Equals(func.Func_NitroEnrichTps_Table))
                    return false;
                // The Etc slew and reference tables and the idle position and RPM tables are
                // separate members, each compared on its own. Their relative order changes only
                // how soon a mismatch is found, not the answer, as long as the table types' Equals
                // methods have no side effects.
                if (!Func_EtcSlewControl_Table.Equals(func.Func_EtcSlewControl_Table))
                    return false;
                if (!Func_EtcReferenceControl_Table.Equals(func.Func_EtcReferenceControl_Table))
                    return false;
                if (!Func_IdleTargetPosition_Table.Equals(func.Func_IdleTargetPosition_Table))
                    return false;
                if (!Func_IdlePostStartPosition_Table.Equals(func.Func_IdlePostStartPosition_Table))
                    return false;
                if (!Func_IdleTargetRPM_Table.Equals(func.Func_IdleTargetRPM_Table))
                    return false;
                if (!Func_IdlePostStartRPM_Table.Equals(func.Func_IdlePostStartRPM_Table))
                    return false;
                // Func_GearRetard_Table is compared here and Func_GearRetard_NEW_Table further
                // down. They are separate members, so both must match for the instances to be
                // equal.
                if (!Func_GearRetard_Table.Equals(func.Func_GearRetard_Table))
                    return false;
                // The crank shaft retard value table and RPM table are checked as two members. If
                // only the RPM table differs, the value check passes and the next check returns
                // false.
                if (!Func_CrankShaftTimeRetardValue_Table.Equals(func.Func_CrankShaftTimeRetardValue_Table))
                    return false;
                if (!Func_CrankShaftTimeRetardRPM_Table.Equals(func.Func_CrankShaftTimeRetardRPM_Table))
                    return false;

                // The drive shaft tables come in Sup and Inf variants for value, RPM and speed,
                // and each variant is compared as its own member. Func_GearEnrich_Table sits
                // between the RPM and speed variants, which affects only the order of evaluation.
                if (!Func_DriveShaftTimeRetardValueSup_Table.Equals(func.Func_DriveShaftTimeRetardValueSup_Table))
                    return false;
                if (!Func_DriveShaftTimeRetardValueInf_Table.Equals(func.Func_DriveShaftTimeRetardValueInf_Table))
                    return false;
                if (!Func_DriveShaftTimeRetardRPMSup_Table.Equals(func.Func_DriveShaftTimeRetardRPMSup_Table))
                    return false;
                if (!Func_DriveShaftTimeRetardRPMInf_Table.Equals(func.Func_DriveShaftTimeRetardRPMInf_Table))
                    return false;
                if (!Func_DriveShaftTimeRevLimiterRPM_Table.Equals(func.Func_DriveShaftTimeRevLimiterRPM_Table))
                    return false;
                if (!Func_GearEnrich_Table.Equals(func.Func_GearEnrich_Table))
                    return false;
                if (!Func_DriveShaftTimeRetardSpeedSup_Table.Equals(func.Func_DriveShaftTimeRetardSpeedSup_Table))
                    return false;
                if (!Func_DriveShaftTimeRetardSpeedInf_Table.Equals(func.Func_DriveShaftTimeRetardSpeedInf_Table))
                    return false;
                if (!Func_DriveShaftTimeRevLimiterSpeed_Table.Equals(func.Func_DriveShaftTimeRevLimiterSpeed_Table))
                    return false;

                // The two pro nitro stage tables, for time and for RPM, are compared
                // independently. Matching time stages with differing RPM stages still returns
                // false at the second check.
                if (!Func_ProNitroStagesTime_Table.Equals(func.Func_ProNitroStagesTime_Table))
                    return false;
                if (!Func_ProNitroStagesRPM_Table.Equals(func.Func_ProNitroStagesRPM_Table))
                    return false;

                // The gear change enrichment table is compared here. Its _NEW counterpart is a
                // separate member and is checked later with the other _NEW tables.
                if (!Func_GearChangeEnrichment_Table.Equals(func.Func_GearChangeEnrichment_Table))
                    return false;

                // The PWM-based nitro enrichment and retard tables follow as two checks. The
                // Nitro2 PWM-based members near the VVTI group are compared separately.
                if (!Func_NitroPWMBasedEnrichment_Table.Equals(func.Func_NitroPWMBasedEnrichment_Table))
                    return false;

                if (!Func_NitroPWMBasedRetard_Table.Equals(func.Func_NitroPWMBasedRetard_Table))
                    return false;

                // The pro nitro injection-off and ignition-off tables are distinct members. They
                // are compared apart from the stage tables above, so a difference in either alone
                // makes the instances unequal.
                if (!Func_ProNitroInjOff_Table.Equals(func.Func_ProNitroInjOff_Table))
                    return false;

                if (!Func_ProNitroIgnOff_Table.Equals(func.Func_ProNitroIgnOff_Table))
                    return false;

                // The three limiter cut tables, one crank shaft and two drive shaft, close the
                // Func_ group. Each is again a single Equals call on the member of this instance.
                if (!Func_CrankShaftTimeRevLimiterCut_Table.Equals(func.Func_CrankShaftTimeRevLimiterCut_Table))
                    return false;

                if (!Func_DriveShaftTimeRevLimiterCut_Table.Equals(func.Func_DriveShaftTimeRevLimiterCut_Table))
                    return false;

                if (!Func_DriveShaftTimeSpdLimiterCut_Table.Equals(func.Func_DriveShaftTimeSpdLimiterCut_Table))
                    return false;

                // From here each check is written on a single line, but the logic is unchanged:
                // negate the member's Equals and return false on a mismatch.
                if (!Wstgt_Target_Time_Table.Equals(func.Wstgt_Target_Time_Table)) return false;
                if (!Wstgt_Target_Gear_RPM_Table.Equals(func.Wstgt_Target_Gear_RPM_Table)) return false;
                if (!Wstgt_Target_Gear_Time_Table.Equals(func.Wstgt_Target_Gear_Time_Table)) return false;
                if (!Wstgt_DeadTime_Table.Equals(func.Wstgt_DeadTime_Table)) return false;
                if (!Wstgt_Target_RPM_Table.Equals(func.Wstgt_Target_RPM_Table)) return false;
                // The LedBar colour and RPM tables are compared as a pair of members.
                // LedBar_RPM_NEW_Table is a third, separate member checked further down.
                if (!LedBar_Color_Table.Equals(func.LedBar_Color_Table)) return false;
                if (!LedBar_RPM_Table.Equals(func.LedBar_RPM_Table)) return false;
                // GenPwmOut_Map_Ctrl_Table is compared on its own. FlexFuel_GenPwm_Table, further
                // down, is a different member with its own check.
                if (!GenPwmOut_Map_Ctrl_Table.Equals(func.GenPwmOut_Map_Ctrl_Table)) return false;

                // Wstgt gear time tables for gears 1 to 6 are compared here, and gears 7 to 10
                // follow much later. All ten take part, just not in adjacent positions.
                if (!Wstgt_Target_Gear_1_Time_Table.Equals(func.Wstgt_Target_Gear_1_Time_Table)) return false;
                if (!Wstgt_Target_Gear_2_Time_Table.Equals(func.Wstgt_Target_Gear_2_Time_Table)) return false;
                if (!Wstgt_Target_Gear_3_Time_Table.Equals(func.Wstgt_Target_Gear_3_Time_Table)) return false;
                if (!Wstgt_Target_Gear_4_Time_Table.Equals(func.Wstgt_Target_Gear_4_Time_Table)) return false;
                if (!Wstgt_Target_Gear_5_Time_Table.Equals(func.Wstgt_Target_Gear_5_Time_Table)) return false;
                if (!Wstgt_Target_Gear_6_Time_Table.Equals(func.Wstgt_Target_Gear_6_Time_Table)) return false;

                // The four Wheelie tables cover height and yaw rate for both retard and cut. Each
                // is checked in turn, and the first one that differs ends the method.
                if (!Wheelie_Height_Time_Retard_Table.Equals(func.Wheelie_Height_Time_Retard_Table)) return false;
                if (!Wheelie_Yawrate_Time_Retard_Table.Equals(func.Wheelie_Yawrate_Time_Retard_Table)) return false;
                if (!Wheelie_Height_Time_Cut_Table.Equals(func.Wheelie_Height_Time_Cut_Table)) return false;
                if (!Wheelie_Yawrate_Time_Cut_Table.Equals(func.Wheelie_Yawrate_Time_Cut_Table)) return false;

                // Wstgt gear RPM tables for gears 1 to 6 come here, and their gear 7 to 10
                // counterparts are compared further down next to the gear 7 to 10 time tables.
                if (!Wstgt_Target_Gear_1_RPM_Table.Equals(func.Wstgt_Target_Gear_1_RPM_Table)) return false;
                if (!Wstgt_Target_Gear_2_RPM_Table.Equals(func.Wstgt_Target_Gear_2_RPM_Table)) return false;
                if (!Wstgt_Target_Gear_3_RPM_Table.Equals(func.Wstgt_Target_Gear_3_RPM_Table)) return false;
                if (!Wstgt_Target_Gear_4_RPM_Table.Equals(func.Wstgt_Target_Gear_4_RPM_Table)) return false;
                if (!Wstgt_Target_Gear_5_RPM_Table.Equals(func.Wstgt_Target_Gear_5_RPM_Table)) return false;
                if (!Wstgt_Target_Gear_6_RPM_Table.Equals(func.Wstgt_Target_Gear_6_RPM_Table)) return false;

                // The next few members each stand alone. AuxPump_Pulse_Time_Table,
                // HardCut_RPM_Table, LineLock_Press_PWM_Table, MaxThrottlePos_Limit_Table,
                // Gear_Change_Retard_Table and Eletro1_PWM_Duty_EngTemp_Table are compared one per
                // check, in that order.
                if (!AuxPump_Pulse_Time_Table.Equals(func.AuxPump_Pulse_Time_Table)) return false;

                if (!HardCut_RPM_Table.Equals(func.HardCut_RPM_Table)) return false;

                if (!LineLock_Press_PWM_Table.Equals(func.LineLock_Press_PWM_Table)) return false;

                if (!MaxThrottlePos_Limit_Table.Equals(func.MaxThrottlePos_Limit_Table)) return false;

                if (!Gear_Change_Retard_Table.Equals(func.Gear_Change_Retard_Table)) return false;

                if (!Eletro1_PWM_Duty_EngTemp_Table.Equals(func.Eletro1_PWM_Duty_EngTemp_Table)) return false;


                // The TractionCtrl members carry no _Table suffix but follow the same rule. There
                // are six Tps time, six Tps RPM and six Tps speed members, each compared via its
                // own Equals.
                if (!TractionCtrl_Tps_Time_1.Equals(func.TractionCtrl_Tps_Time_1)) return false;
                if (!TractionCtrl_Tps_Time_2.Equals(func.TractionCtrl_Tps_Time_2)) return false;
                if (!TractionCtrl_Tps_Time_3.Equals(func.TractionCtrl_Tps_Time_3)) return false;
                if (!TractionCtrl_Tps_Time_4.Equals(func.TractionCtrl_Tps_Time_4)) return false;
                if (!TractionCtrl_Tps_Time_5.Equals(func.TractionCtrl_Tps_Time_5)) return false;
                if (!TractionCtrl_Tps_Time_6.Equals(func.TractionCtrl_Tps_Time_6)) return false;
                if (!TractionCtrl_Tps_RPM_1.Equals(func.TractionCtrl_Tps_RPM_1)) return false;
                if (!TractionCtrl_Tps_RPM_2.Equals(func.TractionCtrl_Tps_RPM_2)) return false;
                if (!TractionCtrl_Tps_RPM_3.Equals(func.TractionCtrl_Tps_RPM_3)) return false;
                if (!TractionCtrl_Tps_RPM_4.Equals(func.TractionCtrl_Tps_RPM_4)) return false;
                if (!TractionCtrl_Tps_RPM_5.Equals(func.TractionCtrl_Tps_RPM_5)) return false;
                if (!TractionCtrl_Tps_RPM_6.Equals(func.TractionCtrl_Tps_RPM_6)) return false;
                if (!TractionCtrl_Tps_Spd_1.Equals(func.TractionCtrl_Tps_Spd_1)) return false;
                if (!TractionCtrl_Tps_Spd_2.Equals(func.TractionCtrl_Tps_Spd_2)) return false;
                if (!TractionCtrl_Tps_Spd_3.Equals(func.TractionCtrl_Tps_Spd_3)) return false;
                if (!TractionCtrl_Tps_Spd_4.Equals(func.TractionCtrl_Tps_Spd_4)) return false;
                if (!TractionCtrl_Tps_Spd_5.Equals(func.TractionCtrl_Tps_Spd_5)) return false;
                if (!TractionCtrl_Tps_Spd_6.Equals(func.TractionCtrl_Tps_Spd_6)) return false;
                // Func_IdleTargetPosition_ETC_Table is separate from Func_IdleTargetPosition_Table
                // checked earlier. Both must match.
                if (!Func_IdleTargetPosition_ETC_Table.Equals(func.Func_IdleTargetPosition_ETC_Table)) return false;


                // The two FlexFuel tables and the flex fuel maximum pressure alert table form a
                // group of three independent checks.
                if (!FlexFuel_Wsgt_Table.Equals(func.FlexFuel_Wsgt_Table)) return false;
                if (!FlexFuel_GenPwm_Table.Equals(func.FlexFuel_GenPwm_Table)) return false;
                if (!Alerts_FlexFuel_MaxPress_Table.Equals(func.Alerts_FlexFuel_MaxPress_Table)) return false;
                // The Nitro2 tables for RPM, speed and time control, timing retard, MAP and TPS
                // enrichment, and PWM-based enrichment and retard are each compared as separate
                // members.
                if (!Nitro2_RPM_Ctrl_Table.Equals(func.Nitro2_RPM_Ctrl_Table)) return false;
                if (!Nitro2_Speed_Ctrl_Table.Equals(func.Nitro2_Speed_Ctrl_Table)) return false;
                if (!Nitro2_Time_Ctrl_Table.Equals(func.Nitro2_Time_Ctrl_Table)) return false;
                if (!Nitro2_Timingretard_Table.Equals(func.Nitro2_Timingretard_Table)) return false;
                if (!Nitro2_Enrichment_MAP_Table.Equals(func.Nitro2_Enrichment_MAP_Table)) return false;
                if (!Nitro2_Enrichment_TPS_Table.Equals(func.Nitro2_Enrichment_TPS_Table)) return false;
                if (!Nitro2_PwmBased_Enrichment.Equals(func.Nitro2_PwmBased_Enrichment)) return false;
                if (!Nitro2_PwmBased_Retard.Equals(func.Nitro2_PwmBased_Retard)) return false;
                // Wstgt_Target_Speed_Table completes the Wstgt RPM, time and speed trio. The RPM
                // and time members of that trio were compared much earlier in the sequence.
                if (!Wstgt_Target_Speed_Table.Equals(func.Wstgt_Target_Speed_Table)) return false;

                // The VVTI intake and exhaust target tables, each by MAP and TPS, are four members
                // compared in turn. The member names are used exactly as declared.
                if (!VVTI_Intake_Target_MAP_Table.Equals(func.VVTI_Intake_Target_MAP_Table)) return false;
                if (!VVTI_Intake_Target_TPS_Table.Equals(func.VVTI_Intake_Target_TPS_Table)) return false;
                if (!VVTI_Exaust_Target_MAP_Table.Equals(func.VVTI_Exaust_Target_MAP_Table)) return false;
                if (!VVTI_Exaust_Target_TPS_Table.Equals(func.VVTI_Exaust_Target_TPS_Table)) return false;
                // The _NEW tables are compared in addition to their counterparts without the
                // suffix, not instead of them. Two instances are equal only if both versions of
                // each table match.
                if (!Func_GearRetard_NEW_Table.Equals(func.Func_GearRetard_NEW_Table)) return false;
                if (!Func_GearEnrich_NEW_Table.Equals(func.Func_GearEnrich_NEW_Table)) return false;
                if (!Func_GearChangeEnrichment_NEW_Table.Equals(func.Func_GearChangeEnrichment_NEW_Table)) return false;
                if (!LedBar_RPM_NEW_Table.Equals(func.LedBar_RPM_NEW_Table)) return false;
                if (!Gear_Change_Retard_NEW_Table.Equals(func.Gear_Change_Retard_NEW_Table)) return false;


                // Gears 7 to 10 of the Wstgt time and RPM tables are compared here. Together with
                // the gear 1 to 6 checks above, every gear from 1 to 10 is covered for both kinds
                // of table.
                if (!Wstgt_Target_Gear_7_Time_Table.Equals(func.Wstgt_Target_Gear_7_Time_Table)) return false;
                if (!Wstgt_Target_Gear_8_Time_Table.Equals(func.Wstgt_Target_Gear_8_Time_Table)) return false;
                if (!Wstgt_Target_Gear_9_Time_Table.Equals(func.Wstgt_Target_Gear_9_Time_Table)) return false;
                if (!Wstgt_Target_Gear_10_Time_Table.Equals(func.Wstgt_Target_Gear_10_Time_Table)) return false;
                if (!Wstgt_Target_Gear_7_RPM_Table.Equals(func.Wstgt_Target_Gear_7_RPM_Table)) return false;
                if (!Wstgt_Target_Gear_8_RPM_Table.Equals(func.Wstgt_Target_Gear_8_RPM_Table)) return false;
                if (!Wstgt_Target_Gear_9_RPM_Table.Equals(func.Wstgt_Target_Gear_9_RPM_Table)) return false;
                if (!Wstgt_Target_Gear_10_RPM_Table.Equals(func.Wstgt_Target_Gear_10_RPM_Table)) return false;

                // The AutoGearbox tables for gear change, line pressure, line pressure temperature
                // and change trims, and accumulator are compared here, with Lockup_Table in
                // between. Each table is one check.
                if (!AutoGearbox_GearChange_Table.Equals(func.AutoGearbox_GearChange_Table)) return false;
                if (!Lockup_Table.Equals(func.Lockup_Table)) return false;
                if (!AutoGearbox_LinePress_Table.Equals(func.AutoGearbox_LinePress_Table)) return false;
                if (!AutoGearbox_LinePress_TempTrim_Table.Equals(func.AutoGearbox_LinePress_TempTrim_Table)) return false;
                if (!AutoGearbox_LinePress_ChangeTrim_Table.Equals(func.AutoGearbox_LinePress_ChangeTrim_Table)) return false;
                if (!AutoGearbox_Accumulator_Table.Equals(func.AutoGearbox_Accumulator_Table)) return false;

                // Wstgt2 repeats the Wstgt layout as separate members: RPM, time and speed
                // targets, gear 1 to 10 RPM tables, gear 1 to 10 time tables, and a dead time
                // table. None of them is compared against a Wstgt member.
                if (!Wstgt2_Target_RPM_Table.Equals(func.Wstgt2_Target_RPM_Table)) return false;
                if (!Wstgt2_Target_Time_Table.Equals(func.Wstgt2_Target_Time_Table)) return false;
                if (!Wstgt2_Target_Speed_Table.Equals(func.Wstgt2_Target_Speed_Table)) return false;
                if (!Wstgt2_Target_Gear_1_RPM_Table.Equals(func.Wstgt2_Target_Gear_1_RPM_Table)) return false;
                if (!Wstgt2_Target_Gear_2_RPM_Table.Equals(func.Wstgt2_Target_Gear_2_RPM_Table)) return false;
                if (!Wstgt2_Target_Gear_3_RPM_Table.Equals(func.Wstgt2_Target_Gear_3_RPM_Table)) return false;
                if (!Wstgt2_Target_Gear_4_RPM_Table.Equals(func.Wstgt2_Target_Gear_4_RPM_Table)) return false;
                if (!Wstgt2_Target_Gear_5_RPM_Table.Equals(func.Wstgt2_Target_Gear_5_RPM_Table)) return false;
                if (!Wstgt2_Target_Gear_6_RPM_Table.Equals(func.Wstgt2_Target_Gear_6_RPM_Table)) return false;
                if (!Wstgt2_Target_Gear_7_RPM_Table.Equals(func.Wstgt2_Target_Gear_7_RPM_Table)) return false;
                if (!Wstgt2_Target_Gear_8_RPM_Table.Equals(func.Wstgt2_Target_Gear_8_RPM_Table)) return false;
                if (!Wstgt2_Target_Gear_9_RPM_Table.Equals(func.Wstgt2_Target_Gear_9_RPM_Table)) return false;
                if (!Wstgt2_Target_Gear_10_RPM_Table.Equals(func.Wstgt2_Target_Gear_10_RPM_Table)) return false;
                // The Wstgt2 gear time tables for gears 1 to 10 run in order. A mismatch at gear
                // 5, for example, returns false before gears 6 to 10 and the Wstgt2 dead time
                // table are examined.
                if (!Wstgt2_Target_Gear_1_Time_Table.Equals(func.Wstgt2_Target_Gear_1_Time_Table)) return false;
                if (!Wstgt2_Target_Gear_2_Time_Table.Equals(func.Wstgt2_Target_Gear_2_Time_Table)) return false;
                if (!Wstgt2_Target_Gear_3_Time_Table.Equals(func.Wstgt2_Target_Gear_3_Time_Table)) return false;
                if (!Wstgt2_Target_Gear_4_Time_Table.Equals(func.Wstgt2_Target_Gear_4_Time_Table)) return false;
                if (!Wstgt2_Target_Gear_5_Time_Table.Equals(func.Wstgt2_Target_Gear_5_Time_Table)) return false;
                if (!Wstgt2_Target_Gear_6_Time_Table.Equals(func.Wstgt2_Target_Gear_6_Time_Table)) return false;
                if (!Wstgt2_Target_Gear_7_Time_Table.Equals(func.Wstgt2_Target_Gear_7_Time_Table)) return false;
                if (!Wstgt2_Target_Gear_8_Time_Table.Equals(func.Wstgt2_Target_Gear_8_Time_Table)) return false;
                if (!Wstgt2_Target_Gear_9_Time_Table.Equals(func.Wstgt2_Target_Gear_9_Time_Table)) return false;
                if (!Wstgt2_Target_Gear_10_Time_Table.Equals(func.Wstgt2_Target_Gear_10_Time_Table)) return false;
                if (!Wstgt2_DeadTime_Table.Equals(func.Wstgt2_DeadTime_Table)) return false;

                // ALS_Opening_Table, HardCut_Gear_Table and Alerts_MinOilPress_RPM_Table are
                // single checks. HardCut_Gear_Table is distinct from HardCut_RPM_Table, which was
                // compared earlier.
                if (!ALS_Opening_Table.Equals(func.ALS_Opening_Table)) return false;

                if (!HardCut_Gear_Table.Equals(func.HardCut_Gear_Table)) return false;

                if (!Alerts_MinOilPress_RPM_Table.Equals(func.Alerts_MinOilPress_RPM_Table)) return false;

                // The Egate targets follow the same layout as Wstgt2: RPM, time and speed, then
                // gear 1 to 10 RPM tables, then gear 1 to 10 time tables. Each is compared as its
                // own member.
                if (!Egate_Target_RPM_Table.Equals(func.Egate_Target_RPM_Table)) return false;
                if (!Egate_Target_Time_Table.Equals(func.Egate_Target_Time_Table)) return false;
                if (!Egate_Target_Speed_Table.Equals(func.Egate_Target_Speed_Table)) return false;
                if (!Egate_Target_Gear_1_RPM_Table.Equals(func.Egate_Target_Gear_1_RPM_Table)) return false;
                if (!Egate_Target_Gear_2_RPM_Table.Equals(func.Egate_Target_Gear_2_RPM_Table)) return false;
                if (!Egate_Target_Gear_3_RPM_Table.Equals(func.Egate_Target_Gear_3_RPM_Table)) return false;
                if (!Egate_Target_Gear_4_RPM_Table.Equals(func.Egate_Target_Gear_4_RPM_Table)) return false;
                if (!Egate_Target_Gear_5_RPM_Table.Equals(func.Egate_Target_Gear_5_RPM_Table)) return false;
                if (!Egate_Target_Gear_6_RPM_Table.Equals(func.Egate_Target_Gear_6_RPM_Table)) return false;
                if (!Egate_Target_Gear_7_RPM_Table.Equals(func.Egate_Target_Gear_7_RPM_Table)) return false;
                if (!Egate_Target_Gear_8_RPM_Table.Equals(func.Egate_Target_Gear_8_RPM_Table)) return false;
                if (!Egate_Target_Gear_9_RPM_Table.Equals(func.Egate_Target_Gear_9_RPM_Table)) return false;
                if (!Egate_Target_Gear_10_RPM_Table.Equals(func.Egate_Target_Gear_10_RPM_Table)) return false;
                if (!Egate_Target_Gear_1_Time_Table.Equals(func.Egate_Target_Gear_1_Time_Table)) return false;
                if (!Egate_Target_Gear_2_Time_Table.Equals(func.Egate_Target_Gear_2_Time_Table)) return false;
                if (!Egate_Target_Gear_3_Time_Table.Equals(func.Egate_Target_Gear_3_Time_Table)) return false;
                if (!Egate_Target_Gear_4_Time_Table.Equals(func.Egate_Target_Gear_4_Time_Table)) return false;
                if (!Egate_Target_Gear_5_Time_Table.Equals(func.Egate_Target_Gear_5_Time_Table)) return false;
                if (!Egate_Target_Gear_6_Time_Table.Equals(func.Egate_Target_Gear_6_Time_Table)) return false;
                if (!Egate_Target_Gear_7_Time_Table.Equals(func.Egate_Target_Gear_7_Time_Table)) return false;
                if (!Egate_Target_Gear_8_Time_Table.Equals(func.Egate_Target_Gear_8_Time_Table)) return false;
                if (!Egate_Target_Gear_9_Time_Table.Equals(func.Egate_Target_Gear_9_Time_Table)) return false;
                if (!Egate_Target_Gear_10_Time_Table.Equals(func.Egate_Target_Gear_10_Time_Table)) return false;

                // EGateCtrl_Target_Position_RPM and the two EGate flow tables are compared next.
                // The flow tables are numbered 1 and 2 and checked separately.
                if (!EGateCtrl_Target_Position_RPM.Equals(func.EGateCtrl_Target_Position_RPM)) return false;
                if (!EGate1Ctrl_Flow_Table.Equals(func.EGate1Ctrl_Flow_Table)) return false;
                if (!EGate2Ctrl_Flow_Table.Equals(func.EGate2Ctrl_Flow_Table)) return false;

                // The ETC_Open tables cover GN plus G1 to G10, which makes eleven members compared
                // in this order.
                if (!ETC_Open_GN_RPM_Table.Equals(func.ETC_Open_GN_RPM_Table)) return false;
                if (!ETC_Open_G1_RPM_Table.Equals(func.ETC_Open_G1_RPM_Table)) return false;
                if (!ETC_Open_G2_RPM_Table.Equals(func.ETC_Open_G2_RPM_Table)) return false;
                if (!ETC_Open_G3_RPM_Table.Equals(func.ETC_Open_G3_RPM_Table)) return false;
                if (!ETC_Open_G4_RPM_Table.Equals(func.ETC_Open_G4_RPM_Table)) return false;
                if (!ETC_Open_G5_RPM_Table.Equals(func.ETC_Open_G5_RPM_Table)) return false;
                if (!ETC_Open_G6_RPM_Table.Equals(func.ETC_Open_G6_RPM_Table)) return false;
                if (!ETC_Open_G7_RPM_Table.Equals(func.ETC_Open_G7_RPM_Table)) return false;
                if (!ETC_Open_G8_RPM_Table.Equals(func.ETC_Open_G8_RPM_Table)) return false;
                if (!ETC_Open_G9_RPM_Table.Equals(func.ETC_Open_G9_RPM_Table)) return false;
                if (!ETC_Open_G10_RPM_Table.Equals(func.ETC_Open_G10_RPM_Table)) return false;

                if (!EGate_PosInit_Target_Table.Equals(func.EGate_PosInit_Target_Table)) return false;

                if (!EGate_P_Var_Table.Equals(func.EGate_P_Var_Table)) return false;
                if (!EGate_I_Var_Table.Equals(func.EGate_I_Var_Table)) return false;
                if (!EGate_D_Var_Table.Equals(func.EGate_D_Var_Table)) return false;

                // Nitro1_MAP_Ctrl_Table and Nitro2_MAP_Ctrl_Table are compared as two separate
                // members.
                if (!Nitro1_MAP_Ctrl_Table.Equals(func.Nitro1_MAP_Ctrl_Table)) return false;
                if (!Nitro2_MAP_Ctrl_Table.Equals(func.Nitro2_MAP_Ctrl_Table)) return false;

                // The Boost gear time tables for gears 1 to 10 are checked in gear order, followed
                // by the gear 1 to 10 RPM tables in the next block.
                if (!Boost_Gear1_Time_Table.Equals(func.Boost_Gear1_Time_Table)) return false;
                if (!Boost_Gear2_Time_Table.Equals(func.Boost_Gear2_Time_Table)) return false;
                if (!Boost_Gear3_Time_Table.Equals(func.Boost_Gear3_Time_Table)) return false;
                if (!Boost_Gear4_Time_Table.Equals(func.Boost_Gear4_Time_Table)) return false;
                if (!Boost_Gear5_Time_Table.Equals(func.Boost_Gear5_Time_Table)) return false;
                if (!Boost_Gear6_Time_Table.Equals(func.Boost_Gear6_Time_Table)) return false;
                if (!Boost_Gear7_Time_Table.Equals(func.Boost_Gear7_Time_Table)) return false;
                if (!Boost_Gear8_Time_Table.Equals(func.Boost_Gear8_Time_Table)) return false;
                if (!Boost_Gear9_Time_Table.Equals(func.Boost_Gear9_Time_Table)) return false;
                if (!Boost_Gear10_Time_Table.Equals(func.Boost_Gear10_Time_Table)) return false;

                // The Boost gear RPM tables mirror the time tables above. Gear N of this instance
                // is always paired with gear N of func.
                if (!Boost_Gear1_RPM_Table.Equals(func.Boost_Gear1_RPM_Table)) return false;
                if (!Boost_Gear2_RPM_Table.Equals(func.Boost_Gear2_RPM_Table)) return false;
                if (!Boost_Gear3_RPM_Table.Equals(func.Boost_Gear3_RPM_Table)) return false;
                if (!Boost_Gear4_RPM_Table.Equals(func.Boost_Gear4_RPM_Table)) return false;
                if (!Boost_Gear5_RPM_Table.Equals(func.Boost_Gear5_RPM_Table)) return false;
                if (!Boost_Gear6_RPM_Table.Equals(func.Boost_Gear6_RPM_Table)) return false;
                if (!Boost_Gear7_RPM_Table.Equals(func.Boost_Gear7_RPM_Table)) return false;
                if (!Boost_Gear8_RPM_Table.Equals(func.Boost_Gear8_RPM_Table)) return false;
                if (!Boost_Gear9_RPM_Table.Equals(func.Boost_Gear9_RPM_Table)) return false;
                if (!Boost_Gear10_RPM_Table.Equals(func.Boost_Gear10_RPM_Table)) return false;

                // Nitrous RPM and time tables for both stages have ten gears each.
                if (!Nitro1_Gear1_RPM_Table.Equals(func.Nitro1_Gear1_RPM_Table)) return false;
                if (!Nitro1_Gear2_RPM_Table.Equals(func.Nitro1_Gear2_RPM_Table)) return false;
                if (!Nitro1_Gear3_RPM_Table.Equals(func.Nitro1_Gear3_RPM_Table)) return false;
                if (!Nitro1_Gear4_RPM_Table.Equals(func.Nitro1_Gear4_RPM_Table)) return false;
                if (!Nitro1_Gear5_RPM_Table.Equals(func.Nitro1_Gear5_RPM_Table)) return false;
                if (!Nitro1_Gear6_RPM_Table.Equals(func.Nitro1_Gear6_RPM_Table)) return false;
                if (!Nitro1_Gear7_RPM_Table.Equals(func.Nitro1_Gear7_RPM_Table)) return false;
                if (!Nitro1_Gear8_RPM_Table.Equals(func.Nitro1_Gear8_RPM_Table)) return false;
                if (!Nitro1_Gear9_RPM_Table.Equals(func.Nitro1_Gear9_RPM_Table)) return false;
                if (!Nitro1_Gear10_RPM_Table.Equals(func.Nitro1_Gear10_RPM_Table)) return false;
                if (!Nitro2_Gear1_RPM_Table.Equals(func.Nitro2_Gear1_RPM_Table)) return false;
                if (!Nitro2_Gear2_RPM_Table.Equals(func.Nitro2_Gear2_RPM_Table)) return false;
                if (!Nitro2_Gear3_RPM_Table.Equals(func.Nitro2_Gear3_RPM_Table)) return false;
                if (!Nitro2_Gear4_RPM_Table.Equals(func.Nitro2_Gear4_RPM_Table)) return false;
                if (!Nitro2_Gear5_RPM_Table.Equals(func.Nitro2_Gear5_RPM_Table)) return false;
                if (!Nitro2_Gear6_RPM_Table.Equals(func.Nitro2_Gear6_RPM_Table)) return false;
                if (!Nitro2_Gear7_RPM_Table.Equals(func.Nitro2_Gear7_RPM_Table)) return false;
                if (!Nitro2_Gear8_RPM_Table.Equals(func.Nitro2_Gear8_RPM_Table)) return false;
                if (!Nitro2_Gear9_RPM_Table.Equals(func.Nitro2_Gear9_RPM_Table)) return false;
                if (!Nitro2_Gear10_RPM_Table.Equals(func.Nitro2_Gear10_RPM_Table)) return false;

                // The TIME tables for Nitro1 and Nitro2 mirror the RPM tables just above, with
                // Nitro1 gears 1 to 10 first and then Nitro2 gears 1 to 10.
                if (!Nitro1_Gear1_TIME_Table.Equals(func.Nitro1_Gear1_TIME_Table)) return false;
                if (!Nitro1_Gear2_TIME_Table.Equals(func.Nitro1_Gear2_TIME_Table)) return false;
                if (!Nitro1_Gear3_TIME_Table.Equals(func.Nitro1_Gear3_TIME_Table)) return false;
                if (!Nitro1_Gear4_TIME_Table.Equals(func.Nitro1_Gear4_TIME_Table)) return false;
                if (!Nitro1_Gear5_TIME_Table.Equals(func.Nitro1_Gear5_TIME_Table)) return false;
                if (!Nitro1_Gear6_TIME_Table.Equals(func.Nitro1_Gear6_TIME_Table)) return false;
                if (!Nitro1_Gear7_TIME_Table.Equals(func.Nitro1_Gear7_TIME_Table)) return false;
                if (!Nitro1_Gear8_TIME_Table.Equals(func.Nitro1_Gear8_TIME_Table)) return false;
                if (!Nitro1_Gear9_TIME_Table.Equals(func.Nitro1_Gear9_TIME_Table)) return false;
                if (!Nitro1_Gear10_TIME_Table.Equals(func.Nitro1_Gear10_TIME_Table)) return false;
                if (!Nitro2_Gear1_TIME_Table.Equals(func.Nitro2_Gear1_TIME_Table)) return false;
                if (!Nitro2_Gear2_TIME_Table.Equals(func.Nitro2_Gear2_TIME_Table)) return false;
                if (!Nitro2_Gear3_TIME_Table.Equals(func.Nitro2_Gear3_TIME_Table)) return false;
                if (!Nitro2_Gear4_TIME_Table.Equals(func.Nitro2_Gear4_TIME_Table)) return false;
                if (!Nitro2_Gear5_TIME_Table.Equals(func.Nitro2_Gear5_TIME_Table)) return false;
                if (!Nitro2_Gear6_TIME_Table.Equals(func.Nitro2_Gear6_TIME_Table)) return false;
                if (!Nitro2_Gear7_TIME_Table.Equals(func.Nitro2_Gear7_TIME_Table)) return false;
                if (!Nitro2_Gear8_TIME_Table.Equals(func.Nitro2_Gear8_TIME_Table)) return false;
                if (!Nitro2_Gear9_TIME_Table.Equals(func.Nitro2_Gear9_TIME_Table)) return false;
                if (!Nitro2_Gear10_TIME_Table.Equals(func.Nitro2_Gear10_TIME_Table)) return false;

                // The EV torque tables by pedal position, RPM, speed, open battery and cell
                // voltage, state of charge, and inverter, motor and battery temperature are
                // compared member by member.
                if (!EV_Torque_PedalPos_Table.Equals(func.EV_Torque_PedalPos_Table)) return false;
                if (!EV_Torque_RPM_Table.Equals(func.EV_Torque_RPM_Table)) return false;

                if (!EV_Torque_Speed_Table.Equals(func.EV_Torque_Speed_Table)) return false;
                if (!EV_Torque_OpenBatteryVoltage_Table.Equals(func.EV_Torque_OpenBatteryVoltage_Table)) return false;

                if (!EV_Torque_OpenCellVoltage_Table.Equals(func.EV_Torque_OpenCellVoltage_Table)) return false;
                if (!EV_Torque_BatterySOC_Table.Equals(func.EV_Torque_BatterySOC_Table)) return false;
                if (!EV_Torque_TempInv_Table.Equals(func.EV_Torque_TempInv_Table)) return false;
                if (!EV_Torque_TempMotor_Table.Equals(func.EV_Torque_TempMotor_Table)) return false;
                if (!EV_Torque_TempBattery_Table.Equals(func.EV_Torque_TempBattery_Table)) return false;


                // The EV regen tables cover brake pressure, pedal position, voltages, speed,
                // battery temperature, state of charge, RPM, and motor and inverter temperature.
                // They are separate from the EV torque members of the same names, and both sets
                // must match.
                if (!EV_Regen_BrakePres_Table.Equals(func.EV_Regen_BrakePres_Table)) return false;
                if (!EV_Regen_PedalPos_Table.Equals(func.EV_Regen_PedalPos_Table)) return false;
                if (!EV_Regen_OpenBatteryVoltage_Table.Equals(func.EV_Regen_OpenBatteryVoltage_Table)) return false;
                if (!EV_Regen_OpenCellVoltage_Table.Equals(func.EV_Regen_OpenCellVoltage_Table)) return false;
                if (!EV_Regen_Speed_Table.Equals(func.EV_Regen_Speed_Table)) return false;

                if (!EV_Regen_TempBattery_Table.Equals(func.EV_Regen_TempBattery_Table)) return false;
                if (!EV_Regen_BatterySOC_Table.Equals(func.EV_Regen_BatterySOC_Table)) return false;
                if (!EV_Regen_RPM_Table.Equals(func.EV_Regen_RPM_Table)) return false;
                if (!EV_Regen_TempMotor_Table.Equals(func.EV_Regen_TempMotor_Table)) return false;
                if (!EV_Regen_TempInv_Table.Equals(func.EV_Regen_TempInv_Table)) return false;

                // EV_TorquePWMOut_Table is a single check. The three MAF_Lim tables, by RPM, TPS
                // and MAP, come right after it.
                if (!EV_TorquePWMOut_Table.Equals(func.EV_TorquePWMOut_Table)) return false;

                if (!MAF_Lim_RPM_Table.Equals(func.MAF_Lim_RPM_Table)) return false;
                if (!MAF_Lim_TPS_Table.Equals(func.MAF_Lim_TPS_Table)) return false;
                if (!MAF_Lim_MAP_Table.Equals(func.MAF_Lim_MAP_Table)) return false;


                // The ETC close and open slew rate tables are two members, compared close first
                // and then open.
                if (!ETC_SlewRate_Close_Table.Equals(func.ETC_SlewRate_Close_Table)) return false;
                if (!ETC_SlewRate_Open_Table.Equals(func.ETC_SlewRate_Open_Table)) return false;


                // Egate_Correction_TPS_Table is compared before the WMI group.
                if (!Egate_Correction_TPS_Table.Equals(func.Egate_Correction_TPS_Table)) return false;
                if (!WMI_Enrichement_Map_Table.Equals(func.WMI_Enrichement_Map_Table)) return false;
                if (!WMI_Enrichement_TPS_Table.Equals(func.WMI_Enrichement_TPS_Table)) return false;
                // The WMI enrichment tables by MAP, TPS and PWM and the retard tables by PWM and
                // RPM are compared one by one. The WMI MAP, time, air temperature and EGT tables
                // follow them.
                if (!WMI_Enrichement_PWM_Table.Equals(func.WMI_Enrichement_PWM_Table)) return false;
                if (!WMI_Retard_PWM_Table.Equals(func.WMI_Retard_PWM_Table)) return false;
                if (!WMI_Retard_RPM_Table.Equals(func.WMI_Retard_RPM_Table)) return false;
                if (!WMI_Map_Table.Equals(func.WMI_Map_Table)) return false;
                if (!WMI_Time_Table.Equals(func.WMI_Time_Table)) return false;
                if (!WMI_AirTemp_Table.Equals(func.WMI_AirTemp_Table)) return false;
                if (!WMI_EgtTemp_Table.Equals(func.WMI_EgtTemp_Table)) return false;
                // The four WMI_CompPwm tables, by engine temperature, air temperature, EGT and
                // lambda target, complete the WMI group in that order.
                if (!WMI_CompPwm_EngineTemp_Table.Equals(func.WMI_CompPwm_EngineTemp_Table)) return false;
                if (!WMI_CompPwm_AirTemp_Table.Equals(func.WMI_CompPwm_AirTemp_Table)) return false;
                if (!WMI_CompPwm_EgtTemp_Table.Equals(func.WMI_CompPwm_EgtTemp_Table)) return false;
                if (!WMI_CompPwm_LambdaTarget_Table.Equals(func.WMI_CompPwm_LambdaTarget_Table)) return false;

                // TCU_Torque_TPS_Table and TCU_Torque_MAP_Table are compared, then the first of
                // the two AutoGearBox virtual PWM tables.
                if (!TCU_Torque_TPS_Table.Equals(func.TCU_Torque_TPS_Table)) return false;
                if (!TCU_Torque_MAP_Table.Equals(func.TCU_Torque_MAP_Table)) return false;
                if (!AutoGearBox_Virtual_Clutch_PWM_Table.Equals(func.AutoGearBox_Virtual_Clutch_PWM_Table)) return false;
                // This last check carries the method's only true return, through the else bound to
                // this if. Reaching it means every earlier check passed, so a match here makes the
                // instances equal. Both branches return, so any statement placed after this
                // if-else would be unreachable. A new table check must therefore be added above
                // this line.
                if (!AutoGearBox_Virtual_Handbrake_PWM_Table.Equals(func.AutoGearBox_Virtual_Handbrake_PWM_Table)) return false;


                else return true;

            }

        }
    }
}
