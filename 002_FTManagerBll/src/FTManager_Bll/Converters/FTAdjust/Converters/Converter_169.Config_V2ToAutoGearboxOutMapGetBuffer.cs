/*
 * Turns the in-memory tuning settings held in Ajuste.Config into one flat ByteArray covering gear,
 * shifter, automatic gearbox, lockup, wastegate, launch, anti-lag, gear-change manager, air
 * compressor and electronic wastegate values. Config_V2_GetBuffer walks the settings in a fixed
 * order and appends each one, mostly as a scaled 16-bit integer. Packed flag words and per-item
 * tables come from the helper methods below or from other parts of Converter_169. Every method
 * only reads Ajuste.Config, so the buffer reflects the configuration at the moment of the call.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_169 : IConverter {

        /// <summary>
        /// Builds the buffer by appending fields one after another, with no names, tags or length
        /// prefixes. Only position identifies a value, so inserting, removing or reordering a line
        /// shifts every later field, and resizing any array changes how many entries it adds. Each
        /// Convert.ToInt16 call rounds to nearest, sending midpoints to even (a quotient of 2.5
        /// becomes 2 and 3.5 becomes 4). It throws OverflowException outside -32768..32767, which
        /// aborts the whole build.
        /// </summary>
        private ByteArray Config_V2_GetBuffer() {
            ByteArray buffer = new ByteArray();

            // Each loop appends one 16-bit value per array element in index order. An empty array
            // adds nothing, and the fields after it move up.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            // Dividing by 0.01 stores hundredths, so a ratio of 1.25 is written as 125. The same
            // scheme is used throughout: 0.1 gives tenths and 0.001 gives thousandths.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            // TractionCtrl_Gear_Map is written unscaled; it is converted straight to Int16 like
            // the RPM arrays above it.
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

            // Tenths scaling caps these pressures at 3276.7 before Convert.ToInt16 overflows.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));
            // The shifter flag block is appended whole at this point. Its bit layout is described
            // in ShifterFlags_GetBuffer.
            buffer.Add(ShifterFlags_GetBuffer());

            // Thousandths scaling means any voltage above 32.767 throws, while 4.5 is stored as
            // 4500.
            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            // Appends one flag word per shifter position map item, right after the analog voltage
            // table.
            buffer.Add(Shifter_Position_Map_GetBuffer());

            // The gearbox flag word comes first, then ten output configs and two maps in this
            // exact order, each taking the layout built by its helper.
            buffer.Add(AutoGearboxFlags_GetBuffer());
            // Solenoids 1 to 8 are written in ascending order, followed by the PRESS and ACC
            // outputs. Each adds a flag word, a frequency and a ramp time.
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            // PRESS and ACC share the same three-field layout as the solenoid outputs.
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));
            // The up map is written before the down map, and each adds one flag word per item.
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            // Both arrays are written unscaled, so each element must already be a whole number
            // within Int16 range; fractions are rounded.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));

            // Duty cycles are in tenths and ramps in thousandths, so a ramp of 0.25 is stored as
            // 250.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flag word sits between Lockup_Brake_RPM and Lockup_Out_Frequency and must
            // stay there.
            buffer.Add(LockupFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            // The AuxOutFlags5 block separates the gearbox timing values from the MapOut2 group.
            buffer.Add(AuxOutFlags5_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            // Each duty entry is stored in tenths, so 37.5 becomes 375.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

            // The transbrake output map is built by its own helper and placed between the PWM duty
            // table and Idle_AutoGearbox_Corr.
            buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));

            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            // These two values come from the nested AlertasFlags object, not directly from Config.
            // Both sit in the stream like any other scaled field.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            buffer.Add(Wstgt2Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // The per-gear fast-target table closes the Wstgt2 group and is written in
            // thousandths.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));


            // The AuxOutFlags6 block comes before the ALS group.
            buffer.Add(AuxOutFlags6_GetBuffer());

            // ALS_Ign_Cut and ALS_RPM_Min are unscaled, while the timing, compensation and opening
            // fields are in tenths. A negative timing such as -5.0 is stored as -50.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // Timeout, delay and ramp time in this group are in hundredths, so 1.5 becomes 150.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            // The gear-change manager group starts with the lock time in hundredths, then its flag
            // block, then the upshift arrays and values, then the matching downshift ones.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            buffer.Add(Gearchgmngr_Flags_GetBuffer());
            // The up and down sequences mirror each other. The RPM and cut arrays are unscaled,
            // durations are in thousandths, ignition is in tenths, and the out pulse is in
            // hundredths.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // Gearchgmngr_DN_ETC_Opening is written unscaled, unlike the P2P and ALS ETC openings,
            // which use tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            // Compressor pressures are in thousandths and the minimum on and off times are in
            // hundredths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            // The electronic wastegate group starts with its flag block. The idle position follows
            // in hundredths, with its TPS threshold in tenths.
            buffer.Add(EGateCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            // Appends one thousandths-scaled entry per gear, so the array length decides how many
            // values come before EGateCtrl_Offset_Value.
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));
            // Each ignition position is in tenths, so 12.5 is written as 125.
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
            // The returned buffer holds all sections concatenated; nothing after the last MAP
            // value marks where it ends.
            return buffer;
        }


        /// <summary>
        /// Packs the shifter mode and fifteen enable and inversion flags into a 32-bit BitArray.
        /// Only bits 0 to 15 are set, and bits 16 to 31 stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer() {
            ByteArray buffer = new ByteArray();

            BitArray bit = new BitArray(32, false);

            // Wraps the mode as a single int, so BitArray index 0 is its least significant bit.
            // Only indexes 0 and 1 are used below, and higher bits of the mode are dropped.
            BitArray tmpShifterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
            // The two mode bits are swapped on the way in: mode 1 (binary 01) sets bit 1 only, and
            // mode 2 (binary 10) sets bit 0 only.
            bit.Set(0, tmpShifterMode[1]);
            bit.Set(1, tmpShifterMode[0]);
            // Bits 2 to 10 are the position enables P, N, R, D, S and 1 to 4. Bits 11 to 15 are
            // the inversion flags for inputs A to D and the PWM input.
            bit.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            bit.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            bit.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            bit.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            bit.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            bit.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            bit.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            bit.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            bit.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            bit.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            bit.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            bit.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            bit.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            bit.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // The 32-bit array is turned into bytes by BitMisc.FromReverseBitArray, and those
            // bytes are appended unchanged.
            byte[] bytes = BitMisc.FromReverseBitArray(bit);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes one flag word per position map item, in item order. An empty map adds no bytes.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer() {
            ByteArray buffer = new ByteArray();

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++) {
                // Sensors A to D go in bits 0 to 3, and bits 4 to 15 are always false.
                BitArray bit = new BitArray(16, false);
                bit.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bit.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bit.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bit.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);
                byte[] bytes = BitMisc.FromReverseBitArray(bit);
                buffer.Add(bytes);
            }
            return buffer;
        }

        /// <summary>
        /// Packs five gearbox settings into the low bits of a 16-bit word, leaving bits 5 to 15
        /// false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer() {
            ByteArray buffer = new ByteArray();

            BitArray bit = new BitArray(16, false);
            bit.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bit.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bit.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only one bit of Drive1to4_Mode is taken, through BitMisc.GetBit with index 0, so any
            // other bits of that setting are not written.
            bit.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            bit.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            byte[] bytes = BitMisc.FromReverseBitArray(bit);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes one output's settings as three parts: a flag word with Enabled in bit 0 and
        /// Inverted in bit 1, then the frequency, then the ramp time.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut) {
            ByteArray buffer = new ByteArray();

            BitArray bit = new BitArray(16, false);
            bit.Set(0, autoGearboxOut.Enabled);
            bit.Set(1, autoGearboxOut.Inverted);

            byte[] bytes = BitMisc.FromReverseBitArray(bit);
            buffer.Add(bytes);
            // The frequency is converted unscaled, so a fractional value is rounded to the nearest
            // whole number.
            buffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // The ramp time is stored in thousandths, so 0.05 is written as 50.
            buffer.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));

            return buffer;
        }

        /// <summary>
        /// Writes one 16-bit flag word per map item, with solenoids 1 to 8 in bits 0 to 7. Each
        /// word records which solenoids that item switches on.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap) {
            ByteArray buffer = new ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++) {
                // A fresh array for each item keeps one item's bits from carrying into the next,
                // and bits 8 to 15 stay false.
                BitArray bit = new BitArray(16, false);
                bit.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bit.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bit.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bit.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bit.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bit.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bit.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bit.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                byte[] bytes = BitMisc.FromReverseBitArray(bit);
                // Words are appended in item index order, so the item order in the map is the
                // order in the buffer.
                buffer.Add(bytes);
            }
            return buffer;
        }
    }
}
