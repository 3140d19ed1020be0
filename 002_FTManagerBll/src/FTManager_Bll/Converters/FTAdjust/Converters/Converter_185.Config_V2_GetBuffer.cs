/*
 * Serializes the settings held in Ajuste.Config into one ByteArray for Converter_185. Each numeric
 * setting is divided by its resolution step (0.1, 0.01 or 0.001), or taken as it is, then turned
 * into a 16-bit value by Convert.ToInt16 and appended. Arrays add one value per element, and
 * grouped settings come from the *_GetBuffer helpers of the same partial class. The order of the
 * Add calls sets where every field sits, so any code that reads this buffer relies on that exact
 * sequence.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        /// <summary>
        /// Builds the buffer in one pass with no branches, so the output depends only on the
        /// current Ajuste.Config. A null Config, or any null array read through .Length, throws a
        /// NullReferenceException before anything is returned. A value that is out of range throws
        /// an OverflowException from Convert.ToInt16, and the method then returns no buffer at all.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // Starts empty and only grows. Moving, adding or removing any Add call below shifts
            // the offset of every field that follows it.
            ByteArray bytes = new ByteArray();
            // Each array loop writes one 16-bit entry per element and writes no length prefix. The
            // number of entries therefore follows the array's current length: an empty array adds
            // nothing, and a longer array pushes every later field further along.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            // Dividing by 0.01 stores hundredths, so a ratio of 3.25 is written as 325.
            // Convert.ToInt16 rounds to the nearest integer rather than cutting off the fraction,
            // which absorbs the small floating-point error that division by 0.01 can cause, such
            // as 324.99999 becoming 325.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            // Thousandths scaling limits the range. The largest value that fits is 32.767, since
            // 32767 / 1000. A level of 32.768 gives 32768, which Convert.ToInt16 rejects with an
            // OverflowException.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            // Tenths scaling allows negative values: -5.5 / 0.1 gives -55. The range that fits is
            // -3276.8 to 3276.7.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            // Written unscaled. Values outside -32768 to 32767 overflow, and a fractional value is
            // rounded to the nearest whole number, with exact halves going to the even neighbour
            // (2.5 becomes 2, 3.5 becomes 4).
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));
            // BrakePressureOn comes before BrakePressureOff, and both are stored in tenths, so
            // 12.3 becomes 123.
            bytes.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));
            // The shifter flag block from ShifterFlags_GetBuffer is appended whole at this point,
            // between the brake pressures and the shifter voltage table.
            bytes.Add(ShifterFlags_GetBuffer());
            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            bytes.Add(Shifter_Position_Map_GetBuffer());
            bytes.Add(AutoGearboxFlags_GetBuffer());
            // Ten output configurations follow in a fixed order: solenoids 1 to 8, then PRESS,
            // then ACC. The time configurations further down use the same order, so both sequences
            // have to change together.
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            bytes.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));
            // The up map is written before the down map. Both are built by the same helper, so
            // they share one layout.
            bytes.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            bytes.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
            // The lockup group mixes three scales. Duty cycles and temperatures are stored in
            // tenths, ramps and disable times in thousandths, and the minimum gear and brake RPM
            // unscaled. A ramp of 0.25 is written as 250.
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flag block sits between Lockup_Brake_RPM and Lockup_Out_Frequency, and
            // readers expect it exactly there.
            bytes.Add(LockupFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));
            bytes.Add(AuxOutFlags5_GetBuffer());
            // The MapOut2 high and low values are in thousandths, RPM is unscaled and TPS is in
            // tenths. For example, high 1.2, low 0.3, RPM 4000 and TPS 25.5 are written as 1200,
            // 300, 4000 and 255.
            bytes.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            // Bracket and two-step times are stored in thousandths, which caps them at 32.767.
            // TwoStep_Cut_RPM_2 in between is an unscaled count.
            bytes.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));
            // One entry per duty value, each in tenths, so 37.5 is written as 375.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));
            bytes.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));
            // The two nitro return percentages are in tenths, and the VVTI initial delay below is
            // unscaled.
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            bytes.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));
            // These two values are read from the AlertasFlags member of Config, not from Config
            // itself, with pressure in thousandths and temperature in tenths.
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
            // Written unscaled, so a fractional value is rounded to a whole number here.
            bytes.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));
            // The Wstgt2 block mixes thousandths for targets, pressures and gains, tenths for TPS
            // limits, and hundredths for the off delay. An off delay of 1.5 is written as 150, and
            // a target of 1.5 as 1500.
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // The Wstgt2 flag block separates the CO2 bottle pressure from the maximum MAP
            // pressure fields.
            bytes.Add(Wstgt2Flags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // Per-gear fast targets, one entry per element in thousandths, followed directly by
            // the AuxOutFlags6 block.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));
            bytes.Add(AuxOutFlags6_GetBuffer());
            // The ALS group: TPS and ETC opening in tenths, RPM and ignition cut unscaled,
            // timeout, delay and ramp in hundredths, lambda and wastegate targets in thousandths.
            // A timeout of 2.5 is written as 250.
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            // The gear change manager flags come before the per-gear tables that follow.
            bytes.Add(Gearchgmngr_Flags_GetBuffer());
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // Written unscaled, unlike the ETC openings in tenths elsewhere in this method, so 30
            // is sent as 30.
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            // These maximum RPM, maximum TPS and minimum TPS values are written unscaled. The
            // second power reduction step that follows goes back to tenths for ignition and
            // thousandths for duration.
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));
            // Compressor pressures are stored in thousandths, so at most 32.767 fits. Minimum on
            // and off times are stored in hundredths.
            bytes.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));
            // The EGate flag block goes in front of the EGate scalar settings that follow.
            bytes.Add(EGateCtrlFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            // The map-control gains are unscaled, and the overheat alert value after them is in
            // tenths.
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            // One entry per gear, in thousandths, like the other fast-gear target tables.
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }
            // The offset is in hundredths. Initial percentage, integral windup and derivative dead
            // band are written unscaled.
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            // External control thresholds: RPM unscaled, MAP in thousandths, TPS in tenths. The
            // PWM pulse count for the tachometer is unscaled.
            bytes.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));
            // One entry per position, in tenths, so 12.5 is written as 125.
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                bytes.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }
            // The reaction and preload RPM values are unscaled, the TPS minimum is in tenths and
            // the MAP minimum is in thousandths.
            bytes.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
            // The alert output enable block sits between the preload MAP minimum and the fuel tank
            // capacity.
            bytes.Add(AlertOutputEnable_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));
            bytes.Add(EngineFlags2_GetBuffer());
            // The consumption factor and fuel density are in thousandths, so a density of 0.745 is
            // written as 745. The EngineFlags2 and AuxOutFlags7 blocks are placed around them.
            bytes.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));
            bytes.Add(AuxOutFlags7_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));
            // All throttle-stop and pre-staging timers are in thousandths, giving a range of up to
            // 32.767 each.
            bytes.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));
            // The intermediate maps follow the same up-then-down order as the main output maps.
            bytes.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            bytes.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));
            // Compensation and detection timers are written unscaled, one entry per element.
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++) bytes.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));
            bytes.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));
            // Battery voltage limits are in hundredths, so 14.4 becomes 1440. The delta RPM and
            // engine temperature time are unscaled, and the temperatures are in tenths.
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));
            // The MAF table block is written before MAF_RowQtt, so a reader meets the row count
            // only after the table data.
            bytes.Add(MAFTable_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));
            // The ETC limits, logger start TPS and compensation below are in tenths, and the boost
            // add and remove values are in thousandths.
            bytes.Add(Convert.ToInt16(Ajuste.Config.NoWake_ETC_Comp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.DtLoggerStartTPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlAddBoost / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlRemoveBoost / 0.001));
            // The forward delay is stored in tenths.
            bytes.Add(Convert.ToInt16(Ajuste.Config.PWC_ForwardDelay / 0.1));

            // Time configurations in the same solenoid order as the output configurations above: 1
            // to 8, PRESS, ACC.
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1));
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2));
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3));
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4));
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5));
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6));
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7));
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8));
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS));
            bytes.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC));
            // The PWM block comes before the launch control minimum values.
            bytes.Add(AutoGearBox_PWM_GetBuffer());
            // The minimum TPS and minimum brake pressure are in tenths.
            bytes.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinTPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));

            // The last field is the maximum traction torque in tenths, so 250.5 is written as
            // 2505.
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Torque / 0.1));

            // Returns the buffer that was filled. The method keeps no copy, so the caller receives
            // the only reference created here.
            return bytes;
        }
    }
}
