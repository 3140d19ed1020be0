/*
 * Builds the starting state of FunctionTables. The parameterless constructor gives each table
 * property it names its own newly created EcuTable. The names fall into groups by prefix: Func_
 * function tables, Wstgt, Wstgt2 and Egate targets, LedBar, TractionCtrl, Nitro1 and Nitro2,
 * Boost, ETC, EV torque and regen, MAF_Lim, WMI, TCU and AutoGearbox. The constructor body holds
 * nothing but these assignments and reads no input. No two properties receive the same object, so
 * filling or editing one table never changes another through this setup.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;



namespace FTManager_Bll.FTAdjust.Functions
{
    public partial class FunctionTables
    {
        /// <summary>
        /// Only the properties assigned here are set by this constructor. A new table property left
        /// off this list keeps whatever value its own declaration gives it, so a new table should
        /// get its assignment here, next to the rest of its group.
        /// </summary>
        public FunctionTables()
        {
            // Every line calls new EcuTable() separately. If one instance were assigned to two
            // properties, an edit to either table would show up in both.
            Func_TimeBasedRevLimiter_Table = new EcuTable();
            Func_SpeedBasedRevLimiter_Table = new EcuTable();
            Func_TimeTimingRetard_Table = new EcuTable();
            Func_SpeedTimingRetard_Table = new EcuTable();
            Func_TimeEnrichment_Table = new EcuTable();
            Func_SpeedEnrichment_Table = new EcuTable();
            // The nitro and boost control tables come in threes, one each for RPM, speed and time.
            // Nitro2 repeats the same trio under its own names further down.
            Func_NitroRpmCtrl_Table = new EcuTable();
            Func_NitroSpeedCtrl_Table = new EcuTable();
            Func_NitroTimeCtrl_Table = new EcuTable();
            Func_BoostRpmCtrl_Table = new EcuTable();
            Func_BoostSpeedCtrl_Table = new EcuTable();
            Func_BoostTimeCtrl_Table = new EcuTable();
            // These tables sit apart from the three-part control sets above. Each one still gets
            // its own empty EcuTable.
            Func_TwoStepSpool_Table = new EcuTable();
            Func_NitroTimingRetard_Table = new EcuTable();
            Func_NitroEnrichMap_Table = new EcuTable();
            Func_NitroEnrichTps_Table = new EcuTable();
            Func_EtcSlewControl_Table = new EcuTable();
            Func_EtcReferenceControl_Table = new EcuTable();
            Func_IdleTargetPosition_Table = new EcuTable();
            Func_IdlePostStartPosition_Table = new EcuTable();
            Func_IdleTargetRPM_Table = new EcuTable();
            Func_IdlePostStartRPM_Table = new EcuTable();
            // Func_GearRetard_Table and Func_GearEnrich_Table have _NEW_ counterparts further
            // down. Both versions exist side by side, each with a separate instance, so code may
            // read either one.
            Func_GearRetard_Table = new EcuTable();
            Func_CrankShaftTimeRetardValue_Table = new EcuTable();
            Func_CrankShaftTimeRetardRPM_Table = new EcuTable();
            // The DriveShaft retard tables come in Sup and Inf pairs for value, RPM and speed.
            // Each half of a pair is its own table, so the two bounds can be set on their own.
            Func_DriveShaftTimeRetardValueSup_Table = new EcuTable();
            Func_DriveShaftTimeRetardValueInf_Table = new EcuTable();
            Func_DriveShaftTimeRetardRPMSup_Table = new EcuTable();
            Func_DriveShaftTimeRetardRPMInf_Table = new EcuTable();
            Func_DriveShaftTimeRevLimiterRPM_Table = new EcuTable();
            Func_GearEnrich_Table = new EcuTable();
            Func_DriveShaftTimeRetardSpeedSup_Table = new EcuTable();
            Func_DriveShaftTimeRetardSpeedInf_Table = new EcuTable();
            Func_DriveShaftTimeRevLimiterSpeed_Table = new EcuTable();
            Func_ProNitroStagesTime_Table = new EcuTable();
            Func_ProNitroStagesRPM_Table = new EcuTable();
            Func_GearChangeEnrichment_Table = new EcuTable();
            Func_NitroPWMBasedEnrichment_Table = new EcuTable();
            Func_NitroPWMBasedRetard_Table = new EcuTable();
            Func_ProNitroInjOff_Table = new EcuTable();
            Func_ProNitroIgnOff_Table = new EcuTable();
            Func_CrankShaftTimeRevLimiterCut_Table = new EcuTable();
            Func_DriveShaftTimeRevLimiterCut_Table = new EcuTable();
            Func_DriveShaftTimeSpdLimiterCut_Table = new EcuTable();
            // The Wstgt gear tables are split across the list. Gears 1 to 6 (time and RPM) appear
            // a little later, and gears 7 to 10 appear after the _NEW_ tables. A change to the
            // per-gear set has to touch both places.
            Wstgt_Target_Time_Table = new EcuTable();
            Wstgt_Target_Gear_RPM_Table = new EcuTable();
            Wstgt_Target_Gear_Time_Table = new EcuTable();
            Wstgt_DeadTime_Table = new EcuTable();
            Wstgt_Target_RPM_Table = new EcuTable();
            // LedBar_RPM_Table also has a LedBar_RPM_NEW_Table counterpart that is created later
            // with its own instance.
            LedBar_Color_Table = new EcuTable();
            LedBar_RPM_Table = new EcuTable();
            GenPwmOut_Map_Ctrl_Table = new EcuTable();
            Wstgt_Target_Gear_1_Time_Table = new EcuTable();
            Wstgt_Target_Gear_2_Time_Table = new EcuTable();
            Wstgt_Target_Gear_3_Time_Table = new EcuTable();
            Wstgt_Target_Gear_4_Time_Table = new EcuTable();
            Wstgt_Target_Gear_5_Time_Table = new EcuTable();
            Wstgt_Target_Gear_6_Time_Table = new EcuTable();
            // The Wheelie tables come in Retard and Cut versions, each keyed by Height or by
            // Yawrate, giving four separate tables.
            Wheelie_Height_Time_Retard_Table = new EcuTable();
            Wheelie_Yawrate_Time_Retard_Table = new EcuTable();
            Wheelie_Height_Time_Cut_Table = new EcuTable();
            Wheelie_Yawrate_Time_Cut_Table = new EcuTable();
            Wstgt_Target_Gear_1_RPM_Table = new EcuTable();
            Wstgt_Target_Gear_2_RPM_Table = new EcuTable();
            Wstgt_Target_Gear_3_RPM_Table = new EcuTable();
            Wstgt_Target_Gear_4_RPM_Table = new EcuTable();
            Wstgt_Target_Gear_5_RPM_Table = new EcuTable();
            Wstgt_Target_Gear_6_RPM_Table = new EcuTable();
            AuxPump_Pulse_Time_Table = new EcuTable();
            HardCut_RPM_Table = new EcuTable();
            LineLock_Press_PWM_Table = new EcuTable();
            MaxThrottlePos_Limit_Table = new EcuTable();
            Gear_Change_Retard_Table = new EcuTable();
            Eletro1_PWM_Duty_EngTemp_Table = new EcuTable();
            // Unlike most properties here, the TractionCtrl names carry no _Table suffix. There
            // are six numbered tables for each of Time, RPM and Spd, with nothing numbered above
            // 6.
            TractionCtrl_Tps_Time_1 = new EcuTable();
            TractionCtrl_Tps_Time_2 = new EcuTable();
            TractionCtrl_Tps_Time_3 = new EcuTable();
            TractionCtrl_Tps_Time_4 = new EcuTable();
            TractionCtrl_Tps_Time_5 = new EcuTable();
            TractionCtrl_Tps_Time_6 = new EcuTable();
            TractionCtrl_Tps_RPM_1 = new EcuTable();
            TractionCtrl_Tps_RPM_2 = new EcuTable();
            TractionCtrl_Tps_RPM_3 = new EcuTable();
            TractionCtrl_Tps_RPM_4 = new EcuTable();
            TractionCtrl_Tps_RPM_5 = new EcuTable();
            TractionCtrl_Tps_RPM_6 = new EcuTable();
            TractionCtrl_Tps_Spd_1 = new EcuTable();
            TractionCtrl_Tps_Spd_2 = new EcuTable();
            TractionCtrl_Tps_Spd_3 = new EcuTable();
            TractionCtrl_Tps_Spd_4 = new EcuTable();
            TractionCtrl_Tps_Spd_5 = new EcuTable();
            TractionCtrl_Tps_Spd_6 = new EcuTable();
            // Func_IdleTargetPosition_ETC_Table stands beside Func_IdleTargetPosition_Table, which
            // is created earlier. The two are different objects.
            Func_IdleTargetPosition_ETC_Table = new EcuTable();
            FlexFuel_Wsgt_Table = new EcuTable();
            FlexFuel_GenPwm_Table = new EcuTable();
            Alerts_FlexFuel_MaxPress_Table = new EcuTable();
            // Nitro2 repeats the Nitro set with RPM, speed and time control, timing retard, MAP
            // and TPS enrichment, and the PwmBased pair. The two PwmBased properties also drop the
            // _Table suffix.
            Nitro2_RPM_Ctrl_Table = new EcuTable();
            Nitro2_Speed_Ctrl_Table = new EcuTable();
            Nitro2_Time_Ctrl_Table = new EcuTable();
            Nitro2_Timingretard_Table = new EcuTable();
            Nitro2_Enrichment_MAP_Table = new EcuTable();
            Nitro2_Enrichment_TPS_Table = new EcuTable();
            Nitro2_PwmBased_Enrichment = new EcuTable();
            Nitro2_PwmBased_Retard = new EcuTable();
            Wstgt_Target_Speed_Table = new EcuTable();
            // The VVTI tables cover Intake and Exaust (spelled this way in the property names),
            // each keyed by MAP and by TPS.
            VVTI_Intake_Target_MAP_Table = new EcuTable();
            VVTI_Intake_Target_TPS_Table = new EcuTable();
            VVTI_Exaust_Target_MAP_Table = new EcuTable();
            VVTI_Exaust_Target_TPS_Table = new EcuTable();
            // These _NEW_ versions are created in addition to the older tables that share their
            // base names, not in place of them.
            Func_GearRetard_NEW_Table = new EcuTable();
            Func_GearEnrich_NEW_Table = new EcuTable();
            Func_GearChangeEnrichment_NEW_Table = new EcuTable();
            LedBar_RPM_NEW_Table = new EcuTable();
            Gear_Change_Retard_NEW_Table = new EcuTable();
            // This finishes the Wstgt per-gear set with gears 7 to 10 for time and then RPM. Gears
            // 1 to 6 are created earlier in the list.
            Wstgt_Target_Gear_7_Time_Table = new EcuTable();
            Wstgt_Target_Gear_8_Time_Table = new EcuTable();
            Wstgt_Target_Gear_9_Time_Table = new EcuTable();
            Wstgt_Target_Gear_10_Time_Table = new EcuTable();
            Wstgt_Target_Gear_7_RPM_Table = new EcuTable();
            Wstgt_Target_Gear_8_RPM_Table = new EcuTable();
            Wstgt_Target_Gear_9_RPM_Table = new EcuTable();
            Wstgt_Target_Gear_10_RPM_Table = new EcuTable();
            // The AutoGearbox tables include the line pressure table plus separate temperature and
            // change trim tables. AutoGearBox_Virtual_Clutch_PWM_Table and
            // AutoGearBox_Virtual_Handbrake_PWM_Table are spelled with a capital B and are created
            // at the end of the list.
            AutoGearbox_GearChange_Table = new EcuTable();
            Lockup_Table = new EcuTable();
            AutoGearbox_LinePress_Table = new EcuTable();
            AutoGearbox_LinePress_TempTrim_Table = new EcuTable();
            AutoGearbox_LinePress_ChangeTrim_Table = new EcuTable();
            AutoGearbox_Accumulator_Table = new EcuTable();
            // Unlike Wstgt, the Wstgt2 group is created in one continuous run: RPM, time, speed,
            // then gears 1 to 10 by RPM, then gears 1 to 10 by time, and finally
            // Wstgt2_DeadTime_Table.
            Wstgt2_Target_RPM_Table = new EcuTable();
            Wstgt2_Target_Time_Table = new EcuTable();
            Wstgt2_Target_Speed_Table = new EcuTable();
            Wstgt2_Target_Gear_1_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_2_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_3_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_4_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_5_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_6_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_7_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_8_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_9_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_10_RPM_Table = new EcuTable();
            Wstgt2_Target_Gear_1_Time_Table = new EcuTable();
            Wstgt2_Target_Gear_2_Time_Table = new EcuTable();
            Wstgt2_Target_Gear_3_Time_Table = new EcuTable();
            Wstgt2_Target_Gear_4_Time_Table = new EcuTable();
            Wstgt2_Target_Gear_5_Time_Table = new EcuTable();
            Wstgt2_Target_Gear_6_Time_Table = new EcuTable();
            Wstgt2_Target_Gear_7_Time_Table = new EcuTable();
            Wstgt2_Target_Gear_8_Time_Table = new EcuTable();
            Wstgt2_Target_Gear_9_Time_Table = new EcuTable();
            Wstgt2_Target_Gear_10_Time_Table = new EcuTable();
            Wstgt2_DeadTime_Table = new EcuTable();
            ALS_Opening_Table = new EcuTable();
            HardCut_Gear_Table = new EcuTable();
            Alerts_MinOilPress_RPM_Table = new EcuTable();
            // The Egate target tables follow the same layout as Wstgt2: RPM, time and speed first,
            // then gears 1 to 10 by RPM, then gears 1 to 10 by time.
            Egate_Target_RPM_Table = new EcuTable();
            Egate_Target_Time_Table = new EcuTable();
            Egate_Target_Speed_Table = new EcuTable();
            Egate_Target_Gear_1_RPM_Table = new EcuTable();
            Egate_Target_Gear_2_RPM_Table = new EcuTable();
            Egate_Target_Gear_3_RPM_Table = new EcuTable();
            Egate_Target_Gear_4_RPM_Table = new EcuTable();
            Egate_Target_Gear_5_RPM_Table = new EcuTable();
            Egate_Target_Gear_6_RPM_Table = new EcuTable();
            Egate_Target_Gear_7_RPM_Table = new EcuTable();
            Egate_Target_Gear_8_RPM_Table = new EcuTable();
            Egate_Target_Gear_9_RPM_Table = new EcuTable();
            Egate_Target_Gear_10_RPM_Table = new EcuTable();
            Egate_Target_Gear_1_Time_Table = new EcuTable();
            Egate_Target_Gear_2_Time_Table = new EcuTable();
            Egate_Target_Gear_3_Time_Table = new EcuTable();
            Egate_Target_Gear_4_Time_Table = new EcuTable();
            Egate_Target_Gear_5_Time_Table = new EcuTable();
            Egate_Target_Gear_6_Time_Table = new EcuTable();
            Egate_Target_Gear_7_Time_Table = new EcuTable();
            Egate_Target_Gear_8_Time_Table = new EcuTable();
            Egate_Target_Gear_9_Time_Table = new EcuTable();
            Egate_Target_Gear_10_Time_Table = new EcuTable();
            // Take care with the casing of these names. EGateCtrl, EGate1Ctrl and EGate2Ctrl use a
            // capital G, while the target tables above use Egate. The names must match their
            // property declarations exactly.
            EGateCtrl_Target_Position_RPM = new EcuTable();
            EGate1Ctrl_Flow_Table = new EcuTable();
            EGate2Ctrl_Flow_Table = new EcuTable();
            // ETC_Open has eleven tables. ETC_Open_GN_RPM_Table comes first, followed by G1
            // through G10.
            ETC_Open_GN_RPM_Table = new EcuTable();
            ETC_Open_G1_RPM_Table = new EcuTable();
            ETC_Open_G2_RPM_Table = new EcuTable();
            ETC_Open_G3_RPM_Table = new EcuTable();
            ETC_Open_G4_RPM_Table = new EcuTable();
            ETC_Open_G5_RPM_Table = new EcuTable();
            ETC_Open_G6_RPM_Table = new EcuTable();
            ETC_Open_G7_RPM_Table = new EcuTable();
            ETC_Open_G8_RPM_Table = new EcuTable();
            ETC_Open_G9_RPM_Table = new EcuTable();
            ETC_Open_G10_RPM_Table = new EcuTable();
            EGate_PosInit_Target_Table = new EcuTable();
            EGate_P_Var_Table = new EcuTable();
            EGate_D_Var_Table = new EcuTable();
            EGate_I_Var_Table = new EcuTable();
            // Nitro1_MAP_Ctrl_Table and Nitro2_MAP_Ctrl_Table sit alongside the RPM, speed and
            // time control tables created earlier for each nitro stage.
            Nitro1_MAP_Ctrl_Table = new EcuTable();
            Nitro2_MAP_Ctrl_Table = new EcuTable();
            // The Boost per-gear tables use Gear1 to Gear10 with no underscore before the number,
            // unlike the Wstgt and Egate names. Time comes first here, then RPM.
            Boost_Gear1_Time_Table = new EcuTable();
            Boost_Gear2_Time_Table = new EcuTable();
            Boost_Gear3_Time_Table = new EcuTable();
            Boost_Gear4_Time_Table = new EcuTable();
            Boost_Gear5_Time_Table = new EcuTable();
            Boost_Gear6_Time_Table = new EcuTable();
            Boost_Gear7_Time_Table = new EcuTable();
            Boost_Gear8_Time_Table = new EcuTable();
            Boost_Gear9_Time_Table = new EcuTable();
            Boost_Gear10_Time_Table = new EcuTable();
            Boost_Gear1_RPM_Table = new EcuTable();
            Boost_Gear2_RPM_Table = new EcuTable();
            Boost_Gear3_RPM_Table = new EcuTable();
            Boost_Gear4_RPM_Table = new EcuTable();
            Boost_Gear5_RPM_Table = new EcuTable();
            Boost_Gear6_RPM_Table = new EcuTable();
            Boost_Gear7_RPM_Table = new EcuTable();
            Boost_Gear8_RPM_Table = new EcuTable();
            Boost_Gear9_RPM_Table = new EcuTable();
            Boost_Gear10_RPM_Table = new EcuTable();
            // The Nitro1 and Nitro2 per-gear tables run RPM first, then TIME in capitals, for
            // gears 1 to 10 each.
            Nitro1_Gear1_RPM_Table = new EcuTable();
            Nitro1_Gear2_RPM_Table = new EcuTable();
            Nitro1_Gear3_RPM_Table = new EcuTable();
            Nitro1_Gear4_RPM_Table = new EcuTable();
            Nitro1_Gear5_RPM_Table = new EcuTable();
            Nitro1_Gear6_RPM_Table = new EcuTable();
            Nitro1_Gear7_RPM_Table = new EcuTable();
            Nitro1_Gear8_RPM_Table = new EcuTable();
            Nitro1_Gear9_RPM_Table = new EcuTable();
            Nitro1_Gear10_RPM_Table = new EcuTable();
            Nitro2_Gear1_RPM_Table = new EcuTable();
            Nitro2_Gear2_RPM_Table = new EcuTable();
            Nitro2_Gear3_RPM_Table = new EcuTable();
            Nitro2_Gear4_RPM_Table = new EcuTable();
            Nitro2_Gear5_RPM_Table = new EcuTable();
            Nitro2_Gear6_RPM_Table = new EcuTable();
            Nitro2_Gear7_RPM_Table = new EcuTable();
            Nitro2_Gear8_RPM_Table = new EcuTable();
            Nitro2_Gear9_RPM_Table = new EcuTable();
            Nitro2_Gear10_RPM_Table = new EcuTable();
            Nitro1_Gear1_TIME_Table = new EcuTable();
            Nitro1_Gear2_TIME_Table = new EcuTable();
            Nitro1_Gear3_TIME_Table = new EcuTable();
            Nitro1_Gear4_TIME_Table = new EcuTable();
            Nitro1_Gear5_TIME_Table = new EcuTable();
            Nitro1_Gear6_TIME_Table = new EcuTable();
            Nitro1_Gear7_TIME_Table = new EcuTable();
            Nitro1_Gear8_TIME_Table = new EcuTable();
            Nitro1_Gear9_TIME_Table = new EcuTable();
            Nitro1_Gear10_TIME_Table = new EcuTable();
            Nitro2_Gear1_TIME_Table = new EcuTable();
            Nitro2_Gear2_TIME_Table = new EcuTable();
            Nitro2_Gear3_TIME_Table = new EcuTable();
            Nitro2_Gear4_TIME_Table = new EcuTable();
            Nitro2_Gear5_TIME_Table = new EcuTable();
            Nitro2_Gear6_TIME_Table = new EcuTable();
            Nitro2_Gear7_TIME_Table = new EcuTable();
            Nitro2_Gear8_TIME_Table = new EcuTable();
            Nitro2_Gear9_TIME_Table = new EcuTable();
            Nitro2_Gear10_TIME_Table = new EcuTable();
            // The EV torque tables are keyed by pedal position, RPM, speed, open battery and cell
            // voltage, SOC, and inverter, motor and battery temperature.
            EV_Torque_PedalPos_Table = new EcuTable();
            EV_Torque_RPM_Table = new EcuTable();
            EV_Torque_Speed_Table = new EcuTable();
            EV_Torque_OpenBatteryVoltage_Table = new EcuTable();
            EV_Torque_OpenCellVoltage_Table = new EcuTable();
            EV_Torque_BatterySOC_Table = new EcuTable();
            EV_Torque_TempInv_Table = new EcuTable();
            EV_Torque_TempMotor_Table = new EcuTable();
            EV_Torque_TempBattery_Table = new EcuTable();
            // The EV regen tables cover the same inputs as torque in a different order, plus
            // BrakePres, which has no torque counterpart.
            EV_Regen_BrakePres_Table = new EcuTable();
            EV_Regen_PedalPos_Table = new EcuTable();
            EV_Regen_OpenBatteryVoltage_Table = new EcuTable();
            EV_Regen_OpenCellVoltage_Table = new EcuTable();
            EV_Regen_Speed_Table = new EcuTable();
            EV_Regen_TempBattery_Table = new EcuTable();
            EV_Regen_BatterySOC_Table = new EcuTable();
            EV_Regen_RPM_Table = new EcuTable();
            EV_Regen_TempMotor_Table = new EcuTable();
            EV_Regen_TempInv_Table = new EcuTable();
            EV_TorquePWMOut_Table = new EcuTable();
            // The MAF_Lim tables come as a trio keyed by RPM, TPS and MAP.
            MAF_Lim_RPM_Table = new EcuTable();
            MAF_Lim_TPS_Table = new EcuTable();
            MAF_Lim_MAP_Table = new EcuTable();
            // The ETC slew rate uses separate Open and Close tables, so the two directions can be
            // set independently.
            ETC_SlewRate_Open_Table = new EcuTable();
            ETC_SlewRate_Close_Table = new EcuTable();
            Egate_Correction_TPS_Table = new EcuTable();
            // The WMI tables include an Enrichement group (spelled this way in the names) for Map,
            // TPS and PWM, a Retard group for PWM and RPM, plain Map, Time, AirTemp and EgtTemp
            // tables, and a CompPwm group for engine temperature, air temperature, EGT temperature
            // and lambda target.
            WMI_Enrichement_Map_Table = new EcuTable();
            WMI_Enrichement_TPS_Table = new EcuTable();
            WMI_Enrichement_PWM_Table = new EcuTable();
            WMI_Retard_PWM_Table = new EcuTable();
            WMI_Retard_RPM_Table = new EcuTable();
            WMI_Map_Table = new EcuTable();
            WMI_Time_Table = new EcuTable();
            WMI_AirTemp_Table = new EcuTable();
            WMI_EgtTemp_Table = new EcuTable();
            WMI_CompPwm_EngineTemp_Table = new EcuTable();
            WMI_CompPwm_AirTemp_Table = new EcuTable();
            WMI_CompPwm_EgtTemp_Table = new EcuTable();
            WMI_CompPwm_LambdaTarget_Table = new EcuTable();
            // The TCU torque tables are keyed by TPS and by MAP.
            TCU_Torque_TPS_Table = new EcuTable();
            TCU_Torque_MAP_Table = new EcuTable();
            // These two are the last assignments. A new table added at the end of the list belongs
            // after them.
            AutoGearBox_Virtual_Clutch_PWM_Table = new EcuTable();
            AutoGearBox_Virtual_Handbrake_PWM_Table = new EcuTable();
        }
    }

}
