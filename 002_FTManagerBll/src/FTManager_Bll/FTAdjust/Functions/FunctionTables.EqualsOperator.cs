/*
 * Decides whether two FunctionTables instances hold the same content, through a static == operator
 * that compares them member by member. Two references to one instance, or two nulls, give true at
 * once, and exactly one null gives false. Otherwise members are compared in a fixed order, each
 * with the != its own type provides, and the first difference returns false. The result is true
 * only when every listed member matches, so a member absent from the list can differ without
 * changing the result.
 */
namespace FTManager_Bll.FTAdjust.Functions
{
	public partial class FunctionTables
	{
		/// <summary>
		/// C# picks an operator at compile time from the static types of its operands. This body
		/// therefore runs only where both sides are typed as FunctionTables. The same two instances
		/// compared through object variables, or inside generic code constrained only to class, use
		/// reference equality instead. Neither argument is modified. The result depends only on the
		/// members read below.
		/// </summary>
		public static bool operator ==(FunctionTables objeto1, FunctionTables objeto2)
		{
			// Both operands are cast to object so that == here is the built-in reference
			// comparison. Without the casts the call would bind to this same operator and recurse
			// until the stack overflows. It returns true when one instance is on both sides and
			// also when both are null. For example, a == a and null == null are true without
			// reading any member.
			if ((object)objeto1 == (object)objeto2)
			{
				return true;
			}

			// Reaching this point means the two references differ, so at most one operand is null,
			// and if either is, the result is false. For example, instance == null and null ==
			// instance both give false. The casts again prevent a recursive call to this operator.
			// This check has to stay before the member reads below, because reading a member
			// through a null operand would throw NullReferenceException.
			if ((object)objeto1 == null || (object)objeto2 == null)
			{
				return false;
			}

			// From here on, both operands are distinct, non-null instances. Each of the 301
			// comparisons that follow uses the != of the member's declared type. If that type
			// overloads !=, the overload decides. Otherwise, for a reference type, two members
			// count as equal only when they refer to the same object or are both null. For
			// example, instances differing only in Func_SpeedEnrichment_Table pass five checks,
			// return false at the sixth and read no later member.
			if (objeto1.Func_TimeBasedRevLimiter_Table != objeto2.Func_TimeBasedRevLimiter_Table) return false;
			if (objeto1.Func_TimeTimingRetard_Table != objeto2.Func_TimeTimingRetard_Table) return false;
			if (objeto1.Func_TimeEnrichment_Table != objeto2.Func_TimeEnrichment_Table) return false;
			// Because every check returns as soon as it finds a difference, the cost of a
			// comparison depends on how early the first mismatch appears. Two equal instances read
			// all members on both sides. Two instances that differ in the first member read only
			// that one.
			if (objeto1.Func_SpeedBasedRevLimiter_Table != objeto2.Func_SpeedBasedRevLimiter_Table) return false;
			if (objeto1.Func_SpeedTimingRetard_Table != objeto2.Func_SpeedTimingRetard_Table) return false;
			if (objeto1.Func_SpeedEnrichment_Table != objeto2.Func_SpeedEnrichment_Table) return false;
			// The order of these checks never changes the result, since all of them must pass
			// before true is returned. Order only decides which difference is found first and how
			// many members are read before returning. Lines can be moved or regrouped without
			// altering what the operator returns.
			if (objeto1.Func_NitroRpmCtrl_Table != objeto2.Func_NitroRpmCtrl_Table) return false;
			if (objeto1.Func_NitroSpeedCtrl_Table != objeto2.Func_NitroSpeedCtrl_Table) return false;
			if (objeto1.Func_NitroTimeCtrl_Table != objeto2.Func_NitroTimeCtrl_Table) return false;
			if (objeto1.Func_BoostRpmCtrl_Table != objeto2.Func_BoostRpmCtrl_Table) return false;
			if (objeto1.Func_BoostSpeedCtrl_Table != objeto2.Func_BoostSpeedCtrl_Table) return false;
			if (objeto1.Func_BoostTimeCtrl_Table != objeto2.Func_BoostTimeCtrl_Table) return false;
			if (objeto1.Func_TwoStepSpool_Table != objeto2.Func_TwoStepSpool_Table) return false;
			if (objeto1.Func_NitroTimingRetard_Table != objeto2.Func_NitroTimingRetard_Table) return false;
			if (objeto1.Func_NitroEnrichMap_Table != objeto2.Func_NitroEnrichMap_Table) return false;
			if (objeto1.Func_NitroEnrichTps_Table != objeto2.Func_NitroEnrichTps_Table) return false;
			// Each line compares the same member on both sides. If a line paired one member of
			// objeto1 with a different member of objeto2, the operator could call unequal
			// instances equal or equal ones unequal. It could also make a == b disagree with b ==
			// a. Any edit has to keep both sides of every line naming the same member.
			if (objeto1.Func_EtcSlewControl_Table != objeto2.Func_EtcSlewControl_Table) return false;
			if (objeto1.Func_EtcReferenceControl_Table != objeto2.Func_EtcReferenceControl_Table) return false;
			// Func_IdleTargetPosition_Table is compared here, and
			// Func_IdleTargetPosition_ETC_Table further down. These are separate members, and both
			// must match for the result to be true.
			if (objeto1.Func_IdleTargetPosition_Table != objeto2.Func_IdleTargetPosition_Table) return false;
			if (objeto1.Func_IdlePostStartPosition_Table != objeto2.Func_IdlePostStartPosition_Table) return false;
			if (objeto1.Func_IdleTargetRPM_Table != objeto2.Func_IdleTargetRPM_Table) return false;
			if (objeto1.Func_IdlePostStartRPM_Table != objeto2.Func_IdlePostStartRPM_Table) return false;
			// Func_GearRetard_Table and, further down, Func_GearRetard_NEW_Table are separate
			// members checked independently. Two instances that agree on one and differ on the
			// other are unequal.
			if (objeto1.Func_GearRetard_Table != objeto2.Func_GearRetard_Table) return false;
			if (objeto1.Func_CrankShaftTimeRetardValue_Table != objeto2.Func_CrankShaftTimeRetardValue_Table) return false;
			if (objeto1.Func_CrankShaftTimeRetardRPM_Table != objeto2.Func_CrankShaftTimeRetardRPM_Table) return false;
			if (objeto1.Func_DriveShaftTimeRetardValueSup_Table != objeto2.Func_DriveShaftTimeRetardValueSup_Table) return false;
			if (objeto1.Func_DriveShaftTimeRetardValueInf_Table != objeto2.Func_DriveShaftTimeRetardValueInf_Table) return false;
			if (objeto1.Func_DriveShaftTimeRetardRPMSup_Table != objeto2.Func_DriveShaftTimeRetardRPMSup_Table) return false;
			if (objeto1.Func_DriveShaftTimeRetardRPMInf_Table != objeto2.Func_DriveShaftTimeRetardRPMInf_Table) return false;
			if (objeto1.Func_DriveShaftTimeRevLimiterRPM_Table != objeto2.Func_DriveShaftTimeRevLimiterRPM_Table) return false;
			if (objeto1.Func_GearEnrich_Table != objeto2.Func_GearEnrich_Table) return false;
			if (objeto1.Func_DriveShaftTimeRetardSpeedSup_Table != objeto2.Func_DriveShaftTimeRetardSpeedSup_Table) return false;
			if (objeto1.Func_DriveShaftTimeRetardSpeedInf_Table != objeto2.Func_DriveShaftTimeRetardSpeedInf_Table) return false;
			if (objeto1.Func_DriveShaftTimeRevLimiterSpeed_Table != objeto2.Func_DriveShaftTimeRevLimiterSpeed_Table) return false;
			// The ProNitroStages pair, Time and RPM, is compared as two independent members. A
			// difference in either one alone is enough to make the instances unequal.
			if (objeto1.Func_ProNitroStagesTime_Table != objeto2.Func_ProNitroStagesTime_Table) return false;
			if (objeto1.Func_ProNitroStagesRPM_Table != objeto2.Func_ProNitroStagesRPM_Table) return false;
			if (objeto1.Func_GearChangeEnrichment_Table != objeto2.Func_GearChangeEnrichment_Table) return false;
			if (objeto1.Func_NitroPWMBasedEnrichment_Table != objeto2.Func_NitroPWMBasedEnrichment_Table) return false;
			if (objeto1.Func_NitroPWMBasedRetard_Table != objeto2.Func_NitroPWMBasedRetard_Table) return false;
			if (objeto1.Func_ProNitroInjOff_Table != objeto2.Func_ProNitroInjOff_Table) return false;
			if (objeto1.Func_ProNitroIgnOff_Table != objeto2.Func_ProNitroIgnOff_Table) return false;
			if (objeto1.Func_CrankShaftTimeRevLimiterCut_Table != objeto2.Func_CrankShaftTimeRevLimiterCut_Table) return false;
			if (objeto1.Func_DriveShaftTimeRevLimiterCut_Table != objeto2.Func_DriveShaftTimeRevLimiterCut_Table) return false;
			if (objeto1.Func_DriveShaftTimeSpdLimiterCut_Table != objeto2.Func_DriveShaftTimeSpdLimiterCut_Table) return false;
			// The Wstgt members are spread through the list. Gears 1 to 6 appear in this region
			// and gears 7 to 10 much later. Because every check is joined by an early false,
			// splitting one family across the list has no effect on the outcome.
			if (objeto1.Wstgt_Target_Time_Table != objeto2.Wstgt_Target_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_RPM_Table != objeto2.Wstgt_Target_Gear_RPM_Table) return false;
			if (objeto1.Wstgt_Target_Gear_Time_Table != objeto2.Wstgt_Target_Gear_Time_Table) return false;
			if (objeto1.Wstgt_DeadTime_Table != objeto2.Wstgt_DeadTime_Table) return false;
			if (objeto1.Wstgt_Target_RPM_Table != objeto2.Wstgt_Target_RPM_Table) return false;
			// LedBar_Color_Table and LedBar_RPM_Table are compared here, and LedBar_RPM_NEW_Table
			// further down. All three are distinct members, and each must match.
			if (objeto1.LedBar_Color_Table != objeto2.LedBar_Color_Table) return false;
			if (objeto1.LedBar_RPM_Table != objeto2.LedBar_RPM_Table) return false;
			if (objeto1.GenPwmOut_Map_Ctrl_Table != objeto2.GenPwmOut_Map_Ctrl_Table) return false;
			// This run compares the per-gear Wstgt Time members for gears 1 through 6, one line
			// per gear. The RPM members for the same gears follow a few lines later.
			if (objeto1.Wstgt_Target_Gear_1_Time_Table != objeto2.Wstgt_Target_Gear_1_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_2_Time_Table != objeto2.Wstgt_Target_Gear_2_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_3_Time_Table != objeto2.Wstgt_Target_Gear_3_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_4_Time_Table != objeto2.Wstgt_Target_Gear_4_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_5_Time_Table != objeto2.Wstgt_Target_Gear_5_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_6_Time_Table != objeto2.Wstgt_Target_Gear_6_Time_Table) return false;
			// The four Wheelie members pair Height and Yawrate with Retard and Cut. Each is an
			// independent member, so agreement on three of them still gives false if the fourth
			// differs.
			if (objeto1.Wheelie_Height_Time_Retard_Table != objeto2.Wheelie_Height_Time_Retard_Table) return false;
			if (objeto1.Wheelie_Yawrate_Time_Retard_Table != objeto2.Wheelie_Yawrate_Time_Retard_Table) return false;
			if (objeto1.Wheelie_Height_Time_Cut_Table != objeto2.Wheelie_Height_Time_Cut_Table) return false;
			if (objeto1.Wheelie_Yawrate_Time_Cut_Table != objeto2.Wheelie_Yawrate_Time_Cut_Table) return false;
			if (objeto1.Wstgt_Target_Gear_1_RPM_Table != objeto2.Wstgt_Target_Gear_1_RPM_Table) return false;
			if (objeto1.Wstgt_Target_Gear_2_RPM_Table != objeto2.Wstgt_Target_Gear_2_RPM_Table) return false;
			if (objeto1.Wstgt_Target_Gear_3_RPM_Table != objeto2.Wstgt_Target_Gear_3_RPM_Table) return false;
			if (objeto1.Wstgt_Target_Gear_4_RPM_Table != objeto2.Wstgt_Target_Gear_4_RPM_Table) return false;
			if (objeto1.Wstgt_Target_Gear_5_RPM_Table != objeto2.Wstgt_Target_Gear_5_RPM_Table) return false;
			if (objeto1.Wstgt_Target_Gear_6_RPM_Table != objeto2.Wstgt_Target_Gear_6_RPM_Table) return false;
			if (objeto1.AuxPump_Pulse_Time_Table != objeto2.AuxPump_Pulse_Time_Table) return false;
			if (objeto1.HardCut_RPM_Table != objeto2.HardCut_RPM_Table) return false;
			if (objeto1.LineLock_Press_PWM_Table != objeto2.LineLock_Press_PWM_Table) return false;
			if (objeto1.MaxThrottlePos_Limit_Table != objeto2.MaxThrottlePos_Limit_Table) return false;
			if (objeto1.Gear_Change_Retard_Table != objeto2.Gear_Change_Retard_Table) return false;
			if (objeto1.Eletro1_PWM_Duty_EngTemp_Table != objeto2.Eletro1_PWM_Duty_EngTemp_Table) return false;
			// The TractionCtrl_Tps members come in three groups of six: Time, RPM and Spd, each
			// numbered 1 to 6. They have no _Table suffix, but they are compared exactly like the
			// other members, since the suffix plays no part in the logic.
			if (objeto1.TractionCtrl_Tps_Time_1 != objeto2.TractionCtrl_Tps_Time_1) return false;
			if (objeto1.TractionCtrl_Tps_Time_2 != objeto2.TractionCtrl_Tps_Time_2) return false;
			if (objeto1.TractionCtrl_Tps_Time_3 != objeto2.TractionCtrl_Tps_Time_3) return false;
			if (objeto1.TractionCtrl_Tps_Time_4 != objeto2.TractionCtrl_Tps_Time_4) return false;
			if (objeto1.TractionCtrl_Tps_Time_5 != objeto2.TractionCtrl_Tps_Time_5) return false;
			if (objeto1.TractionCtrl_Tps_Time_6 != objeto2.TractionCtrl_Tps_Time_6) return false;
			// These are the six TractionCtrl_Tps_RPM members, numbered like the Time group above.
			// Each is compared on its own.
			if (objeto1.TractionCtrl_Tps_RPM_1 != objeto2.TractionCtrl_Tps_RPM_1) return false;
			if (objeto1.TractionCtrl_Tps_RPM_2 != objeto2.TractionCtrl_Tps_RPM_2) return false;
			if (objeto1.TractionCtrl_Tps_RPM_3 != objeto2.TractionCtrl_Tps_RPM_3) return false;
			if (objeto1.TractionCtrl_Tps_RPM_4 != objeto2.TractionCtrl_Tps_RPM_4) return false;
			if (objeto1.TractionCtrl_Tps_RPM_5 != objeto2.TractionCtrl_Tps_RPM_5) return false;
			if (objeto1.TractionCtrl_Tps_RPM_6 != objeto2.TractionCtrl_Tps_RPM_6) return false;
			// These are the six TractionCtrl_Tps_Spd members, which complete the eighteen
			// TractionCtrl_Tps members.
			if (objeto1.TractionCtrl_Tps_Spd_1 != objeto2.TractionCtrl_Tps_Spd_1) return false;
			if (objeto1.TractionCtrl_Tps_Spd_2 != objeto2.TractionCtrl_Tps_Spd_2) return false;
			if (objeto1.TractionCtrl_Tps_Spd_3 != objeto2.TractionCtrl_Tps_Spd_3) return false;
			if (objeto1.TractionCtrl_Tps_Spd_4 != objeto2.TractionCtrl_Tps_Spd_4) return false;
			if (objeto1.TractionCtrl_Tps_Spd_5 != objeto2.TractionCtrl_Tps_Spd_5) return false;
			if (objeto1.TractionCtrl_Tps_Spd_6 != objeto2.TractionCtrl_Tps_Spd_6) return false;
			if (objeto1.Func_IdleTargetPosition_ETC_Table != objeto2.Func_IdleTargetPosition_ETC_Table) return false;
			if (objeto1.FlexFuel_Wsgt_Table != objeto2.FlexFuel_Wsgt_Table) return false;
			if (objeto1.FlexFuel_GenPwm_Table != objeto2.FlexFuel_GenPwm_Table) return false;
			if (objeto1.Alerts_FlexFuel_MaxPress_Table != objeto2.Alerts_FlexFuel_MaxPress_Table) return false;
			// The Nitro2 members compared here are independent of the Func_Nitro members earlier
			// in the list. Both sets must match for the instances to be equal.
			if (objeto1.Nitro2_RPM_Ctrl_Table != objeto2.Nitro2_RPM_Ctrl_Table) return false;
			if (objeto1.Nitro2_Speed_Ctrl_Table != objeto2.Nitro2_Speed_Ctrl_Table) return false;
			if (objeto1.Nitro2_Time_Ctrl_Table != objeto2.Nitro2_Time_Ctrl_Table) return false;
			if (objeto1.Nitro2_Timingretard_Table != objeto2.Nitro2_Timingretard_Table) return false;
			if (objeto1.Nitro2_Enrichment_MAP_Table != objeto2.Nitro2_Enrichment_MAP_Table) return false;
			if (objeto1.Nitro2_Enrichment_TPS_Table != objeto2.Nitro2_Enrichment_TPS_Table) return false;
			// Nitro2_PwmBased_Enrichment and Nitro2_PwmBased_Retard also have no _Table suffix.
			// They go through the same != comparison as the rest.
			if (objeto1.Nitro2_PwmBased_Enrichment != objeto2.Nitro2_PwmBased_Enrichment) return false;
			if (objeto1.Nitro2_PwmBased_Retard != objeto2.Nitro2_PwmBased_Retard) return false;
			if (objeto1.Wstgt_Target_Speed_Table != objeto2.Wstgt_Target_Speed_Table) return false;
			if (objeto1.VVTI_Intake_Target_MAP_Table != objeto2.VVTI_Intake_Target_MAP_Table) return false;
			if (objeto1.VVTI_Intake_Target_TPS_Table != objeto2.VVTI_Intake_Target_TPS_Table) return false;
			if (objeto1.VVTI_Exaust_Target_MAP_Table != objeto2.VVTI_Exaust_Target_MAP_Table) return false;
			if (objeto1.VVTI_Exaust_Target_TPS_Table != objeto2.VVTI_Exaust_Target_TPS_Table) return false;
			// Each _NEW_ member is distinct from the member of the same name without _NEW. Both
			// are compared, so two instances that share only one version of such a table are
			// unequal.
			if (objeto1.Func_GearRetard_NEW_Table != objeto2.Func_GearRetard_NEW_Table) return false;
			if (objeto1.Func_GearEnrich_NEW_Table != objeto2.Func_GearEnrich_NEW_Table) return false;
			if (objeto1.Func_GearChangeEnrichment_NEW_Table != objeto2.Func_GearChangeEnrichment_NEW_Table) return false;
			if (objeto1.LedBar_RPM_NEW_Table != objeto2.LedBar_RPM_NEW_Table) return false;
			if (objeto1.Gear_Change_Retard_NEW_Table != objeto2.Gear_Change_Retard_NEW_Table) return false;
			// These lines compare the Wstgt per-gear Time members for gears 7 to 10. The RPM
			// members for gears 7 to 10 come next. With the earlier run, every gear from 1 to 10
			// is checked for both kinds.
			if (objeto1.Wstgt_Target_Gear_7_Time_Table != objeto2.Wstgt_Target_Gear_7_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_8_Time_Table != objeto2.Wstgt_Target_Gear_8_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_9_Time_Table != objeto2.Wstgt_Target_Gear_9_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_10_Time_Table != objeto2.Wstgt_Target_Gear_10_Time_Table) return false;
			if (objeto1.Wstgt_Target_Gear_7_RPM_Table != objeto2.Wstgt_Target_Gear_7_RPM_Table) return false;
			if (objeto1.Wstgt_Target_Gear_8_RPM_Table != objeto2.Wstgt_Target_Gear_8_RPM_Table) return false;
			if (objeto1.Wstgt_Target_Gear_9_RPM_Table != objeto2.Wstgt_Target_Gear_9_RPM_Table) return false;
			if (objeto1.Wstgt_Target_Gear_10_RPM_Table != objeto2.Wstgt_Target_Gear_10_RPM_Table) return false;
			// The AutoGearbox members here and the AutoGearBox members near the end of the list
			// differ in letter case. C# names are case-sensitive, so each is a separate member
			// compared on its own line.
			if (objeto1.AutoGearbox_GearChange_Table != objeto2.AutoGearbox_GearChange_Table) return false;
			if (objeto1.Lockup_Table != objeto2.Lockup_Table) return false;
			if (objeto1.AutoGearbox_LinePress_Table != objeto2.AutoGearbox_LinePress_Table) return false;
			if (objeto1.AutoGearbox_LinePress_TempTrim_Table != objeto2.AutoGearbox_LinePress_TempTrim_Table) return false;
			if (objeto1.AutoGearbox_LinePress_ChangeTrim_Table != objeto2.AutoGearbox_LinePress_ChangeTrim_Table) return false;
			if (objeto1.AutoGearbox_Accumulator_Table != objeto2.AutoGearbox_Accumulator_Table) return false;
			// The Wstgt2 family runs to 24 members: RPM, Time and Speed, then gears 1 to 10 by
			// RPM, gears 1 to 10 by Time, then DeadTime. It is a separate set from the Wstgt
			// members above and is compared in full.
			if (objeto1.Wstgt2_Target_RPM_Table != objeto2.Wstgt2_Target_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Time_Table != objeto2.Wstgt2_Target_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Speed_Table != objeto2.Wstgt2_Target_Speed_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_1_RPM_Table != objeto2.Wstgt2_Target_Gear_1_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_2_RPM_Table != objeto2.Wstgt2_Target_Gear_2_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_3_RPM_Table != objeto2.Wstgt2_Target_Gear_3_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_4_RPM_Table != objeto2.Wstgt2_Target_Gear_4_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_5_RPM_Table != objeto2.Wstgt2_Target_Gear_5_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_6_RPM_Table != objeto2.Wstgt2_Target_Gear_6_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_7_RPM_Table != objeto2.Wstgt2_Target_Gear_7_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_8_RPM_Table != objeto2.Wstgt2_Target_Gear_8_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_9_RPM_Table != objeto2.Wstgt2_Target_Gear_9_RPM_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_10_RPM_Table != objeto2.Wstgt2_Target_Gear_10_RPM_Table) return false;
			// These are the ten Wstgt2 per-gear Time members, for gears 1 to 10. They mirror the
			// RPM run just above.
			if (objeto1.Wstgt2_Target_Gear_1_Time_Table != objeto2.Wstgt2_Target_Gear_1_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_2_Time_Table != objeto2.Wstgt2_Target_Gear_2_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_3_Time_Table != objeto2.Wstgt2_Target_Gear_3_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_4_Time_Table != objeto2.Wstgt2_Target_Gear_4_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_5_Time_Table != objeto2.Wstgt2_Target_Gear_5_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_6_Time_Table != objeto2.Wstgt2_Target_Gear_6_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_7_Time_Table != objeto2.Wstgt2_Target_Gear_7_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_8_Time_Table != objeto2.Wstgt2_Target_Gear_8_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_9_Time_Table != objeto2.Wstgt2_Target_Gear_9_Time_Table) return false;
			if (objeto1.Wstgt2_Target_Gear_10_Time_Table != objeto2.Wstgt2_Target_Gear_10_Time_Table) return false;
			if (objeto1.Wstgt2_DeadTime_Table != objeto2.Wstgt2_DeadTime_Table) return false;
			if (objeto1.ALS_Opening_Table != objeto2.ALS_Opening_Table) return false;
			if (objeto1.HardCut_Gear_Table != objeto2.HardCut_Gear_Table) return false;
			if (objeto1.Alerts_MinOilPress_RPM_Table != objeto2.Alerts_MinOilPress_RPM_Table) return false;
			// The Egate family has 23 members: RPM, Time and Speed, then gears 1 to 10 by RPM,
			// then gears 1 to 10 by Time. The members spelled EGate further down differ in case,
			// so they are separate members with their own checks.
			if (objeto1.Egate_Target_RPM_Table != objeto2.Egate_Target_RPM_Table) return false;
			if (objeto1.Egate_Target_Time_Table != objeto2.Egate_Target_Time_Table) return false;
			if (objeto1.Egate_Target_Speed_Table != objeto2.Egate_Target_Speed_Table) return false;
			if (objeto1.Egate_Target_Gear_1_RPM_Table != objeto2.Egate_Target_Gear_1_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_2_RPM_Table != objeto2.Egate_Target_Gear_2_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_3_RPM_Table != objeto2.Egate_Target_Gear_3_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_4_RPM_Table != objeto2.Egate_Target_Gear_4_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_5_RPM_Table != objeto2.Egate_Target_Gear_5_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_6_RPM_Table != objeto2.Egate_Target_Gear_6_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_7_RPM_Table != objeto2.Egate_Target_Gear_7_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_8_RPM_Table != objeto2.Egate_Target_Gear_8_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_9_RPM_Table != objeto2.Egate_Target_Gear_9_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_10_RPM_Table != objeto2.Egate_Target_Gear_10_RPM_Table) return false;
			if (objeto1.Egate_Target_Gear_1_Time_Table != objeto2.Egate_Target_Gear_1_Time_Table) return false;
			if (objeto1.Egate_Target_Gear_2_Time_Table != objeto2.Egate_Target_Gear_2_Time_Table) return false;
			if (objeto1.Egate_Target_Gear_3_Time_Table != objeto2.Egate_Target_Gear_3_Time_Table) return false;
			if (objeto1.Egate_Target_Gear_4_Time_Table != objeto2.Egate_Target_Gear_4_Time_Table) return false;
			if (objeto1.Egate_Target_Gear_5_Time_Table != objeto2.Egate_Target_Gear_5_Time_Table) return false;
			if (objeto1.Egate_Target_Gear_6_Time_Table != objeto2.Egate_Target_Gear_6_Time_Table) return false;
			if (objeto1.Egate_Target_Gear_7_Time_Table != objeto2.Egate_Target_Gear_7_Time_Table) return false;
			if (objeto1.Egate_Target_Gear_8_Time_Table != objeto2.Egate_Target_Gear_8_Time_Table) return false;
			if (objeto1.Egate_Target_Gear_9_Time_Table != objeto2.Egate_Target_Gear_9_Time_Table) return false;
			if (objeto1.Egate_Target_Gear_10_Time_Table != objeto2.Egate_Target_Gear_10_Time_Table) return false;
			// EGateCtrl_Target_Position_RPM, the two EGate Flow members and the later EGate
			// PosInit and P, I, D members are all distinct from the Egate members above. Each one
			// can end the comparison with false.
			if (objeto1.EGateCtrl_Target_Position_RPM != objeto2.EGateCtrl_Target_Position_RPM) return false;
			if (objeto1.EGate1Ctrl_Flow_Table != objeto2.EGate1Ctrl_Flow_Table) return false;
			if (objeto1.EGate2Ctrl_Flow_Table != objeto2.EGate2Ctrl_Flow_Table) return false;
			// The ETC_Open members cover GN followed by G1 through G10, eleven members in all.
			// Each is compared on its own line.
			if (objeto1.ETC_Open_GN_RPM_Table != objeto2.ETC_Open_GN_RPM_Table) return false;
			if (objeto1.ETC_Open_G1_RPM_Table != objeto2.ETC_Open_G1_RPM_Table) return false;
			if (objeto1.ETC_Open_G2_RPM_Table != objeto2.ETC_Open_G2_RPM_Table) return false;
			if (objeto1.ETC_Open_G3_RPM_Table != objeto2.ETC_Open_G3_RPM_Table) return false;
			if (objeto1.ETC_Open_G4_RPM_Table != objeto2.ETC_Open_G4_RPM_Table) return false;
			if (objeto1.ETC_Open_G5_RPM_Table != objeto2.ETC_Open_G5_RPM_Table) return false;
			if (objeto1.ETC_Open_G6_RPM_Table != objeto2.ETC_Open_G6_RPM_Table) return false;
			if (objeto1.ETC_Open_G7_RPM_Table != objeto2.ETC_Open_G7_RPM_Table) return false;
			if (objeto1.ETC_Open_G8_RPM_Table != objeto2.ETC_Open_G8_RPM_Table) return false;
			if (objeto1.ETC_Open_G9_RPM_Table != objeto2.ETC_Open_G9_RPM_Table) return false;
			if (objeto1.ETC_Open_G10_RPM_Table != objeto2.ETC_Open_G10_RPM_Table) return false;
			// EGate_PosInit_Target_Table and the three EGate Var members are four more independent
			// checks. A difference in any one of them returns false.
			if (objeto1.EGate_PosInit_Target_Table != objeto2.EGate_PosInit_Target_Table) return false;
			if (objeto1.EGate_P_Var_Table != objeto2.EGate_P_Var_Table) return false;
			if (objeto1.EGate_I_Var_Table != objeto2.EGate_I_Var_Table) return false;
			if (objeto1.EGate_D_Var_Table != objeto2.EGate_D_Var_Table) return false;
			if (objeto1.Nitro1_MAP_Ctrl_Table != objeto2.Nitro1_MAP_Ctrl_Table) return false;
			if (objeto1.Nitro2_MAP_Ctrl_Table != objeto2.Nitro2_MAP_Ctrl_Table) return false;
			// The Boost per-gear members cover gears 1 to 10 by Time and then gears 1 to 10 by
			// RPM, twenty members in all.
			if (objeto1.Boost_Gear1_Time_Table != objeto2.Boost_Gear1_Time_Table) return false;
			if (objeto1.Boost_Gear2_Time_Table != objeto2.Boost_Gear2_Time_Table) return false;
			if (objeto1.Boost_Gear3_Time_Table != objeto2.Boost_Gear3_Time_Table) return false;
			if (objeto1.Boost_Gear4_Time_Table != objeto2.Boost_Gear4_Time_Table) return false;
			if (objeto1.Boost_Gear5_Time_Table != objeto2.Boost_Gear5_Time_Table) return false;
			if (objeto1.Boost_Gear6_Time_Table != objeto2.Boost_Gear6_Time_Table) return false;
			if (objeto1.Boost_Gear7_Time_Table != objeto2.Boost_Gear7_Time_Table) return false;
			if (objeto1.Boost_Gear8_Time_Table != objeto2.Boost_Gear8_Time_Table) return false;
			if (objeto1.Boost_Gear9_Time_Table != objeto2.Boost_Gear9_Time_Table) return false;
			if (objeto1.Boost_Gear10_Time_Table != objeto2.Boost_Gear10_Time_Table) return false;
			if (objeto1.Boost_Gear1_RPM_Table != objeto2.Boost_Gear1_RPM_Table) return false;
			if (objeto1.Boost_Gear2_RPM_Table != objeto2.Boost_Gear2_RPM_Table) return false;
			if (objeto1.Boost_Gear3_RPM_Table != objeto2.Boost_Gear3_RPM_Table) return false;
			if (objeto1.Boost_Gear4_RPM_Table != objeto2.Boost_Gear4_RPM_Table) return false;
			if (objeto1.Boost_Gear5_RPM_Table != objeto2.Boost_Gear5_RPM_Table) return false;
			if (objeto1.Boost_Gear6_RPM_Table != objeto2.Boost_Gear6_RPM_Table) return false;
			if (objeto1.Boost_Gear7_RPM_Table != objeto2.Boost_Gear7_RPM_Table) return false;
			if (objeto1.Boost_Gear8_RPM_Table != objeto2.Boost_Gear8_RPM_Table) return false;
			if (objeto1.Boost_Gear9_RPM_Table != objeto2.Boost_Gear9_RPM_Table) return false;
			if (objeto1.Boost_Gear10_RPM_Table != objeto2.Boost_Gear10_RPM_Table) return false;
			// The Nitro1 and Nitro2 per-gear members run from gear 1 to gear 10. The RPM members
			// come first and the TIME members after them, forty in all. The upper-case TIME in
			// their names has no effect on how they are compared.
			if (objeto1.Nitro1_Gear1_RPM_Table != objeto2.Nitro1_Gear1_RPM_Table) return false;
			if (objeto1.Nitro1_Gear2_RPM_Table != objeto2.Nitro1_Gear2_RPM_Table) return false;
			if (objeto1.Nitro1_Gear3_RPM_Table != objeto2.Nitro1_Gear3_RPM_Table) return false;
			if (objeto1.Nitro1_Gear4_RPM_Table != objeto2.Nitro1_Gear4_RPM_Table) return false;
			if (objeto1.Nitro1_Gear5_RPM_Table != objeto2.Nitro1_Gear5_RPM_Table) return false;
			if (objeto1.Nitro1_Gear6_RPM_Table != objeto2.Nitro1_Gear6_RPM_Table) return false;
			if (objeto1.Nitro1_Gear7_RPM_Table != objeto2.Nitro1_Gear7_RPM_Table) return false;
			if (objeto1.Nitro1_Gear8_RPM_Table != objeto2.Nitro1_Gear8_RPM_Table) return false;
			if (objeto1.Nitro1_Gear9_RPM_Table != objeto2.Nitro1_Gear9_RPM_Table) return false;
			if (objeto1.Nitro1_Gear10_RPM_Table != objeto2.Nitro1_Gear10_RPM_Table) return false;
			if (objeto1.Nitro2_Gear1_RPM_Table != objeto2.Nitro2_Gear1_RPM_Table) return false;
			if (objeto1.Nitro2_Gear2_RPM_Table != objeto2.Nitro2_Gear2_RPM_Table) return false;
			if (objeto1.Nitro2_Gear3_RPM_Table != objeto2.Nitro2_Gear3_RPM_Table) return false;
			if (objeto1.Nitro2_Gear4_RPM_Table != objeto2.Nitro2_Gear4_RPM_Table) return false;
			if (objeto1.Nitro2_Gear5_RPM_Table != objeto2.Nitro2_Gear5_RPM_Table) return false;
			if (objeto1.Nitro2_Gear6_RPM_Table != objeto2.Nitro2_Gear6_RPM_Table) return false;
			if (objeto1.Nitro2_Gear7_RPM_Table != objeto2.Nitro2_Gear7_RPM_Table) return false;
			if (objeto1.Nitro2_Gear8_RPM_Table != objeto2.Nitro2_Gear8_RPM_Table) return false;
			if (objeto1.Nitro2_Gear9_RPM_Table != objeto2.Nitro2_Gear9_RPM_Table) return false;
			if (objeto1.Nitro2_Gear10_RPM_Table != objeto2.Nitro2_Gear10_RPM_Table) return false;
			// The Nitro1 and Nitro2 TIME members for gears 1 to 10 make up the second half of this
			// per-gear block.
			if (objeto1.Nitro1_Gear1_TIME_Table != objeto2.Nitro1_Gear1_TIME_Table) return false;
			if (objeto1.Nitro1_Gear2_TIME_Table != objeto2.Nitro1_Gear2_TIME_Table) return false;
			if (objeto1.Nitro1_Gear3_TIME_Table != objeto2.Nitro1_Gear3_TIME_Table) return false;
			if (objeto1.Nitro1_Gear4_TIME_Table != objeto2.Nitro1_Gear4_TIME_Table) return false;
			if (objeto1.Nitro1_Gear5_TIME_Table != objeto2.Nitro1_Gear5_TIME_Table) return false;
			if (objeto1.Nitro1_Gear6_TIME_Table != objeto2.Nitro1_Gear6_TIME_Table) return false;
			if (objeto1.Nitro1_Gear7_TIME_Table != objeto2.Nitro1_Gear7_TIME_Table) return false;
			if (objeto1.Nitro1_Gear8_TIME_Table != objeto2.Nitro1_Gear8_TIME_Table) return false;
			if (objeto1.Nitro1_Gear9_TIME_Table != objeto2.Nitro1_Gear9_TIME_Table) return false;
			if (objeto1.Nitro1_Gear10_TIME_Table != objeto2.Nitro1_Gear10_TIME_Table) return false;
			if (objeto1.Nitro2_Gear1_TIME_Table != objeto2.Nitro2_Gear1_TIME_Table) return false;
			if (objeto1.Nitro2_Gear2_TIME_Table != objeto2.Nitro2_Gear2_TIME_Table) return false;
			if (objeto1.Nitro2_Gear3_TIME_Table != objeto2.Nitro2_Gear3_TIME_Table) return false;
			if (objeto1.Nitro2_Gear4_TIME_Table != objeto2.Nitro2_Gear4_TIME_Table) return false;
			if (objeto1.Nitro2_Gear5_TIME_Table != objeto2.Nitro2_Gear5_TIME_Table) return false;
			if (objeto1.Nitro2_Gear6_TIME_Table != objeto2.Nitro2_Gear6_TIME_Table) return false;
			if (objeto1.Nitro2_Gear7_TIME_Table != objeto2.Nitro2_Gear7_TIME_Table) return false;
			if (objeto1.Nitro2_Gear8_TIME_Table != objeto2.Nitro2_Gear8_TIME_Table) return false;
			if (objeto1.Nitro2_Gear9_TIME_Table != objeto2.Nitro2_Gear9_TIME_Table) return false;
			if (objeto1.Nitro2_Gear10_TIME_Table != objeto2.Nitro2_Gear10_TIME_Table) return false;
			// The EV_Torque members run to nine lines. The ten EV_Regen members and
			// EV_TorquePWMOut_Table follow. Each is compared independently with its own type's !=.
			if (objeto1.EV_Torque_PedalPos_Table != objeto2.EV_Torque_PedalPos_Table) return false;
			if (objeto1.EV_Torque_RPM_Table != objeto2.EV_Torque_RPM_Table) return false;
			if (objeto1.EV_Torque_Speed_Table != objeto2.EV_Torque_Speed_Table) return false;
			if (objeto1.EV_Torque_OpenBatteryVoltage_Table != objeto2.EV_Torque_OpenBatteryVoltage_Table) return false;
			if (objeto1.EV_Torque_OpenCellVoltage_Table != objeto2.EV_Torque_OpenCellVoltage_Table) return false;
			if (objeto1.EV_Torque_BatterySOC_Table != objeto2.EV_Torque_BatterySOC_Table) return false;
			if (objeto1.EV_Torque_TempInv_Table != objeto2.EV_Torque_TempInv_Table) return false;
			if (objeto1.EV_Torque_TempMotor_Table != objeto2.EV_Torque_TempMotor_Table) return false;
			if (objeto1.EV_Torque_TempBattery_Table != objeto2.EV_Torque_TempBattery_Table) return false;
			if (objeto1.EV_Regen_BrakePres_Table != objeto2.EV_Regen_BrakePres_Table) return false;
			if (objeto1.EV_Regen_PedalPos_Table != objeto2.EV_Regen_PedalPos_Table) return false;
			if (objeto1.EV_Regen_OpenBatteryVoltage_Table != objeto2.EV_Regen_OpenBatteryVoltage_Table) return false;
			if (objeto1.EV_Regen_OpenCellVoltage_Table != objeto2.EV_Regen_OpenCellVoltage_Table) return false;
			if (objeto1.EV_Regen_Speed_Table != objeto2.EV_Regen_Speed_Table) return false;
			if (objeto1.EV_Regen_TempBattery_Table != objeto2.EV_Regen_TempBattery_Table) return false;
			if (objeto1.EV_Regen_BatterySOC_Table != objeto2.EV_Regen_BatterySOC_Table) return false;
			if (objeto1.EV_Regen_RPM_Table != objeto2.EV_Regen_RPM_Table) return false;
			if (objeto1.EV_Regen_TempMotor_Table != objeto2.EV_Regen_TempMotor_Table) return false;
			if (objeto1.EV_Regen_TempInv_Table != objeto2.EV_Regen_TempInv_Table) return false;
			if (objeto1.EV_TorquePWMOut_Table != objeto2.EV_TorquePWMOut_Table) return false;
			// The three MAF_Lim members, RPM, TPS and MAP, are separate checks, followed by the
			// two ETC_SlewRate members for Open and Close.
			if (objeto1.MAF_Lim_RPM_Table != objeto2.MAF_Lim_RPM_Table) return false;
			if (objeto1.MAF_Lim_TPS_Table != objeto2.MAF_Lim_TPS_Table) return false;
			if (objeto1.MAF_Lim_MAP_Table != objeto2.MAF_Lim_MAP_Table) return false;
			if (objeto1.ETC_SlewRate_Open_Table != objeto2.ETC_SlewRate_Open_Table) return false;
			if (objeto1.ETC_SlewRate_Close_Table != objeto2.ETC_SlewRate_Close_Table) return false;
			if (objeto1.Egate_Correction_TPS_Table != objeto2.Egate_Correction_TPS_Table) return false;
			// The WMI members run to thirteen lines, covering the Enrichement, Retard,
			// single-input and CompPwm groups. Each member is compared on its own.
			if (objeto1.WMI_Enrichement_Map_Table != objeto2.WMI_Enrichement_Map_Table) return false;
			if (objeto1.WMI_Enrichement_TPS_Table != objeto2.WMI_Enrichement_TPS_Table) return false;
			if (objeto1.WMI_Enrichement_PWM_Table != objeto2.WMI_Enrichement_PWM_Table) return false;
			if (objeto1.WMI_Retard_PWM_Table != objeto2.WMI_Retard_PWM_Table) return false;
			if (objeto1.WMI_Retard_RPM_Table != objeto2.WMI_Retard_RPM_Table) return false;
			if (objeto1.WMI_Map_Table != objeto2.WMI_Map_Table) return false;
			if (objeto1.WMI_Time_Table != objeto2.WMI_Time_Table) return false;
			if (objeto1.WMI_AirTemp_Table != objeto2.WMI_AirTemp_Table) return false;
			if (objeto1.WMI_EgtTemp_Table != objeto2.WMI_EgtTemp_Table) return false;
			if (objeto1.WMI_CompPwm_EngineTemp_Table != objeto2.WMI_CompPwm_EngineTemp_Table) return false;
			if (objeto1.WMI_CompPwm_AirTemp_Table != objeto2.WMI_CompPwm_AirTemp_Table) return false;
			if (objeto1.WMI_CompPwm_EgtTemp_Table != objeto2.WMI_CompPwm_EgtTemp_Table) return false;
			if (objeto1.WMI_CompPwm_LambdaTarget_Table != objeto2.WMI_CompPwm_LambdaTarget_Table) return false;
			// The two TCU_Torque members come first. The two AutoGearBox Virtual members end the
			// list, and their capital B makes them distinct from the AutoGearbox members earlier.
			if (objeto1.TCU_Torque_TPS_Table != objeto2.TCU_Torque_TPS_Table) return false;
			if (objeto1.TCU_Torque_MAP_Table != objeto2.TCU_Torque_MAP_Table) return false;
			if (objeto1.AutoGearBox_Virtual_Clutch_PWM_Table != objeto2.AutoGearBox_Virtual_Clutch_PWM_Table) return false;
			// This is the last member checked. A member added to the class that should affect
			// equality needs its own line in this list. Without one, two instances differing only
			// in that member would still compare equal.
			if (objeto1.AutoGearBox_Virtual_Handbrake_PWM_Table != objeto2.AutoGearBox_Virtual_Handbrake_PWM_Table) return false;

			// This line is reached only after all 301 comparisons found no difference. True
			// therefore means every listed member is equal under its own type's !=. It says
			// nothing about any member the list does not name.
			return true;
		}
	}
}
