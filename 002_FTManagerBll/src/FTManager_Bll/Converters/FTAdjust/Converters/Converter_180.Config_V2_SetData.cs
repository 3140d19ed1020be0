/*
 * Decodes a version-2 configuration block from a ByteArray into the Ajuste.Config settings,
 * reading every field strictly in sequence through one cursor, BufferIndex, which each read
 * advances by ref. Scalar fields are read as raw integers, converted to double and multiplied by a
 * fixed scale (0.1, 0.01, 0.001 or none), so the settings hold scaled values rather than raw
 * counts. Array fields take one value per element, so each destination array's Length is part of
 * the byte layout. Grouped data such as flag sets, maps and tables is cut into fixed-length slices
 * and handed to the matching *_SetData helper while the cursor moves past the whole slice. Any
 * exception reaches the caller, and fields written before the failure keep their new values.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {
        //Versao 180
        private void Config_V2_SetData(ByteArray buffer)
        {
            try
            {
                // Single read cursor shared by every ToShort, ToUShort and SubArrayFromRefIdx call
                // below; each call moves it forward, so a field's position is the sum of the sizes
                // of all reads before it. It starts at 0, so the buffer passed in must begin
                // exactly at the version-2 data, and inserting, removing or reordering any read
                // shifts every later field.
                Int32 BufferIndex = 0;

                // -----------------------------
                // VERSION 2
                // -----------------------------
                for (Int32 i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)                { Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref BufferIndex); }
                // Read unsigned like the loop before it, unlike most later fields which use
                // ToShort; the scale of 0.01 turns raw 350 into 3.5.
                for (Int32 i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)             { Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref BufferIndex) * 0.01; }
                // The raw value is turned into a double before the 0.001 scale, so raw 2500 is
                // stored as 2.5.
                for (Int32 i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)           { Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref BufferIndex)) * 0.001; }
                // From here most reads switch to ToShort; loops with no scale factor store the raw
                // integer unchanged, only converted to double, so raw 6500 stays 6500.0.
                for (Int32 i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)           { Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                for (Int32 i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)          { Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                for (Int32 i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)      { Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }    //value in ms
                // Scaled by 0.1; if ToShort returns a negative raw value the sign carries through,
                // so raw -25 becomes -2.5 and raw 125 becomes 12.5.
                for (Int32 i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)           { Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1; }
                for (Int32 i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)         { Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }        //varies from 0 to 100 -> Each value determine the percentage of cut.
                // Scaled by 0.001, so raw 1500 is stored as 1.5.
                for (Int32 i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)     { Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001; }
                for (Int32 i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) { Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }    //value in ms
                // Same 0.1 scale as the other ignition arrays, applied element by element across
                // the whole array length.
                for (Int32 i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) { Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1; }
                for (Int32 i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) { Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }//Value varies from 0 to 100 -> Each value determines the percenatage of cut.
                for (Int32 i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)           { Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }           // in ms                
                // Element count comes from TractionCtrl_Gear_Map.Length, so resizing that array
                // changes how many values are taken here and shifts the position of every field
                // that follows in the buffer.
                for (Int32 i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)          { Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }     //Values in percentage

                // Two scalar values read in this fixed order, each scaled by 0.1 (raw 125 gives
                // 12.5); the buffer carries no field tags, so swapping these lines would silently
                // swap their meanings.
                Ajuste.Config.BrakePressureOn                               = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.BrakePressureOff                              = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;

                // SubArrayFromRefIdx cuts the next 4-long block out as its own buffer and advances
                // BufferIndex past it, so whatever the helper reads inside the slice cannot move
                // the main cursor; the length passed must match the layout, not what the helper
                // happens to consume.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                // This loop sits between two sliced blocks, so the length of Shifter_Analog_Volts
                // decides where the position-map slice starts; raw 2750 scaled by 0.001 gives
                // 2.75.
                for (Int32 i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) { Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001; }
                // Position map taken as one fixed 18-long slice; the cursor lands exactly 18 past
                // its start whatever the helper does with the contents.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 18));

                // Gearbox flags occupy a 2-long slice read before the output configuration blocks.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 2));
                
                // Ten output configurations follow back to back, each a 6-long slice decoded by
                // the same AutoGearboxOutConfig_SetData into a different target object; the order
                // Sol_1 through Sol_8, then PRESS, then ACC is the buffer order, 60 units in
                // total.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref BufferIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref BufferIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref BufferIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref BufferIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref BufferIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref BufferIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref BufferIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref BufferIndex, 6));
                // PRESS and ACC come after the eight numbered entries and use the same 6-long
                // slice size, so they keep the same decoding as the numbered ones.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref BufferIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC,   buffer.SubArrayFromRefIdx(ref BufferIndex, 6));

                // Up and down maps share one helper and the 26-long slice size; the up map is read
                // first, so swapping these two calls would swap the maps.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up,      buffer.SubArrayFromRefIdx(ref BufferIndex, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down,    buffer.SubArrayFromRefIdx(ref BufferIndex, 26));

                // Maximum RPM values copied unscaled per element; the speed minimums in the next
                // loop begin right after the last RPM element.
                for (Int32 i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)   { Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                for (Int32 i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) { Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }

                // Lockup block: duty values scaled by 0.1, ramp and timer values by 0.001 (raw 250
                // gives 0.25), temperatures by 0.1, gear and RPM values unscaled; each line
                // consumes one read in the order shown.
                Ajuste.Config.Lockup_DC_Min                                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Lockup_DC_Max                                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On                                = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off                               = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // No scale factor, so raw 3 is stored as 3.0.
                Ajuste.Config.Lockup_Gear_Min						        = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.Lockup_EngTemp_Min                            = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min                          = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force                        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime                             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime                           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM                              = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                // Lockup flags take a 2-long slice between two scalar reads; the slice length must
                // stay in step with the layout for the frequency read after it to line up.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 2));
                Ajuste.Config.Lockup_Out_Frequency                          = buffer.ToShort(ref BufferIndex);             // No units
                // Timer scaled by 0.001, so raw 500 gives 0.5; the window after it uses the same
                // scale.
                Ajuste.Config.AutoGearbox_Change_MinTmr                     = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window                            = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min                     = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                // Oil pressure control value scaled by 0.1, so raw 45 gives 4.5.
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl               = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                // 8-long flag slice; the MapOut2 values start immediately after it.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 8));
                
                // MapOut2 group: high and low values at 0.001, RPM unscaled, TPS at 0.1, read in
                // that order.
                Ajuste.Config.MapOut2_HiVal                                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.MapOut2_LoVal                                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.MapOut2_RPM                                   = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.MapOut2_TPS                                   = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                
                // Bracket and two-step timing values are scaled by 0.001, so raw 1250 gives 1.25;
                // within this run only TwoStep_Cut_RPM_2 is stored unscaled.
                Ajuste.Config.Bracket_Bump_UP                               = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN                               = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Bracket_SuperBump                             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2                        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2                             = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time                        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Bracket_Self_Time                             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time                              = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // One duty value per element, each scaled by 0.1, so raw 655 gives 65.5.
                for (Int32 i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) { Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1; }

                // 4-long slice decoded into the AutoGearboxOut_Map_Transb object by its own
                // helper.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                
                // Both values scaled by 0.1 before the per-element downshift speed loop, which
                // stores raw values unscaled.
                Ajuste.Config.Idle_AutoGearbox_Corr                         = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window                            = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                for (Int32 i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) { Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                Ajuste.Config.TwoStep_Cut_P_Gain                = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain                = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain                = buffer.ToShort(ref BufferIndex);              // No units
                // Percentages scaled by 0.1, so raw 850 gives 85.0.
                Ajuste.Config.Nitro1_PedalingReturnPerc         = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc         = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.LineLock_Tps_Min                  = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                // Delay copied unscaled, while the temperature threshold after it is scaled by
                // 0.1.
                Ajuste.Config.VVTI_InitialDelay                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp          = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                // RPM and timeout values stored unscaled; the gear timers that follow use 0.001
                // and the TPS value 0.1.
                Ajuste.Config.Starter_Btn_RPM                   = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.Starter_Btn_Timeout               = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.AutoGearbox_Gear_Min_Timer        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer    = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS      = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.GearChange_Out_TPS_Min            = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;

                // These two alert thresholds are written to the AlertasFlags sub-object rather
                // than directly on Config, but they still come from the same sequential cursor.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost  = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat      = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.P2P_ETC_Opening                   = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.P2P_Timeout                       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // Stored unscaled, between the P2P values and the Wstgt2 block.
                Ajuste.Config.Inj_Lambda_GearProt_Time          = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                // Wstgt2 block: targets, pressures and gains scaled by 0.001 (raw 1850 gives
                // 1.85), TPS limits by 0.1.
                Ajuste.Config.Wstgt2_Target_Single              = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value               = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value               = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                // Off delay uses 0.01, unlike the 0.001 of its neighbours, so raw 150 gives 1.5.
                Ajuste.Config.Wstgt2_Off_Delay                  = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                Ajuste.Config.Wstgt2_Target_Burnout             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // Output frequency assigned raw from ToShort with no conversion or scale, like the
                // other output frequencies in this method.
                Ajuste.Config.Wstgt2_Output_Freq                = buffer.ToShort(ref BufferIndex);
                Ajuste.Config.Wstgt2_P_Gain                     = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain                     = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain                     = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press            = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // 4-long flag slice placed between scalar reads; the maximum MAP pressures that
                // follow depend on it being exactly this length.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                Ajuste.Config.Wstgt2_Max_MapPress               = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single         = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // One scaled value per element at 0.001; the array length sets where the 8-long
                // flag slice after it begins.
                for (Int32 i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) { Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001; }
                // 8-long flag slice; the ALS values follow directly.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 8));
                // ALS group with mixed scales: TPS, timing, compensation and opening at 0.1, RPM
                // and cut unscaled, timeout, delay and ramp time at 0.01, targets at 0.001.
                Ajuste.Config.ALS_TPS_Max                       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.ALS_RPM_Min                       = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.ALS_Ign_Timing                    = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut                       = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.ALS_Inj_Comp                      = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening                   = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                // Scaled by 0.01, so raw 300 gives 3.0.
                Ajuste.Config.ALS_Timeout                       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                Ajuste.Config.ALS_Delay                         = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time                     = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                // Scaled by 0.1, while the lock time after it uses 0.01.
                Ajuste.Config.Alert_MinOilPress_RPM_Time        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Gearchgmngr_Lock_Time             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                // 4-long flag slice; the up-shift arrays begin right after it.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                // Up-shift settings: four per-gear loops in this order, each sized by its own
                // array, then two scalars; RPM and cut values are unscaled, durations 0.001,
                // ignition 0.1.
                for (Int32 i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)   { Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                for (Int32 i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)      { Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001; }
                for (Int32 i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)      { Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1; }
                for (Int32 i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)      { Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                // Delay scaled by 0.001 and pulse by 0.01, so raw 20 for the pulse gives 0.2.
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse          = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;

                // Down-shift settings repeat the up-shift loops with the same scales and order,
                // then add further scalar values not present on the up side.
                for (Int32 i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)   { Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                for (Int32 i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)      { Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001; }
                for (Int32 i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)      { Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1; }
                for (Int32 i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)      { Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse          = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening        = Convert.ToDouble(buffer.ToShort(ref BufferIndex));      // In TPS Percentage
                // Timeout scaled by 0.001; the RPM, TPS and minimum TPS values after it are stored
                // unscaled.
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max            = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max            = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min     = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                // Second reduction stage: ignition at 0.1, cut unscaled, duration at 0.001.
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut        = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // Pressure limits scaled by 0.001 and minimum on/off times by 0.01, so raw 500 for
                // a time gives 5.0.
                Ajuste.Config.AirCompressor_Press_Min           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime          = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime         = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                // Schedule TPS uses 0.1 here, unlike the unscaled TPS maximum earlier in the
                // down-shift group.
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout   = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // 4-long flag slice opening the gate-control group.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                // Idle position TPS at 0.1 and idle position at 0.01; the targets that follow all
                // use 0.001.
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout          = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep          = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS              = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.EGate1CtrlPos_Output_Freq         = buffer.ToShort(ref BufferIndex);
                Ajuste.Config.EGate1CtrlPos_P_Gain              = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGate1CtrlPos_I_Gain              = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGate1CtrlPos_D_Gain              = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGate1Ctrl_DeadBandPos             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                // Second gate repeats the first gate's five reads with the same conversions, so
                // both blocks must stay the same size.
                Ajuste.Config.EGate2CtrlPos_Output_Freq         = buffer.ToShort(ref BufferIndex);
                Ajuste.Config.EGate2CtrlPos_P_Gain              = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGate2CtrlPos_I_Gain              = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGate2CtrlPos_D_Gain              = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGate2Ctrl_DeadBandPos             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                // Map-control gains stored unscaled, followed by an overheat threshold scaled by
                // 0.1.
                Ajuste.Config.EGateCtrlMap_P_Gain               = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGateCtrlMap_I_Gain               = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGateCtrlMap_D_Gain               = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.Alert_EGate_Overheat_Val          = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.EGateCtrl_Target_Fast_Single      = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // Per-element targets at 0.001, read between the single fast target and the offset
                // value.
                for (Int32 i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++) { Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001; }
                // Offset at 0.01; the init percentage, windup and deadband values after it are
                // unscaled.
                Ajuste.Config.EGateCtrl_Offset_Value             = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value       = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value     = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EGateCtrl_D_Deadband_Value         = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                // RPM unscaled, MAP at 0.001 and TPS at 0.1.
                Ajuste.Config.ExtCtrl_RPM                       = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.ExtCtrl_MAP                       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS                       = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.TacoPwmPulses                     = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                // Position values scaled by 0.1 per element, so raw 150 gives 15.0.
                for (Int32 i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)     { Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1; }
                // Reaction and preload RPM values unscaled; TPS at 0.1 and MAP at 0.001.
                Ajuste.Config.EgateControlReactionAdv_Value         = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // The slice length comes from AlertOutputEnableFlagsType.SIZE_BYTES rather than a
                // literal, so the cursor advance follows that constant and the capacity read after
                // it depends on it.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, AlertOutputEnableFlagsType.SIZE_BYTES));
                // Capacity scaled by 0.1, so raw 605 gives 60.5.
                Ajuste.Config.FuelTankCapacity_Value                = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                // 2-long flag slice between the capacity and the fuel calculation factors.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 2));
                // Both factors scaled by 0.001, so raw 745 gives 0.745.
                Ajuste.Config.FuelCalc_Consu_Factor                                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.FuelCalc_Fuel_Density                                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                // 8-long flag slice before the remaining fuel value at 0.01.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 8));
                Ajuste.Config.FuelCalc_BFSC                                         = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.01;
                // Pre-staging and throttle-stop timers all scaled by 0.001, so raw 2000 gives 2.0.
                Ajuste.Config.Bracket_PreStagingTimer                               = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_LaunchDelay                              = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer1On                                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer2Off                                = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpDown                            = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpUp                              = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerSuperBump                           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;

                // Intermediate up and down maps each take a 46-long slice through the same helper,
                // up first.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up,     buffer.SubArrayFromRefIdx(ref BufferIndex, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down,   buffer.SubArrayFromRefIdx(ref BufferIndex, 46));
                // Both timer loops store unscaled values, each sized by its own array length.
                for (Int32 i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)    { Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                for (Int32 i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)  { Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref BufferIndex)); }
                
                // Fixed ignition value scaled by 0.1.
                Ajuste.Config.HardCut_Ign_FixedValue            = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.Alert_DTC_BatVMin                 = buffer.ToShort(ref BufferIndex) * 0.01;
                Ajuste.Config.Alert_DTC_BatVMax                 = buffer.ToShort(ref BufferIndex) * 0.01;
                // Delta RPM and, further down, the engine temperature time are assigned raw with
                // no scale, while the other DTC values use 0.01, 0.001 or 0.1.
                Ajuste.Config.Alert_DTC_Delta_RPM               = buffer.ToShort(ref BufferIndex);
                Ajuste.Config.Alert_DTC_Delta_MAP               = buffer.ToShort(ref BufferIndex) * 0.001;
                Ajuste.Config.Alert_DTC_EngineTemp_Min          = buffer.ToShort(ref BufferIndex) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Max          = buffer.ToShort(ref BufferIndex) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Time         = buffer.ToShort(ref BufferIndex);
                Ajuste.Config.Alert_DTC_AirTemp_Min             = buffer.ToShort(ref BufferIndex) * 0.1;
                Ajuste.Config.Alert_DTC_AirTemp_Max             = buffer.ToShort(ref BufferIndex) * 0.1;

                // MAF table taken as one 256-long slice; the row count read after it is a separate
                // scalar stored unscaled.
                MAFTable_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 256));
                Ajuste.Config.MAF_RowQtt                        = Convert.ToDouble(buffer.ToShort(ref BufferIndex));
                // Compensation, opening limits and logger start TPS are all scaled by 0.1.
                Ajuste.Config.NoWake_ETC_Comp                   = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.ETCMaxTPSOpen_Rev                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode1                  = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode2                  = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode3                  = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.DtLoggerStartTPS                  = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                // Boost add and remove values scaled by 0.001, while the forward delay after them
                // uses 0.1.
                Ajuste.Config.TractionCtrlAddBoost              = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.TractionCtrlRemoveBoost           = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.001;
                Ajuste.Config.PWC_ForwardDelay                  = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;

                // Ten time configurations, each a 4-long slice, in the same order as the earlier
                // 6-long output configurations: Sol_1 through Sol_8, then PRESS, then ACC, 40
                // units in total.
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS,buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref BufferIndex, 4));
                // Largest single block, a 520-long slice for the PWM data; its length must match
                // exactly or the final three values are read from the wrong position.
                AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref BufferIndex, 520));
                // Final three scalars, all scaled by 0.1; any data left in the buffer after the
                // last read is not examined by this method.
                Ajuste.Config.LaunchCtrl_MinTPS                 = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.LaunchCtrl_MinBrakePress          = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Torque        = Convert.ToDouble(buffer.ToShort(ref BufferIndex)) * 0.1;
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
