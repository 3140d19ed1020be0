/*
 * Unpacks a version 2 configuration block received from the firmware into the shared Ajuste.Config
 * object. Config_V2_SetData walks the whole buffer with one cursor. It reads scalars and
 * fixed-length arrays in a fixed order, scales raw integers into engineering values, and hands
 * fixed-size slices to the flag and map helpers below. Each helper decodes its slice with its own
 * cursor starting at zero, mostly by turning bytes into a bit array and copying chosen positions
 * into boolean settings. Nothing is returned and all results land in Ajuste.Config, so the read
 * order here must match the byte layout the firmware sends exactly.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;

using static FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutMap;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor do AdjustConfig de FT5 Firmware 163
    /// </summary>
    public partial class Converter_163 : IConverter
    {
        #region Properties
        #endregion
        #region Config data
        /// <summary>
        /// Versão 2 - Configurações do Opensource a partir da versão 1.0.1.63
        /// </summary>
        /// <param name="buffer">Buffer com os bytes recebidos do firmware no formato da versão 2</param>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // Any exception raised by a read or a helper goes back to the caller. Fields assigned
            // before the failing read keep their new values, so Ajuste.Config may be left only
            // partly updated.
            try
            {
                // Single cursor shared by every read below. Each ToUShort/ToShort call takes it by
                // ref and leaves it past the value read, and each SubArrayFromRefIdx call moves it
                // past the slice it hands out. Inserting, removing or reordering any read
                // therefore shifts every later field.
                int bufIdx = default(int);                                                                

                // Loop counts come from the lengths of the arrays already allocated in
                // Ajuste.Config, not from the buffer, so those lengths are part of the wire
                // layout. One extra element consumes one more value and misaligns everything after
                // it.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref bufIdx);                               
              
                // Unsigned read scaled by 0.01, so a raw 1234 becomes 12.34. Because ToUShort is
                // used, a raw 65535 becomes 655.35 rather than the -0.01 a signed 16-bit read
                // would give.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref bufIdx) * 0.01;        
              
                // Same unsigned read and 0.01 scale as the loop above; the explicit double cast
                // does not change the result, so raw 250 gives 2.5.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                    Ajuste.Config.GearAnalogLevels_NEW[i] = (double)Convert.ToDouble(buffer.ToUShort(ref bufIdx)) * 0.01;        

                // From here on, most values are read with ToShort, so raw values above 32767 come
                // out negative. These entries are stored unscaled: raw 6500 stays 6500.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));        

                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));      

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));     

                // Scale 0.1 keeps one decimal place: raw -25 becomes -2.5 and raw 120 becomes
                // 12.0.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;      
                
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));      
                               
                // Scale 0.001 gives three decimals: raw 1500 becomes 1.5.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;
                               
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));     
                               
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;      
                
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));    

                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                    Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));                             

                // Last of the per-gear arrays in this first run; its length likewise fixes how
                // many values are consumed before the brake pressure pair.
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));  
                
                // The on and off thresholds are two consecutive 0.1-scaled values, with on read
                // first; raw 35 and 20 give 3.5 and 2.0.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                 
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;         

                // Four bytes go to the shifter flags. That helper requires at least 32 bits, which
                // four bytes provide exactly, so a shorter slice here would make it throw.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref bufIdx, 4));                                                                   

                // Scale 0.001: raw 4500 becomes 4.5.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                    Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                                   

                // Eighteen bytes for the position map. The helper consumes two bytes per map item,
                // so this slice holds nine two-byte groups.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref bufIdx, 18));        

                // Two bytes for the automatic gearbox flags, exactly the 16 bits that helper
                // checks for.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref bufIdx, 2));                                               

                // Each output configuration takes six bytes: two flag bytes, then two 16-bit
                // values decoded by the helper. Sol_1 through Sol_8 are read in ascending order,
                // followed by PRESS and ACC, for 60 bytes in total.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref bufIdx, 6));    
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref bufIdx, 6));    
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref bufIdx, 6));    
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref bufIdx, 6));    
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref bufIdx, 6));    
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref bufIdx, 6));    
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref bufIdx, 6));    
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref bufIdx, 6));    

                // The PRESS and ACC outputs use the same six-byte layout as the solenoid outputs
                // above and must stay in this order after Sol_8.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref bufIdx, 6));    
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref bufIdx, 6));       

                // Up and down maps take 26 bytes each. The helper uses two bytes per item, so each
                // slice holds thirteen groups, and the up map precedes the down map.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref bufIdx, 26));              
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref bufIdx, 26));          

                // Unscaled signed values, one per array element, with the count again taken from
                // the preallocated array.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));                                 

                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));                          

                // Block of scalars in fixed order. The scale is chosen per field (0.1, 0.001 or
                // none), so copying a line without its own factor changes the stored value by a
                // power of ten.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                                
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                                 
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                             
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                               
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx));                                    
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                              
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                        
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                    
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                            
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                    
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref bufIdx));                                 

                // Two bytes of lockup flags sit between the brake RPM value and the output
                // frequency; the helper requires all 16 bits.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref bufIdx, 2));                                                                                                       

                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref bufIdx);                                              
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                       
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx));                     
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                                              

                // Eight bytes handed over as one slice; the shared cursor moves past all eight
                // before the next read.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref bufIdx, 8));                                               
          
                // High and low values use 0.001 (raw 2500 becomes 2.5), the RPM field is unscaled
                // and the TPS field uses 0.1.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                            
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                             
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref bufIdx));                                    
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;               
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                            
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                            
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                       
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                   
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref bufIdx));                               
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                   
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                        
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                      

                // One 0.1-scaled duty value per element; raw 455 becomes 45.5.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                    Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                       

                // Four bytes at two bytes per item give two groups of solenoid bits for the
                // transbrake map.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref bufIdx, 4));    
                
                // Two 0.1-scaled values read back to back.
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;              
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                         

                // Unscaled signed values, one per element of the preallocated array.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));                  
       
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                                
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                               
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref bufIdx);                                                
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                 
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                           
                // The initial delay is unscaled, while the temperature threshold after it uses
                // 0.1: raw 850 becomes 85.0.
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref bufIdx));                                
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                    
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref bufIdx));                                 
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref bufIdx));                            
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;            
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;               
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                    
                // These two alert values are stored on the AlertasFlags object but are numeric
                // thresholds, scaled by 0.001 and 0.1 respectively.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                   
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;         
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                             
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                              
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref bufIdx));                          
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                     
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                        
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                        
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                      
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                      
                // Scale 0.01 here, unlike the neighbouring 0.001 targets: raw 150 becomes 1.5.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.01;                          
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                    
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                    
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                  
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                
                // Output frequency is stored as the raw signed value, unscaled, between
                // 0.001-scaled fields.
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref bufIdx);                                                
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                             
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                             
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                             
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;            

                // Four bytes of flags come right after the CO2 bottle pressure value and before
                // the maximum MAP pressure values.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref bufIdx, 4));                                       
                    
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                      
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;              
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                 

                // Per-gear fast targets, 0.001-scaled, with the loop count taken from the
                // preallocated array.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;    

                // Another eight-byte flag slice, placed directly before the ALS settings.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref bufIdx, 8));                                               

                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                                
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx));                                     
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                             
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref bufIdx));                                     
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                               
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                            
                // Timeout, delay and ramp time use 0.01, while the lambda and wastegate ALS
                // targets use 0.001.
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.01;                               
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.01;                                 
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                        
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                      
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                       
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.01;                          
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                                                           
                // Lock time is scaled by 0.01 and is the last value before the four-byte gear
                // change manager flags.
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.01;

                // Four bytes handed over as one slice; the cursor moves past all four.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref bufIdx, 4));                                               
                                                                                                             
                // Upshift arrays come in this order: RPM per gear (raw), reduction duration
                // (0.001), ignition (0.1) and cut (raw), each sized by its own array.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));                                                         
               
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                                    
                
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;               
                
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));                    

                // Delay uses 0.001 and pulse uses 0.01, so a raw 15 pulse becomes 0.15.
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;              
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.01;                                
                
                // Downshift arrays use the same order and scales as the upshift arrays above.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));                    
             
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;              
                
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;           
                
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref bufIdx));               

                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;               
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.01;                                                                    
                // Unlike the P2P and ALS opening values, which use 0.1, this opening value is
                // stored unscaled.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref bufIdx));                    
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;            
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref bufIdx));                        
                // The downshift TPS maximum and power reduction TPS minimum are stored raw, while
                // most other TPS fields in this method use 0.1.
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref bufIdx));                        
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx));                    
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;                    
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref bufIdx));                        
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;                    
                // Compressor pressures use 0.001 and the minimum on and off times use 0.01: raw
                // 300 becomes 3.0.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;               
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;              
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.01;               
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.01;            
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.1;            
                // Last value read. Nothing compares the cursor with the buffer length, so any
                // bytes after this point are ignored.
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref bufIdx)) * 0.001;
            }
            catch (Exception ex)
            {                
                throw ex;         
            }
        }

        /// <summary>
        /// Sets Shifter Flags data
        /// </summary>
        /// <param name="buffer"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // ToReverseBitArray turns the four-byte slice into a bit array; every index below is a
            // position in the array it returns.
            var bArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Checked after conversion: fewer than 32 bits, meaning a slice under four bytes,
            // throws and aborts the whole configuration decode.
            if (bArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #region ShifterFlageType
            // The mode comes from positions 0 and 1 combined by BitsToInt, with position 1 listed
            // first; the resulting integer is mapped onto ShifterModeEnum by TryParseEnum.
            Ajuste.Config.ShifterFlags.ShifterMode = Extensions.TryParseEnum<ShifterFlagsType.ShifterModeEnum>(BitMisc.BitsToInt(new bool[] { bArray.Get(1), bArray.Get(0) }));
          
            // Positions 2 to 10 enable individual shifter positions; positions 16 to 31 are not
            // read.
            Ajuste.Config.ShifterFlags.Pos_P_En = bArray.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bArray.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bArray.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bArray.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bArray.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bArray.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bArray.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bArray.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bArray.Get(10);
            // Positions 11 to 15 hold the input inversion settings.
            Ajuste.Config.ShifterFlags.In_A_Inv = bArray.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bArray.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bArray.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bArray.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bArray.Get(15);
            #endregion
        }
       
        /// <summary>
        /// Sets Shifter Position Map data
        /// </summary>
        /// <param name="buffer"></param>        
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {            
            // Local cursor over the 18-byte slice, separate from the caller's cursor.
            int bufIdx = default(int);

            #region ShiftPosMap
            // The item count comes from the preallocated map. Each item consumes two bytes, so
            // more than nine items would need more than the 18 bytes the caller passes.
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Only positions 0 to 3 of each two-byte group are used, and unlike the flag
                // helpers there is no length check here.
                var bArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufIdx,2).ToArray());

                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bArray[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bArray[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bArray[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bArray[3];
            }
            #endregion
        }

        /// <summary>
        /// Sets AutoGearbox Flags data
        /// </summary>
        /// <param name="buffer"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            // Converts the two-byte slice into a bit array indexed by position.
            var bArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Requires the full 16 bits that a two-byte slice gives.
            if (bArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only positions 0 to 4 are read; the remaining positions are ignored.
            Ajuste.Config.AutoGearboxFlags.Enabled = bArray[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bArray[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bArray[2];
            // A single position is passed through BitsToInt and TryParseEnum to select the
            // Drive1to4ModeEnum value.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = Extensions.TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>(BitMisc.BitsToInt(new bool[] { bArray[3] }));
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bArray[4];
        }

        /// <summary>
        /// Sets AutoGearboxOutConfig data
        /// </summary>
        /// <param name="buffer"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            // Local cursor. The first SubArrayFromRefIdx moves it to 2, so Frequency and RampTime
            // are read from the bytes after the flag pair within the same six-byte slice.
            int bufIdx = 0;

            // Only the first two bytes are turned into bits for the length check and the two
            // flags.
            var bArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufIdx,2).ToArray());

            if (bArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bArray[0];
            autoGearboxOutConfig.Inverted = bArray[1];
            // Frequency is stored raw, while RampTime on the next line is scaled by 0.001, so raw
            // 500 becomes 0.5.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref bufIdx);
            autoGearboxOutConfig.RampTime = buffer.ToShort(ref bufIdx) * 0.001;
        }

        /// <summary>
        /// Sets AutoGearboxOutMap data
        /// </summary>
        /// <param name="buffer"></param>        
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            // Local cursor over the 26-byte slice, starting at zero for each map.
            int bufIdx = default(int);

            // Each map item uses two bytes of the slice, so with the caller's 26-byte slices up to
            // thirteen items fit.
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Positions 0 to 7 map to Solenoid_1 through Solenoid_8. Positions 8 to 15 of the
                // group are not read, and there is no length check.
                var bArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufIdx, 2).ToArray());

                autoGearboxOutMap.Items[i].Solenoid_1 = bArray[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = bArray[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = bArray[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = bArray[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = bArray[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = bArray[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = bArray[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = bArray[7];
            }
        }

        /// <summary>
        /// Sets AutoGearboxOutTransbreak data
        /// </summary>
        /// <param name="buffer"></param>        
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            // Local cursor over the four-byte slice the caller passes.
            int bufIdx = default(int);

            // Same two-bytes-per-item layout as the output maps, so the four-byte slice covers at
            // most two items.
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var bArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufIdx, 2).ToArray());

                autoGearboxOutTransb.Items[i].Solenoid_1 = bArray[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = bArray[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = bArray[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = bArray[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = bArray[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = bArray[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = bArray[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = bArray[7];
            }
        }

        /// <summary>
        /// Sets Lockup Flags data
        /// </summary>
        /// <param name="buffer"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            // Converts the two-byte lockup slice into a bit array.
            var bArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Requires all 16 bits of the two-byte slice.
            if (bArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only positions 0 to 2 are read; the other positions of the slice are ignored.
            Ajuste.Config.LockupFlags.Enabled = bArray[0];
            Ajuste.Config.LockupFlags.OutInverted = bArray[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bArray[2];
        }
        #endregion                
    }
}
