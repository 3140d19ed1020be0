/*
 * Serializes the settings held in Ajuste.Config into one ByteArray by appending scaled 16-bit
 * integers and packed flag words in a fixed order. Config_V2_GetBuffer sets the whole layout. It
 * walks the gear controller, shifter, automatic gearbox, valve control and external control
 * settings. It hands each group of booleans to a helper that packs them into a BitArray and
 * converts it with BitMisc.FromReverseBitArray. Helpers that take a parameter are called several
 * times with different config objects and emit the same layout each time. All values are only read
 * from the shared Ajuste.Config, so the output depends on that state when the method is called.
 */
using System;
using System.Collections;

using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters;

public partial class Converter_167 : IConverter
{
    #region  Methods ------------------------------------------------------------------------------

    /// <summary>
    /// Builds the complete configuration buffer. Each value's position depends only on the order of
    /// the Add calls and on the lengths of the arrays looped over. Inserting, removing or
    /// reordering a line, or changing an array's length in the config, therefore shifts every value
    /// after it. Fractional settings are divided by their resolution (0.1, 0.01 or 0.001) and
    /// passed to Convert.ToInt16. For a double, that rounds to the nearest integer with ties to
    /// even (12.5 becomes 12, 13.5 becomes 14) and throws OverflowException outside -32768 to
    /// 32767.
    /// </summary>
    private ByteArray Config_V2_GetBuffer()
    {
        var Buffer = new ByteArray();

        #region "Gear Controller"

        // Each gear array writes one value per element in index order, so the count written equals
        // the array's Length. An empty array writes nothing and the next field moves up. Unscaled
        // values still get the Int16 range check, so an RPM above 32767 throws.
        for (var i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i])); // GearRPMDrop_uint16_1
        // Ratios are stored in hundredths: a ratio of 3.54 becomes 354. A ratio above 327.67 falls
        // outside the Int16 range and the conversion throws.
        for (var i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01)); // GearSpeedRatio_uint16_1
        // Analog levels are stored in thousandths, which caps them at 32.767; a level of 4.5
        // becomes 4500.
        for (var i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001)); // ShifterAnalog_uint16_1
        for (var i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i])); // GearChangeOutRpm_uint16_1
        for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i])); // ShiftAlertRpmGear_uint16_1
        for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i])); // GearCtrl_Cut_Duration_uint16_1
        // Ignition values are stored in tenths and are signed, so -2.5 becomes -25. The division
        // can leave binary fraction error: 0.3 / 0.1 evaluates to 2.9999999999999996, and the
        // rounding in Convert.ToInt16 writes 3 instead of truncating to 2.
        for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1)); // GearCtrl_Cut_Ign_uint16_1
        for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i])); // GearCtrl_Cut_Level_uint16_1
        // Per-gear targets are stored in thousandths: 1.2 becomes 1200.
        for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001)); // WSTGT_Target_Fast_Gear_01_int16_3

        // The power-reduction arrays follow the gear-controller arrays above. Duration and cut are
        // written unscaled and ignition in tenths, the same pattern the cut arrays use.
        for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i])); // GearChangeOut_PowerRed_Dur_uint16_1
        for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1)); // GearChangeOut_PowerRed_Ign_01
        for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i])); // GearChangeOut_PowerRed_Cut_uint16_1
        for (var i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i])); // GearDetect_Delay_NEW_uint16_1
        // TractionCtrl_Gear_Map is written the same way, one unscaled value per element, and
        // closes the per-gear arrays.
        for (var i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i])); // TractionCtrl_Gear_Map_uint16_1
        // Two single values end the gear-controller section; pressures are in tenths, so 12.5
        // becomes 125.
        Buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1)); // BrakePressureOn_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1)); // BrakePressureOff_01

        #endregion

        #region "Shifter"

        // The shifter section starts with its flag word, then the voltage table, then one flag
        // word per position-map item.
        Buffer.Add(ShifterFlags_GetBuffer());
        // Voltages are stored in thousandths: 2.5 becomes 2500, and anything above 32.767 throws.
        for (var i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001)); // Shifter_Analog_Volts_uint16_1
        Buffer.Add(Shifter_Position_Map_GetBuffer());

        #endregion

        #region "Automatic Gearbox"

        // The automatic gearbox section starts with its flag word. Ten output configs follow in
        // fixed order: solenoids 1 to 8, then PRESS and ACC. Each config adds a flag word, a
        // frequency and a ramp time.
        Buffer.Add(AutoGearboxFlags_GetBuffer());
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
        Buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));
        // The upshift map comes before the downshift map. Both go through the same helper, so
        // swapping these two lines would swap the tables without changing the buffer length.
        Buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
        Buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));
        // One value per element; the number written comes from each array's own Length.
        for (var i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i])); // AutoGearbox_RPM_Max;
        for (var i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i])); // AutoGearbox_Speed_Min
        // Lockup duty cycles are in tenths and ramps in thousandths, so a ramp of 0.35 becomes
        // 350.
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1)); // Lockup_DC_Min_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1)); // Lockup_DC_Max_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001)); // Lockup_Ramp_On_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001)); // Lockup_Ramp_Off_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min)); // Lockup_Gear_Min
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1)); // Lockup_EngTemp_Min_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1)); // Lockup_TransTemp_Min_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1)); // Lockup_TransTemp_Force_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001)); // Lockup_Up_DisTime_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001)); // Lockup_Down_DisTime_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM)); // Lockup_Brake_RPM
        // The lockup flag word sits between the brake RPM and the output frequency, in the middle
        // of the plain values.
        Buffer.Add(LockupFlags_GetBuffer());
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency)); // Lockup_Out_Frequency
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001)); // AutoGearbox_Change_MinTmr_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001)); // Shifter_Anl_Window_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min)); // GearChangeOut_Cut_RPM_Min
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1)); // AutoGearbox_2step_OilPress_Ctrl_01
        // Another packed flag word is placed in the middle of the list, ahead of the MapOut2
        // values.
        Buffer.Add(AuxOutFlags5_GetBuffer());
        Buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001)); // MapOut2_HiVal_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001)); // MapOut2_LoVal_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM)); // MapOut2_RPM
        Buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1)); // MapOut2_TPS_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001)); // Bracket_Bump_UP_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001)); // Bracket_Bump_DN_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001)); // Bracket_SuperBump_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001)); // TwoStep_Launch_Delay_2_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2)); // TwoStep_Cut_RPM_2
        Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001)); // TwoStep_Cut_RPM_2_Time_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001)); // Bracket_Self_Time_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001)); // Bracket_Opp_Time_01
        // PWM duties are stored in tenths: 37.5 becomes 375.
        for (var i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1)); // Shifter_PWM_Duty_uint16_1
        // The transbrake map uses its own helper, but each item has the same layout as the up and
        // down maps: one flag word with solenoids in bits 0 to 7.
        Buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1)); // Idle_AutoGearbox_Corr
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1)); // Shifter_PWM_Window
        for (var i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i])); // AutoGearbox_Downshift_Speed_Max
        Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001)); // TwoStep_Cut_P_Gain_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001)); // TwoStep_Cut_I_Gain_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain)); // TwoStep_Cut_D_Gain_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1)); // Nitro1_PedalingReturnPerc_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1)); // Nitro2_PedalingReturnPerc_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1)); // LineLock_Tps_Min_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay)); // VVTI_InitialDelay
        Buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1)); // VVTI_AcionarAcimaDe_Temp
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM)); // Starter_Btn_RPM
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout)); // Starter_Btn_Timeout
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001)); // AutoGearbox_Gear_Min_Timer_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001)); // AutoGearbox_Gear_Sustain_Timer_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1)); // AutoGearbox_Gear_Sustain_TPS_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1)); // GearChange_Out_TPS_Min_01
        // These two values are read from the AlertasFlags sub-object rather than directly from
        // Config. They are still scaled like plain numbers, not packed as bits.
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001)); // PanVacuummPressLost_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1)); // EGT_CylOverheat_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1)); // P2P_ETC_Opening_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001)); // P2P_Timeout_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time)); // Inj_Lambda_GearProt_Time
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001)); // Wstgt2_Target_Single_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1)); // Wstgt2_MinTPS_Value_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001)); // Wstgt2_MinMAP_Value_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1)); // Wstgt2_Progout_MinTPS_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1)); // Wstgt2_Progout_MaxTPS_01
        // The off delay is in hundredths, unlike the surrounding Wstgt2 targets in thousandths, so
        // 0.5 becomes 50 here.
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01)); // Wstgt2_Off_Delay_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001)); // Wstgt2_Target_Burnout_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001)); // Wstgt2_Target_TwoStep_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001)); // Wstgt2_Target_ThreeStep_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001)); // Wstgt2_Boostp_Increment_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq)); // Wstgt2_Output_Freq
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001)); // Wstgt2_P_Gain_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001)); // Wstgt2_I_Gain_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001)); // Wstgt2_D_Gain_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001)); // Wstgt2_Co2Bottle_Press
        // The Wstgt2 flag word goes after the CO2 bottle pressure and before the maximum MAP
        // pressure values.
        Buffer.Add(Wstgt2Flags_GetBuffer());
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001)); // Wstgt2_Max_MapPress
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001)); // Wstgt2_Max_MapPress_TwoStep
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001)); // Wstgt2_Target_Fast_Single_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001)); // Wstgt2_Target_PreLaunch_01
        // Per-gear targets are in thousandths, one per element.
        for (var i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001)); // Wstgt2_Target_Fast_Gear_01
        Buffer.Add(AuxOutFlags6_GetBuffer());
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1)); // ALS_TPS_Max_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min)); // ALS_RPM_Min
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1)); // ALS_Ign_Timing_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut)); // ALS_Ign_Cut
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1)); // ALS_Inj_Comp_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1)); // ALS_ETC_Opening_01
        // ALS times are in hundredths: 1.5 becomes 150.
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01)); // ALS_Timeout_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01)); // ALS_Delay_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001)); // Lambda_ALS_Target_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001)); // Wstgt1_ALS_Target_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001)); // Wstgt2_ALS_Target_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01)); // ALS_Ramp_Time_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1)); // Alert_MinOilPress_RPM_Time
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01)); // Gearchgmngr_Lock_Time_01
        // The gear-change manager's flags come before its upshift block. The upshift and downshift
        // blocks each write four per-gear arrays followed by a delay and an out-pulse. The
        // downshift block then adds ETC, limit and second power-reduction values that the upshift
        // block lacks.
        Buffer.Add(Gearchgmngr_Flags_GetBuffer());
        for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i])); // Gearchgmngr_UP_Auto_RPM_Gear
        // Durations are in thousandths: 0.05 becomes 50.
        for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001)); // Gearchgmngr_UP_PwrRed_Dur
        for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1)); // Gearchgmngr_UP_PwrRed_Ign
        for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i])); // Gearchgmngr_UP_PwrRed_Cut
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001)); // Gearchgmngr_UP_PwrRed_Delay_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01)); // Gearchgmngr_UP_Out_Pulse_01
        for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i])); // Gearchgmngr_DN_Auto_RPM_Gear
        for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001)); // Gearchgmngr_DN_PwrRed_Dur
        for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1)); // Gearchgmngr_DN_PwrRed_Ign
        for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i])); // Gearchgmngr_DN_PwrRed_Cut
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay /
                                   0.001)); // Gearchgmngr_DN_PwrRed_Delay_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01)); // Gearchgmngr_DN_Out_Pulse_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening)); // Gearchgmngr_DN_ETC_Opening
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001)); // Gearchgmngr_DN_ETC_Timeout_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max)); // Gearchgmngr_DN_RPM_Max
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max)); // Gearchgmngr_DN_TPS_Max
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min)); // Gearchgmngr_DN_PwrRed_TPS_Min
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1)); // Gearchgmngr_DN_PwrRed2_Ign_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut)); // Gearchgmngr_DN_PwrRed2_Cut
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001)); // Gearchgmngr_DN_PwrRed2_Dur_01
        // Air compressor pressures are in thousandths and its on/off times in hundredths, all
        // appended inside the automatic gearbox region.
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001)); // AirCompressor_Press_Min_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001)); // AirCompressor_Press_Max_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01)); // AirCompressor_ON_MinTime_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01)); // AirCompressor_OFF_MinTime_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1)); // Gearchgmngr_DN_Schedule_TPS_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001)); // Gearchgmngr_DN_Schedule_Timeout_01

        #endregion

        #region "Electronic Valve Control"

        // The valve control section opens with its flag word. Targets follow in thousandths and
        // positions in hundredths. Then come the output frequency, PID gains and dead band for
        // gate 1, the same for gate 2, and the map controller gains.
        Buffer.Add(EGateCtrlFlags_GetBuffer());
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1)); // EGateCtrl_IdlePos_TPS_Value_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01)); // EGateCtrl_IdlePos_Value_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001)); // EGateCtrl_Target_Single_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001)); // EGateCtrl_Target_Burnout_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001)); // EGateCtrl_Target_TwoStep_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001)); // EGateCtrl_Target_ThreeStep_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001)); // EGateCtrl_BoostP_Increment_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001)); // EGateCtrl_Target_PreLaunch_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001)); // EGateCtrl_Target_ALS_01
        // Frequencies and gains are written unscaled. If a gain is held as a double,
        // Convert.ToInt16 still rounds it, so 2.6 would be stored as 3.
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq)); // EGate1CtrlPos_Output_Freq
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain)); // EGate1CtrlPos_P_Gain
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain)); // EGate1CtrlPos_I_Gain
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain)); // EGate1CtrlPos_D_Gain
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01)); // EGate1Ctrl_DeadBandPos_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq)); // EGate2CtrlPos_Output_Freq
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain)); // EGate2CtrlPos_P_Gain
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain)); // EGate2CtrlPos_I_Gain
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain)); // EGate2CtrlPos_D_Gain
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01)); // EGate2Ctrl_DeadBandPos_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain)); // EGateCtrlMap_P_Gain
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain)); // EGateCtrlMap_I_Gain
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain)); // EGateCtrlMap_D_Gain
        Buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1)); // Alert_EGate_Overheat_Val_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001)); // EGateCtrl_Target_Fast_Single_01
        // Per-gear targets are in thousandths, one per element.
        for (var i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001)); // EGateCtrl_Target_Fast_Gear_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01)); // EGateCtrl_Offset_Value_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value)); // EGateCtrl_CtrlInitPerc_Value
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value)); // EGateCtrl_IntegralWindUp_Value
        Buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value)); // EGateCtrl_D_Deadband_Value

        #endregion

        // The external control and ignition position values follow the valve control region
        // directly and end the buffer.
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM)); // ExtCtrl_RPM
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001)); // ExtCtrl_MAP_01
        Buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1)); // ExtCtrl_TPS_01
        Buffer.Add((Convert.ToInt16(Ajuste.Config.TacoPwmPulses))); // Taco_PWM_Pulses
        // Positions are stored in tenths and are signed, so -10.5 becomes -105.
        for (var i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1)); // ExtIgn_Position_int16_1

        // A new buffer is created on each call and is returned only after every section has been
        // appended.
        return Buffer;
    }

    /// <summary>
    /// Packs the shifter mode and the shifter booleans into a 32-bit BitArray. Only bits 0 to 15
    /// are set; bits 16 to 31 always stay false.
    /// </summary>
    private ByteArray ShifterFlags_GetBuffer()
    {
        var Buffer = new ByteArray();
        var flags = new BitArray(32, false);

        // ShifterMode is range-checked as Int16, widened to int and expanded into 32 bits, of
        // which only the two lowest are read. Higher mode bits are dropped, so a mode of 5 (binary
        // 101) is written the same as 1.
        var shifterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
        // The two mode bits are stored swapped: mode 1 sets only flag bit 1, mode 2 sets only flag
        // bit 0, and mode 3 sets both.
        flags.Set(0, shifterMode[1]);
        flags.Set(1, shifterMode[0]);
        // Bits 2 to 10 enable positions P, N, R, D, S, 1, 2, 3 and 4 in that order; bits 11 to 15
        // hold the input inversion switches.
        flags.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
        flags.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
        flags.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
        flags.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
        flags.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
        flags.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
        flags.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
        flags.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
        flags.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
        flags.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
        flags.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
        flags.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
        flags.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
        flags.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

        // BitMisc.FromReverseBitArray turns the bit array into the appended value, so moving a Set
        // call to another index moves that flag within the output.
        var arr = BitMisc.FromReverseBitArray(flags);
        Buffer.Add(arr);
        return Buffer;
    }

    /// <summary>
    /// Writes one flag word per position-map item, in item order; with no items nothing is
    /// appended.
    /// </summary>
    private ByteArray Shifter_Position_Map_GetBuffer()
    {
        var Buffer = new ByteArray();
        for (var i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
        {
            // A fresh 16-bit array per item keeps entries independent. Bits 0 to 3 carry sensors A
            // to D, and bits 4 to 15 are always false.
            var positionMapFlags = new BitArray(16, false);
            positionMapFlags.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
            positionMapFlags.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
            positionMapFlags.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
            positionMapFlags.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);
            var arr = BitMisc.FromReverseBitArray(positionMapFlags);
            Buffer.Add(arr);
        }

        return Buffer;
    }

    /// <summary>
    /// Packs the automatic gearbox booleans into the low five bits of a 16-bit array; bits 5 to 15
    /// are always false.
    /// </summary>
    private ByteArray AutoGearboxFlags_GetBuffer()
    {
        var Buffer = new ByteArray();
        var flags = new BitArray(16, false);

        flags.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
        flags.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
        flags.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
        // Only the bit that BitMisc.GetBit returns for position 0 of Drive1to4_Mode is stored, so
        // any higher bits of that mode are dropped here.
        flags.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
        flags.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

        var arr = BitMisc.FromReverseBitArray(flags);
        Buffer.Add(arr);
        return Buffer;
    }

    /// <summary>
    /// Emits the layout for one gearbox output. First comes a flag word with Enabled in bit 0 and
    /// Inverted in bit 1, then the frequency unscaled, then the ramp time in thousandths.
    /// Config_V2_GetBuffer calls this ten times in a row, so changes here repeat across that whole
    /// block.
    /// </summary>
    private ByteArray AutoGearboxOutConfig_GetBuffer(
        FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutConfig autoGearboxOut)
    {
        var Buffer = new ByteArray();
        var flags = new BitArray(16, false);

        flags.Set(0, autoGearboxOut.Enabled);
        flags.Set(1, autoGearboxOut.Inverted);

        var arr = BitMisc.FromReverseBitArray(flags);
        Buffer.Add(arr);
        Buffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
        // A ramp time of 0.2 is written as 200; above 32.767 the conversion throws.
        Buffer.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
        return Buffer;
    }

    /// <summary>
    /// Writes one flag word per map item, with solenoids 1 to 8 in bits 0 to 7 and bits 8 to 15
    /// false. The item count sets the table length, and an empty map writes nothing.
    /// </summary>
    private ByteArray AutoGearboxOutMap_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap)
    {
        var Buffer = new ByteArray();
        for (var i = 0; i < autoGearboxOutMap.Items.Length; i++)
        {
            var flags = new BitArray(16, false);
            flags.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
            flags.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
            flags.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
            flags.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
            flags.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
            flags.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
            flags.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
            flags.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
            var arr = BitMisc.FromReverseBitArray(flags);
            Buffer.Add(arr);
        }

        return Buffer;
    }

    /// <summary>
    /// Uses the same per-item layout as AutoGearboxOutMap_GetBuffer but takes the transbrake type.
    /// Changing the bit assignment in one helper does not change the other.
    /// </summary>
    private ByteArray AutoGearboxOutMap_Transb_GetBuffer(
        FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb)
    {
        var Buffer = new ByteArray();
        for (var i = 0; i < autoGearboxOutTransb.Items.Length; i++)
        {
            var flags = new BitArray(16, false);
            flags.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
            flags.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
            flags.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
            flags.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
            flags.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
            flags.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
            flags.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
            flags.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);
            var arr = BitMisc.FromReverseBitArray(flags);
            Buffer.Add(arr);
        }

        return Buffer;
    }

    #endregion
}
