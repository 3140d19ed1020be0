/*
 * Flattens the tuning values in Ajuste.Config into one ByteArray by appending them in a fixed
 * sequence. Nothing in the buffer carries a tag or a length prefix, so each value's offset is set
 * only by everything written before it. Config_V2_GetBuffer drives the sequence, and each other
 * method builds and returns a small ByteArray that it appends at its turn. Decimal settings become
 * Int16 after dividing by a step such as 0.1, 0.01 or 0.001, and boolean settings are packed into
 * bit words through BitMisc.FromReverseBitArray. Adding, removing or moving any write shifts the
 * offset of every later value.
 */
#region

using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        /// <summary>
        /// Builds the full block by walking Ajuste.Config from top to bottom. Each scaled write
        /// divides by its step and lets Convert.ToInt16 round to the nearest integer, with ties
        /// going to even: 1.5 with step 0.001 becomes 1500, and a quotient of exactly 2.5 becomes
        /// 2. A quotient outside -32768 to 32767 throws OverflowException. For example, 40 with
        /// step 0.001 gives 40000. Nothing here catches that exception, so it leaves the method and
        /// no partial buffer is returned.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            var cfg = new ByteArray();

            // Array loops write one Int16 per element and no count. The element count of each
            // array therefore decides how many values sit here and moves every later offset. An
            // empty array writes nothing at all.
            for (var i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
            {
               
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
            {
            
                // Dividing by 0.01 keeps two decimals. Rounding rather than casting matters with
                // these steps: 0.3 / 0.1 evaluates to 2.9999999999999996, which Convert.ToInt16
                // turns into 3, where a cast to short would give 2.
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i]/0.01));
            }

            for (var i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
            {
         
                // Step 0.001 keeps three decimals, so 4.5 becomes 4500, and any element above
                // 32.767 overflows Int16.
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i]/0.001));
            }

            for (var i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
            {
          
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
            {
          
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
            {
           
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
            {
          
                // Step 0.1 keeps one decimal: -2.5 becomes -25, and the usable range runs from
                // -3276.8 to 3276.7.
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i]/0.1));
            }

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
            {
          
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
            {
          
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i]/0.001));
            }

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
            {
           
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
            {
           
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i]/0.1));
            }

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
            {
    
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
            {
       
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            }

            // Loops without a divisor store whole numbers, so any fractional part of an element is
            // rounded away by Convert.ToInt16.
            for (var i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
            {
            
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));
            }

            // The two brake pressures are single scalars at step 0.1, so 12.3 is stored as 123.
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.BrakePressureOn/0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.BrakePressureOff/0.1));

            // The shifter flag word sits between the brake pressures and the analog voltage array,
            // and that position is all that identifies it in the buffer.
            cfg.Add(ShifterFlags_GetBuffer());

            for (var i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
            {
       
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i]/0.001));
            }

            // One sensor word per position map item follows the voltages, so the map's item count
            // moves everything after it.
            cfg.Add(Shifter_Position_Map_GetBuffer());

            //
            // AUTOGEARBOX
            //

            cfg.Add(AutoGearboxFlags_GetBuffer());

            // Solenoids
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            // Every output record, from Sol_1 through the PRESS and ACC entries, has the same
            // shape built by AutoGearboxOutConfig_GetBuffer: a flag word, the frequency and the
            // ramp time. The ten calls therefore lay down ten records of that shape in this order.
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));

            // Pressure
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));

            //Pedal Accelerator Freq
            cfg.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // Map Out
            cfg.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            // The down map follows the up map. Each contributes one word per item, so their item
            // counts decide where the RPM array below starts.
            cfg.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            for (var i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
            {
          
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            }

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
            {
          
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
            }

            // Lockup
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_DC_Min/0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_DC_Max/0.1));
            // Lockup ramps use step 0.001 while the duty limits use 0.1. Changing a step changes
            // the stored integer for the same setting: 0.5 gives 500 here but would give 5 at step
            // 0.1.
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min/0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min/0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force/0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));

            // Lockup flags come from LockupFlags_GetBuffer and are appended as one block between
            // the brake RPM and the output frequency.
            cfg.Add(LockupFlags_GetBuffer());

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));


            // The minimum change timer uses step 0.001, so 0.35 is stored as 350.
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr/0.001));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl/0.1));

            // The fifth auxiliary output flag block is appended just before the MapOut2 values.
            cfg.Add(AuxOutFlags5_GetBuffer());

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.MapOut2_HiVal/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.MapOut2_LoVal/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.MapOut2_TPS/0.1));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Bracket_SuperBump/0.001));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2/0.001));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time/0.001));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Bracket_Self_Time/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time/0.001));

            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
            {
            
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i]/0.1));
            }

            // The transbrake map uses the same one-word-per-item solenoid layout as the up and
            // down maps. It is written here, after the shifter duty array, rather than beside
            // those maps.
            cfg.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr/0.1));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window/0.1));

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
            {
   
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            }

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc/0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc/0.1));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            // These two values are read from the AlertasFlags object, but they are numeric
            // settings scaled like the others, not bits.
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            // Step 0.01 keeps two decimals, so an off delay of 1.25 becomes 125, and the ceiling
            // is 327.67.
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));

            // The Wstgt2 flag block sits between the CO2 bottle pressure and the two maximum MAP
            // pressures.
            cfg.Add(Wstgt2Flags_GetBuffer());

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // Per-gear fast targets use step 0.001, like the single fast target and pre-launch
            // target just before them.
            for (var i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));
            }

            cfg.Add(AuxOutFlags6_GetBuffer());
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // The ALS timeout and delay use step 0.01, while the ALS targets that follow use
            // 0.001.
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            cfg.Add(Gearchgmngr_Flags_GetBuffer());

            // The up-shift group is four per-gear arrays followed by a delay and a pulse: RPM
            // unscaled, durations at 0.001, ignition at 0.1 and cut unscaled. The down-shift group
            // below repeats this pattern and then adds its own scalars.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            }

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));


            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            }

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse/0.01));
            // The ETC opening, RPM and TPS limits here are written unscaled, so only whole numbers
            // survive.
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign/0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur/0.001));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime/0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime/0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS/0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout/0.001));

            // The EGate flag block comes from EGateCtrlFlags_GetBuffer and precedes all EGate
            // numeric settings.
            cfg.Add(EGateCtrlFlags_GetBuffer());

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value/0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value/0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch/0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS/0.001));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            // The positional gains are written unscaled, unlike the Wstgt2 gains above, which use
            // step 0.001.
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos/0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos/0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val/0.1));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single/0.001));
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i]/0.001));
            }
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            cfg.Add(System.Convert.ToInt16(Ajuste.Config.TacoPwmPulses));
            // The ignition positions close the block, each at step 0.1.
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                cfg.Add(System.Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }
            // The returned length depends on the lengths of every array and map read above, not
            // only on the scalar writes.
            return cfg;
        }
  

        /// <summary>
        /// Builds one flag word for the shifter. The mode is turned into bits through a one-element
        /// int array, where index 0 holds its least significant bit. Only the two low bits of the
        /// mode are kept, and they are swapped: mode 1 sets bit 1 and clears bit 0, mode 2 sets bit
        /// 0, and mode 3 sets both. Higher bits of the mode are dropped. Bits 2 to 15 carry the
        /// position enables and input inversions, and bits 16 to 31 of this 32-bit array stay
        /// false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            var cfg = new ByteArray();
            var bitarray = new System.Collections.BitArray(32, false);
            var modeBits = new System.Collections.BitArray(new int[] {System.Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode)});

            bitarray.Set(0, modeBits[1]);
            bitarray.Set(1, modeBits[0]);
            bitarray.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            bitarray.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            bitarray.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            bitarray.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            bitarray.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            bitarray.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            bitarray.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            bitarray.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            bitarray.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            bitarray.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            bitarray.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            bitarray.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            bitarray.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            bitarray.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // FromReverseBitArray turns the bit array into the bytes appended here, and the same
            // helper packs every flag word built in this file.
            var wordBytes = BitMisc.FromReverseBitArray(bitarray);
            cfg.Add(wordBytes);

            return cfg;
        }

        /// <summary>
        /// Writes one word per position map item, with sensor inputs A to D in bits 0 to 3 and the
        /// remaining bits false. An empty map writes nothing, and no count precedes the words.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            var buffer = new ByteArray();

            for (var i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                var bitArray = new System.Collections.BitArray(16, false);
                bitArray.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bitArray.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bitArray.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bitArray.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                var wordBytes = BitMisc.FromReverseBitArray(bitArray);
                buffer.Add(wordBytes);
            }

            return buffer;
        }


        /// <summary>
        /// Packs five gearbox switches into one 16-bit array. Bit 3 takes only bit 0 of
        /// Drive1to4_Mode, as read by BitMisc.GetBit, so any higher bits of that mode are not
        /// stored. Bits 5 to 15 stay false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            var cfg = new ByteArray();
            var bitarray = new System.Collections.BitArray(16, false);

            bitarray.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bitarray.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bitarray.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            bitarray.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            bitarray.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);
            
            var wordBytes = BitMisc.FromReverseBitArray(bitarray);
            cfg.Add(wordBytes);

            return cfg;
        }

        /// <summary>
        /// Builds one output record: a flag word with Enabled in bit 0 and Inverted in bit 1, then
        /// Frequency unscaled, then RampTime at step 0.001, so a ramp of 0.2 becomes 200. The three
        /// parts must stay in this order, since the caller appends ten of these records back to
        /// back.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(
            FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutConfig autoGearboxOut)
        {
            var buffer = new ByteArray();

            var bitArray = new System.Collections.BitArray(16, false);
            bitArray.Set(0, autoGearboxOut.Enabled);
            bitArray.Set(1, autoGearboxOut.Inverted);

            var wordBytes = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(wordBytes);

            buffer.Add(System.Convert.ToInt16(autoGearboxOut.Frequency));
            buffer.Add(System.Convert.ToInt16(autoGearboxOut.RampTime/0.001));

            return buffer;
        }

        /// <summary>
        /// Writes one word per map item, with Solenoid_1 to Solenoid_8 in bits 0 to 7 and bits 8 to
        /// 15 of the array left false. Item order is preserved and no count is written.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(
            FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap)
        {
            var buffer = new ByteArray();

            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var bitArray = new System.Collections.BitArray(16, false);
                bitArray.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bitArray.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bitArray.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bitArray.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bitArray.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bitArray.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bitArray.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bitArray.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                var wordBytes = BitMisc.FromReverseBitArray(bitArray);
                buffer.Add(wordBytes);
            }

            return buffer;
        }

        /// <summary>
        /// Writes the same per-item word as AutoGearboxOutMap_GetBuffer, applied to the transbrake
        /// map type. The two methods do not share code, so a change to the bit layout in one is not
        /// picked up by the other.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(
            FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            var buffer = new ByteArray();

            for (var i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var bitArray = new System.Collections.BitArray(16, false);
                bitArray.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                bitArray.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                bitArray.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                bitArray.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                bitArray.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                bitArray.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                bitArray.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                bitArray.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                var wordBytes = BitMisc.FromReverseBitArray(bitArray);
                buffer.Add(wordBytes);
            }

            return buffer;
        }
    }
}
