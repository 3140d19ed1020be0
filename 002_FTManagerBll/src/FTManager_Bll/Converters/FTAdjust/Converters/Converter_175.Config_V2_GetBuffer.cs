/*
 * Serializes the settings held in Ajuste.Config into one ByteArray. Config_V2_GetBuffer walks a
 * long fixed sequence of settings. Single values and array elements go through Convert.ToInt16;
 * fractional ones are first divided by 0.1, 0.01 or 0.001, so they are stored as fixed-point whole
 * numbers with one, two or three implied decimals. Grouped settings such as flag sets, gearbox
 * output configs, shift maps and the MAF table come from sibling _GetBuffer methods of the same
 * class and are appended whole at their place in the sequence. Nothing marks where one value ends,
 * so the order of the Add calls and the lengths of the arrays alone decide where each setting
 * lands.
 */
using System;


using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {
        #region [ Propriedades ]

        #endregion

        /// <summary>
        /// Builds the result only by appending to one local buffer in a fixed order; it writes
        /// nothing else, so its only output is the returned ByteArray. A fractional value is
        /// divided by its step size and then rounded by Convert.ToInt16. That rounds to the nearest
        /// whole number and sends exact halves to the even neighbour, so 2.5 becomes 2 and 3.5
        /// becomes 4. If a scaled result falls outside -32768 to 32767, Convert.ToInt16 throws
        /// OverflowException. Nothing here catches it, so the call fails and the partly filled
        /// buffer never reaches the caller.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // A new buffer is created on every call and is reachable only through the return
            // value, so separate calls never share data, and each call reflects Ajuste.Config as
            // it stands while the method runs. The buffer holds values only, with no markers, so
            // inserting, removing or reordering any Add below shifts every later value. The same
            // shift happens when an array such as GearRPMDrop_NEW changes length: each loop adds
            // exactly one entry per element, an empty array adds none, and a null array throws
            // NullReferenceException when its Length is read.
            ByteArray buffer = new ByteArray();

            // GearRPMDrop_NEW
            for (int x = 0; x < Ajuste.Config.GearRPMDrop_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[x]));

            // GearSpeedRatio_NEW
            for (int x = 0; x < Ajuste.Config.GearSpeedRatio_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[x] / 0.01));

            // GearAnalogLevels_NEW
            for (int x = 0; x < Ajuste.Config.GearAnalogLevels_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[x] / 0.001));

            // GearChangeOutRpm_NEW
            for (int x = 0; x < Ajuste.Config.GearChangeOutRpm_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[x]));

            // ShiftAlertRpmGear_NEW
            for (int x = 0; x < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[x]));

            // GearCtrl_Cut_Duration_NEW
            for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[x]));

            // GearCtrl_Cut_Ign_NEW
            for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[x] / 0.1));

            // GearCtrl_Cut_Level_NEW
            for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[x]));

            // WSTGT_Target_Fast_Gear_NEW
            for (int x = 0; x < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[x] / 0.001));

            //GearChangeOut_PowerRed_Dur_NEW
            for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[x]));

            // GearChangeOut_PowerRed_Ign_NEW
            for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[x] / 0.1));

            // GearChangeOut_PowerRed_Cut_NEW
            for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[x]));

            // GearDetect_Delay_NEW
            for (int x = 0; x < Ajuste.Config.GearDetect_Delay_NEW.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[x]));

            // TractionCtrl_Gear_Map
            for (int x = 0; x < Ajuste.Config.TractionCtrl_Gear_Map.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[x]));

            // Scaled by 0.1, so one stored unit is a tenth: a pressure of 12.3 divides to a double
            // at or very near 123, and Convert.ToInt16 rounds it to 123. Rounding matters here
            // because 0.1 has no exact binary form. For example, 0.3 / 0.1 evaluates to
            // 2.9999999999999996, which a plain (short) cast would truncate to 2, while
            // Convert.ToInt16 returns 3. The largest value this scale can carry is 3276.7;
            // anything above that overflows and aborts the method.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            // Added directly after BrakePressureOn with the same tenth scale, so the two brake
            // thresholds are consecutive entries. A value of 8.0 becomes 80, and a negative value
            // such as -1.5 becomes -15 because Int16 is signed. Swapping these two lines would
            // swap the stored thresholds without any error, since the values carry no labels.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));
            // ShifterFlags_GetBuffer supplies a whole block, which is appended here as returned,
            // between the brake pressures and the Shifter_Analog_Volts entries. No scaling or
            // Convert.ToInt16 is applied at this level. The block's size is whatever that method
            // produces, so a change there moves Shifter_Analog_Volts and everything after it. The
            // same holds for every other _GetBuffer call below, including
            // AutoGearboxOutConfig_GetBuffer, which is called ten times in a fixed order
            // (solenoids 1 to 8, then PRESS, then ACC).
            buffer.Add(ShifterFlags_GetBuffer());

            //Shifter_Analog_Volts
            for (int x = 0; x < Ajuste.Config.Shifter_Analog_Volts.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[x] / 0.001));

            //Shifter_Position_Map
            buffer.Add(Shifter_Position_Map_GetBuffer());

            // GearboxFlags
            buffer.Add(AutoGearboxFlags_GetBuffer());

            // AutoGearboxOut_Cfg_Sol_1
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));

            // AutoGearboxOut_Cfg_Sol_2
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));

            // AutoGearboxOut_Cfg_Sol_3
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));

            // AutoGearboxOut_Cfg_Sol_4
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));

            // AutoGearboxOut_Cfg_Sol_5
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));

            // AutoGearboxOut_Cfg_Sol_6
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));

            // AutoGearboxOut_Cfg_Sol_7
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));

            // AutoGearboxOut_Cfg_Sol_8
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));

            // AutoGearboxOut_Cfg_PRESSURE_RELEASE
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));

            // AutoGearboxOut_Cfg_ACC
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // AutoGearboxOut_Map_Up
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));

            // AutoGearboxOut_Map_Down
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            // AutoGearbox_RPM_Max
            for (int x = 0; x < Ajuste.Config.AutoGearbox_RPM_Max.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[x]));

            // AutoGearbox_Speed_Min
            for (int x = 0; x < Ajuste.Config.AutoGearbox_Speed_Min.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[x]));

            // Lockup_DC_Min
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));

            // Lockup_DC_Max
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));

            // Lockup_Ramp_On
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));

            // Lockup_Ramp_Off

            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));

            // Lockup_Gear_Min
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));

            // Lockup_EngTemp_Min
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));

            // Lockup_TransTemp_Min
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));

            // Lockup_TransTemp_Force
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));

            // Lockup_Up_DisTime
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));

            // Lockup_Down_DisTime
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));

            // Lockup_Brake_RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));

            // Lockup Flags
            buffer.Add(LockupFlags_GetBuffer());

            // Lockup_Out_Frequency
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            // AutoGearbox_Change_MinTmr
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));

            // Shifter_Anl_Window
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));

            // GearChangeOut_Cut_RPM_Min
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));

            //AutoGearbox_2step_OilPress_Ctrl
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            //AuxOutFlags5       
            buffer.Add(AuxOutFlags5_GetBuffer());

            //MapOut2_HiVal     
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));

            //MapOut2_LoVal
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));

            //MapOut2_RPM       
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));

            //MapOut2_TPS   
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));

            //Bracket_Bump_UP   
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));

            //Bracket_Bump_DN
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));

            //Bracket_SuperBump 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));

            //TwoStep_Launch_Delay_2        
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));

            //TwoStep_Cut_RPM_2 
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));

            //TwoStep_Cut_RPM_2_Time    
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));

            //Bracket_Self_Time 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));

            //Bracket_Opp_Time  
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            //Shifter_PWM_Duty  
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
            {
                // Each duty value is stored in tenths, one entry per element of Shifter_PWM_Duty:
                // a duty of 55.5 becomes 555, and 100 becomes 1000. This loop counts with i
                // instead of x but still steps from 0 to Length - 1. The array length therefore
                // decides how many entries separate Bracket_Opp_Time from the
                // AutoGearboxOut_Map_Transb block that follows. A duty above 3276.7 would overflow
                // Int16 and abort the whole method.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));
            }

            //AutoGearboxOut_Map_Transb      
            buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            //Idle_AutoGearbox_Corr      
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));

            //Shifter_PWM_Window 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            //AutoGearbox_Downshift_Speed_Max
            for (int x = 0; x < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[x]));

            //TwoStep_Cut_P_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));

            //TwoStep_Cut_I_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));

            //TwoStep_Cut_D_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            //Nitro1_PedalingReturnPerc 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));

            //Nitro2_PedalingReturnPerc 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            //LineLock_Tps_Min  
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            //VVTI_InitialDelay 
            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));

            //VVTI_AcionarAcimaDe_Temp      
            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));

            //Starter_Btn_RPM   
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));

            //Starter_Btn_Timeout       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            //AutoGearbox_Gear_Min_Timer
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));

            //AutoGearbox_Gear_Sustain_Timer    
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));

            //AutoGearbox_Gear_Sustain_TPS      
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));

            //GearChange_Out_TPS_Min    
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            //AlertasFlags_PanVacuummPressLost       
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));

            //AlertasFlags_EGT_CylOverheat       
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

            //P2P_ETC_Opening   
            buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));

            //P2P_Timeout       
            buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));

            //Inj_Lambda_GearProt_Time  
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));

            //Wstgt2_Target_Single      
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));

            //Wstgt2_MinTPS_Value       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));

            //Wstgt2_MinMAP_Value       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));

            //Wstgt2_Progout_MinTPS     
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));

            //Wstgt2_Progout_MaxTPS     
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));

            //Wstgt2_Off_Delay       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));

            //Wstgt2_Target_Burnout     
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));

            //Wstgt2_Target_TwoStep     
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));

            //Wstgt2_Target_ThreeStep   
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));

            //Wstgt2_Boostp_Increment   
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));

            //Wstgt2_Output_Freq    
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));

            //Wstgt2_P_Gain         
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));

            //Wstgt2_I_Gain         
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));

            //Wstgt2_D_Gain         
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));

            //Wstgt2_Co2Bottle_Press        
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));

            //Wstgt2_Flags       
            buffer.Add(Wstgt2Flags_GetBuffer());

            //Wstgt2_Max_MapPress       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));

            //Wstgt2_Max_MapPress_TwoStep       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));

            //Wstgt2_Target_Fast_Single     
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));

            //Wstgt2_Target_PreLaunch       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));

            //Wstgt2_Target_Fast_Gear       
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
            {
                // Each gear target is stored in thousandths, so 1.25 becomes 1250 and 0.8 becomes
                // 800. At this scale an entry can only hold about -32.768 to 32.767; a target of
                // 33.0 would compute 33000 and throw OverflowException. The number of entries
                // equals Wstgt2_Target_Fast_Gear_NEW.Length, and these entries end the Wstgt2
                // group before the AuxOutFlags6 block is appended.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));
            }

            //AuxOutFlags6       
            buffer.Add(AuxOutFlags6_GetBuffer());

            //ALS_TPS_Max           
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));

            //ALS_RPM_Min           
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));

            //ALS_Ign_Timing        
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));

            //ALS_Ign_Cut           
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));

            //ALS_Inj_Comp          
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));

            //ALS_ETC_Opening       
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));

            //ALS_Timeout           
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));

            //ALS_Delay             
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));

            //Lambda_ALS_Target     
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));

            //Wstgt1_ALS_Target     
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));

            //Wstgt2_ALS_Target     
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));

            //ALS_Ramp_Time         
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));

            // Alert_MinOilPress_RPM_Time
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            //Gearchgmngr_Lock_Time     
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));

            //Gearchgmngr_Flags         
            buffer.Add(Gearchgmngr_Flags_GetBuffer());

            // Gearchgmngr_UP_Auto_RPM_Gear
            for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[x]));

            //Gearchgmngr_UP_PwrRed_Dur
            for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[x] / 0.001));

            //Gearchgmngr_UP_PwrRed_Ign
            for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[x] / 0.1));

            //Gearchgmngr_UP_PwrRed_Cut
            for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[x]));

            //Gearchgmngr_UP_PwrRed_Delay    
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));

            //Gearchgmngr_UP_Out_Pulse
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));

            //Gearchgmngr_DN_Auto_RPM_Gear
            for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[x]));

            //Gearchgmngr_DN_PwrRed_Dur
            for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[x] / 0.001));

            //Gearchgmngr_DN_PwrRed_Ign
            for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[x] / 0.1));

            //Gearchgmngr_DN_PwrRed_Cut
            for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[x]));

            //Gearchgmngr_DN_PwrRed_Delay      
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));

            //Gearchgmngr_DN_Out_Pulse         
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // This line starts a run of five downshift settings, to Gearchgmngr_DN_PwrRed_TPS_Min,
            // that have no section comments. Gearchgmngr_DN_ETC_Opening goes to Convert.ToInt16
            // unscaled, so it is carried in whole units: 35 stays 35. If the field holds a
            // fraction, 35.6 is rounded to 36 and an exact half such as 34.5 goes to the even
            // neighbour, 34.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            // The only value among these five with a scale: dividing by 0.001 turns a timeout of
            // 1.5 into 1500, so the stored unit is one thousandth of the field's own unit. The
            // largest timeout that fits is therefore about 32.767 before Convert.ToInt16
            // overflows.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            // Stored unscaled, so an RPM limit of 6500 is written as 6500. Only the Int16 range
            // bounds it at 32767; a negative value is written as a negative Int16, since no sign
            // or limit check happens here beyond Convert.ToInt16's own range check.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            // Converted without a scale factor, so 80 is written as 80, and a fraction such as
            // 80.4 is rounded to 80. The stored value is in the field's own unit.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            // Also unscaled, and the last of the five bare downshift lines. The PwrRed2 trio that
            // follows mixes scales: its ignition value uses tenths (-2.5 becomes -25), its cut
            // value is unscaled, and its duration uses thousandths (0.25 becomes 250).
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));

            //Gearchgmngr_DN_PwrRed2_Ign       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));

            //Gearchgmngr_DN_PwrRed2_Cut       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));

            //Gearchgmngr_DN_PwrRed2_Dur       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            //AirCompressor_Press_Min       
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));

            //AirCompressor_Press_Max       
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));

            //AirCompressor_ON_MinTime      
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));

            //AirCompressor_OFF_MinTime     
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

            //Gearchgmngr_DN_Schedule_TPS      
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));

            //Gearchgmngr_DN_Schedule_Timeout        
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            //EGateCtrl_Flags        
            buffer.Add(EGateCtrlFlags_GetBuffer());

            //EGateCtrl_IdlePos_TPS_Value        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));

            //EGateCtrl_IdlePos_Value        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));

            //EGateCtrl_Target_Single        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));

            //EGateCtrl_Target_Burnout        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));

            //EGateCtrl_Target_TwoStep        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));

            //EGateCtrl_Target_ThreeStep        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));

            //EGateCtrl_BoostP_Increment        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));

            //EGateCtrl_Target_PreLaunch        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));

            //EGateCtrl_Target_ALS        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));

            //EGate1CtrlPos_Output_Freq        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));

            //EGate1CtrlPos_P_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));

            //EGate1CtrlPos_I_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));

            //EGate1CtrlPos_D_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));

            //EGate1Ctrl_DeadBandPos        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));

            //EGate2CtrlPos_Output_Freq        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));

            //EGate2CtrlPos_P_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));

            //EGate2CtrlPos_I_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));

            //EGate2CtrlPos_D_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));

            //EGate2Ctrl_DeadBandPos        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));

            //EGateCtrlMap_P_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));

            //EGateCtrlMap_I_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));

            //EGateCtrlMap_D_Gain        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));

            //Alert_EGate_Overheat_Val       
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));

            //EGateCtrl_Target_Fast_Single        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));

            //EGateCtrl_Target_Fast_Gear         
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                // The number of entries comes from EGateCtrl_Target_Fast_Gear.Length, and each
                // entry is stored in thousandths, so 2.1 becomes 2100. These entries sit between
                // EGateCtrl_Target_Fast_Single and EGateCtrl_Offset_Value, which is scaled by
                // 0.01. Changing this array's length therefore moves the offset and every setting
                // added after it.
                buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }

            //EGateCtrl_Offset_Value        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));

            //EGateCtrl_CtrlInitPerc_Value        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));

            //EGateCtrl_IntegralWindUp_Value        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));

            //EGateCtrl_D_Deadband_Value        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            //ExtCtrl_RPM      
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));

            //ExtCtrl_MAP      
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));

            //ExtCtrl_TPS      
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));

            //TacoPwmPulses      
            buffer.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));

            //ExtCtrl_IgnPosition      
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                // The loop writes one entry per element of ExtIgn_Position, each converted to
                // tenths. Int16 is signed, so -5.5 becomes -55 and 12.0 becomes 120, and the
                // usable range is -3276.8 to 3276.7. After this loop come four Egate reaction and
                // preload values: the reaction and RPM ones are unscaled, the TPS one uses tenths
                // and the MAP one uses thousandths.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }

            //EgateControlReactionAdv_Value        
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));

            //EgateControlPreLoadClosedRPMMin_Value     
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));

            //EgateControlPreLoadClosedTPSMin_Value     
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));

            //EgateControlPreLoadClosedMAPMin_Value     
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));

            //AlertOutputEnabled        
            buffer.Add(AlertOutputEnable_GetBuffer());

            //FuelTankCapacity_Value        
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));

            //EngineFlags2       
            buffer.Add(EngineFlags2_GetBuffer());

            //FuelCalc_Consu_Factor        
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));

            //FuelCalc_Fuel_Density        
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));

            //AuxOutFlags7 			
            buffer.Add(AuxOutFlags7_GetBuffer());

            //FuelCalc_BFSC        
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));

            //Bracket_PreStagingTimer 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));

            //ThrottleStop_LaunchDelay 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));

            //ThrottleStop_Timer1On 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));

            //ThrottleStop_Timer2Off 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));

            //ThrottleStop_TimerBumpDown 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));

            //ThrottleStop_TimerBumpUp 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));

            //ThrottleStop_TimerSuperBump 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));

            //AutoGearboxOut_Interm_Map_Up 
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));

            //AutoGearboxOut_Interm_Map_Down 
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));

            //AutoGearBox_Gear_Comp_Timer
            for (int x = 0; x < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[x]));

            //AutoGearBox_Gear_Detect_Timer
            for (int x = 0; x < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; x++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[x]));

            //HardCut_Ign_FixedValue
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));

            //Alert_DTC_BatVMin 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));

            //Alert_DTC_BatVMax 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));

            //Alert_DTC_Delta_RPM 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));

            //Alert_DTC_Delta_MAP 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));

            //Alert_DTC_EngineTemp_Min 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));

            //Alert_DTC_EngineTemp_Max 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));

            //Alert_DTC_EngineTemp_Time 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));

            //Alert_DTC_AirTemp_Min 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));

            //Alert_DTC_AirTemp_Max 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));

            //MAF_Table
            buffer.Add(MAFTable_GetBuffer());

            //MAF_RowQtt 
            buffer.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));

            //NoWake_ETC_Comp 
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoWake_ETC_Comp / 0.1));

            //ETCMaxTPSOpen_Rev 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));

            //ETCMaxOpen_Mode1 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));

            //ETCMaxOpen_Mode2 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));

            //ETCMaxOpen_Mode3 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));

            //DtLoggerStartTPS 
            buffer.Add(Convert.ToInt16(Ajuste.Config.DtLoggerStartTPS / 0.1));

            //TractionCtrlAddBoost 
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlAddBoost / 0.001));

            //TractionCtrlRemoveBoost 
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlRemoveBoost / 0.001));

            //PWC_ForwardDelay 
            buffer.Add(Convert.ToInt16(Ajuste.Config.PWC_ForwardDelay / 0.1));

            // AutoGearboxOut_Cfg_Time_Sol_1
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1));

            // AutoGearboxOut_Cfg_Time_Sol_2
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2));

            // AutoGearboxOut_Cfg_Time_Sol_3
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3));

            // AutoGearboxOut_Cfg_Time_Sol_4
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4));

            // AutoGearboxOut_Cfg_Time_Sol_5
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5));

            // AutoGearboxOut_Cfg_Time_Sol_6
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6));

            // AutoGearboxOut_Cfg_Time_Sol_7
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7));

            // AutoGearboxOut_Cfg_Time_Sol_8
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8));

            // AutoGearboxOut_Cfg_Time_Sol_PRESSURE_RELEASE
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS));

            // AutoGearboxOut_Cfg_Time_Sol_ACC
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC));

            //AutoGearBox_PWM
            buffer.Add(AutoGearBox_PWM_GetBuffer());

            //LaunchCtrl_MinTPS
            buffer.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinTPS / 0.1));

            //LaunchCtrl_MinBrakePress
            buffer.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));

            // The returned buffer holds every value in the order added, from GearRPMDrop_NEW
            // through the two LaunchCtrl minimums, which are stored in tenths (a minimum TPS of
            // 2.5 becomes 25). Just before those two, ten AutoGearboxOutTimeConfig_GetBuffer
            // blocks (solenoids 1 to 8, PRESS, ACC) and the AutoGearBox_PWM block are appended in
            // that fixed order. The caller receives the instance created at the start of this
            // method, which keeps no other reference to it, so the caller's later changes to it
            // cannot affect another call.
            return buffer;
        }
    }
}
