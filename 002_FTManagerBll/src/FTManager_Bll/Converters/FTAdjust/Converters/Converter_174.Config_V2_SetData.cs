/*
 * Unpacks one fixed-layout configuration block into the Ajuste.Config settings, walking the buffer
 * from the start with a single cursor. Each scalar or array element is read in turn, converted to
 * double where needed and multiplied by a per-field scale such as 0.1, 0.01 or 0.001 to turn the
 * stored integer into its decimal value; arrays consume as many readings as their current Length.
 * Packed flag words and multi-value tables are cut out as fixed-length slices and handed to the
 * matching *_SetData helpers of this partial class, several of which receive the destination
 * object to fill. Because every read advances the shared cursor, the order of the statements is
 * the layout of the block itself.
 */
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {
        /// <summary>
        /// Expects a buffer laid out exactly in the order read below. It returns nothing and writes
        /// straight into Ajuste.Config, so the Config arrays must already exist with their final
        /// lengths before the call, because their lengths decide how many readings are taken.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // The try covers every read, so a failure anywhere stops the method at that field and
            // skips everything after it.
            try
            {
                // NextIdx is the single cursor passed by ref to every read and slice call. Each
                // call moves it past what it consumed, so nothing here indexes the buffer
                // directly. Starting at 0 means the block begins at the first position of buffer.
                int NextIdx = 0;
                // The loop bound comes from the destination array, not from the buffer: a
                // GearRPMDrop_NEW of length 6 consumes six readings, and changing that length
                // shifts every field read afterwards. These values are stored unscaled.
                for (int idx = 0; idx < Ajuste.Config.GearRPMDrop_NEW.Length; idx++) { Ajuste.Config.GearRPMDrop_NEW[idx] = buffer.ToUShort(ref NextIdx); }
                // Scale 0.01 keeps two decimals, so a raw 250 becomes a ratio of 2.5. The
                // multiplication happens after the integer reading is widened to double.
                for (int idx = 0; idx < Ajuste.Config.GearSpeedRatio_NEW.Length; idx++) { Ajuste.Config.GearSpeedRatio_NEW[idx] = (buffer.ToUShort(ref NextIdx)) * 0.01; }
                // Analog levels use 0.001, so a raw 4500 becomes 4.5. This loop and the two above
                // read through ToUShort; every later field uses ToShort.
                for (int idx = 0; idx < Ajuste.Config.GearAnalogLevels_NEW.Length; idx++) { Ajuste.Config.GearAnalogLevels_NEW[idx] = buffer.ToUShort(ref NextIdx) * 0.001; }
                for (int idx = 0; idx < Ajuste.Config.GearChangeOutRpm_NEW.Length; idx++) { Ajuste.Config.GearChangeOutRpm_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                for (int idx = 0; idx < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; idx++) { Ajuste.Config.ShiftAlertRpmGear_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                for (int idx = 0; idx < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; idx++) { Ajuste.Config.GearCtrl_Cut_Duration_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                // The ignition value is scaled by 0.1, so a raw 125 yields 12.5; the neighbouring
                // duration and level arrays stay unscaled.
                for (int idx = 0; idx < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; idx++) { Ajuste.Config.GearCtrl_Cut_Ign_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1; }
                for (int idx = 0; idx < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; idx++) { Ajuste.Config.GearCtrl_Cut_Level_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                // Per-gear targets use 0.001, so raw 1350 becomes 1.35.
                for (int idx = 0; idx < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; idx++) { Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001; }
                for (int idx = 0; idx < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; idx++) { Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                for (int idx = 0; idx < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; idx++) { Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1; }
                for (int idx = 0; idx < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; idx++) { Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                for (int idx = 0; idx < Ajuste.Config.GearDetect_Delay_NEW.Length; idx++) { Ajuste.Config.GearDetect_Delay_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                // TractionCtrl_Gear_Map lacks the _NEW suffix of the arrays before it but is read
                // the same way, one unscaled value per element.
                for (int idx = 0; idx < Ajuste.Config.TractionCtrl_Gear_Map.Length; idx++) { Ajuste.Config.TractionCtrl_Gear_Map[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                // From here single values are interleaved with arrays. On then Off must stay in
                // this order because each line takes the next reading; raw 150 gives 15.0.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                // SubArrayFromRefIdx takes a slice of the given length starting at the cursor and
                // moves NextIdx past it, so ShifterFlags_SetData works on a window of 4 that
                // starts at its own position 0, and the outer cursor resumes right after it.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 4));
                // Each element uses 0.001, so raw 2500 becomes 2.5.
                for (int idx = 0; idx < Ajuste.Config.Shifter_Analog_Volts.Length; idx++) { Ajuste.Config.Shifter_Analog_Volts[idx] = (Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001); }
                // The shifter position map is passed as an 18-length slice; how those units split
                // into entries is left to Shifter_Position_Map_SetData.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 18));
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 2));
                // Ten consecutive 6-length slices follow, one per output config object, in the
                // fixed order Sol_1 to Sol_8, then PRESS, then ACC. The helper receives the
                // destination object and fills it, so swapping two lines would load one output's
                // settings into another.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref NextIdx, 6));
                // Up and down maps each take a 26-length slice and fill their destination objects;
                // Up is read first, so their order is part of the layout.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref NextIdx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref NextIdx, 26));
                // Per-gear limits are read unscaled, one per element of AutoGearbox_RPM_Max, and
                // the same count rule then applies to AutoGearbox_Speed_Min.
                for (int idx = 0; idx < Ajuste.Config.AutoGearbox_RPM_Max.Length; idx++) { Ajuste.Config.AutoGearbox_RPM_Max[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                for (int idx = 0; idx < Ajuste.Config.AutoGearbox_Speed_Min.Length; idx++) { Ajuste.Config.AutoGearbox_Speed_Min[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                // Lockup settings mix scales: duty cycle and temperatures use 0.1, ramps and
                // disable times 0.001, gear and RPM values none. Raw 455 for Lockup_DC_Min gives
                // 45.5.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                // The lockup flags take a 2-length slice between the brake RPM and the output
                // frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 2));
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref NextIdx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                // AuxOutFlags5_SetData gets an 8-length window; AuxOutFlags6 and AuxOutFlags7
                // later take windows of the same length at their own places in the sequence.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 8));
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                // Bracket and two-step timers use 0.001, so a raw 250 becomes 0.25, while
                // TwoStep_Cut_RPM_2 stays unscaled.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // One reading per PWM duty element at 0.1, so raw 655 becomes 65.5.
                for (int idx = 0; idx < Ajuste.Config.Shifter_PWM_Duty.Length; idx++) { Ajuste.Config.Shifter_PWM_Duty[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1; }
                // The transbrake map is filled through its destination object from a 4-length
                // slice, placed between the PWM duty array and the idle correction.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref NextIdx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                for (int idx = 0; idx < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; idx++) { Ajuste.Config.AutoGearbox_Downshift_Speed_Max[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref NextIdx);
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                // These two alert thresholds are written into the nested AlertasFlags object
                // rather than directly on Config, yet they occupy consecutive positions in the
                // same stream.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                // Wstgt2_Off_Delay uses 0.01 while the neighbouring targets use 0.001: raw 150
                // here becomes 1.5, whereas the same raw value as a target would become 0.15.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // Output frequency is taken as the raw reading, like Lockup_Out_Frequency; the
                // three gains that follow are the next readings in line.
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref NextIdx);
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // Wstgt2 flags sit inside the Wstgt2 group as a 4-length slice, splitting the
                // scalar settings before and after them.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 4));
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // The per-gear fast targets use 0.001 like the single fast target read just before
                // them.
                for (int idx = 0; idx < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; idx++) { Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001; }
                // A second 8-length auxiliary flags window opens the ALS group.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 8));
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                // ALS timeout, delay and ramp time use 0.01, so raw 300 becomes 3.0, while the
                // lambda and wastegate targets use 0.001.
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                // The gear change manager flags are decoded from a 4-length slice before the
                // upshift and downshift settings that follow.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 4));
                // Upshift and downshift blocks mirror each other: four per-gear arrays (RPM,
                // duration, ignition, cut), then a delay and an output pulse. Durations and delays
                // use 0.001, ignition 0.1, pulses 0.01.
                for (int idx = 0; idx < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; idx++) { Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                for (int idx = 0; idx < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; idx++) { Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001; }
                for (int idx = 0; idx < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; idx++) { Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1; }
                for (int idx = 0; idx < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; idx++) { Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                // Downshift arrays are read only after the whole upshift block, so their position
                // depends on the lengths of all four upshift arrays.
                for (int idx = 0; idx < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; idx++) { Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                for (int idx = 0; idx < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; idx++) { Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001; }
                for (int idx = 0; idx < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; idx++) { Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1; }
                for (int idx = 0; idx < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; idx++) { Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                // The remaining downshift settings are single values; ETC opening and the RPM and
                // TPS limits are unscaled here, unlike most TPS fields in this method, which use
                // 0.1.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // Compressor pressures use 0.001 and the minimum on and off times 0.01.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // E-gate flags come from a 4-length slice ahead of the e-gate idle, target and
                // control settings.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 4));
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref NextIdx);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref NextIdx);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // One reading per element of EGateCtrl_Target_Fast_Gear, each at 0.001.
                for (int idx = 0; idx < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; idx++) { Ajuste.Config.EGateCtrl_Target_Fast_Gear[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001; }
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                // ExtIgn_Position is scaled by 0.1 per element, so raw 100 becomes 10.0.
                for (int idx = 0; idx < Ajuste.Config.ExtIgn_Position.Length; idx++) { Ajuste.Config.ExtIgn_Position[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1; }
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // Unlike the other slices, this length comes from the
                // AlertOutputEnableFlagsType.SIZE_BYTES constant, so changing that constant moves
                // every field read afterwards.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BYTES));
                Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                // Engine flags take a 2-length window between fuel tank capacity and the fuel
                // calculation factors.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 2));
                Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // A third 8-length auxiliary flags window sits between the fuel density and BFSC
                // readings.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref NextIdx, 8));
                Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.01;
                // The bracket pre-staging timer and all throttle-stop timers use 0.001, so raw 500
                // becomes 0.5.
                Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.001;
                // Intermediate up and down maps take 46-length slices each, longer than the
                // 26-length maps read earlier, and are filled into their destination objects.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref NextIdx, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref NextIdx, 46));
                // Per-gear compensation and detection timers are unscaled, one reading per element
                // of each array.
                for (int idx = 0; idx < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; idx++) { Ajuste.Config.AutoGearBox_Gear_Comp_Timer[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                for (int idx = 0; idx < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; idx++) { Ajuste.Config.AutoGearBox_Gear_Detect_Timer[idx] = Convert.ToDouble(buffer.ToShort(ref NextIdx)); }
                Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref NextIdx)) * 0.1;
                Ajuste.Config.Alert_DTC_BatVMin = (buffer.ToShort(ref NextIdx)) * 0.01;
                Ajuste.Config.Alert_DTC_BatVMax = (buffer.ToShort(ref NextIdx)) * 0.01;
                // Delta RPM here and the engine temperature time below are assigned the raw
                // reading with no scale.
                Ajuste.Config.Alert_DTC_Delta_RPM = (buffer.ToShort(ref NextIdx));
                Ajuste.Config.Alert_DTC_Delta_MAP = buffer.ToShort(ref NextIdx) * 0.001;
                Ajuste.Config.Alert_DTC_EngineTemp_Min = buffer.ToShort(ref NextIdx) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Max = buffer.ToShort(ref NextIdx) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Time = (buffer.ToShort(ref NextIdx));
                Ajuste.Config.Alert_DTC_AirTemp_Min = buffer.ToShort(ref NextIdx) * 0.1;
                // Air temperature Max is the last reading. Nothing compares NextIdx with the
                // buffer size afterwards, so any data past this point is not read.
                Ajuste.Config.Alert_DTC_AirTemp_Max = buffer.ToShort(ref NextIdx) * 0.1;
            }
            catch (Exception ex)
            {
                // The same exception object is passed on to the caller. Fields assigned before the
                // failing read keep their new values, so Config can be left partly updated.
                throw ex;
            }
        }
    }
}
