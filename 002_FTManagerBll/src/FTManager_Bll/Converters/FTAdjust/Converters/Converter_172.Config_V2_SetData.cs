/*
 * Decodes a packed configuration block from a byte buffer into the fields of Ajuste.Config,
 * turning each stored integer into its working value by a fixed scale factor. One cursor, ptrIdx,
 * walks the buffer from front to back. The scalar and array readers move it themselves, and
 * SubArrayFromRefIdx cuts a fixed-size slice for one of the flag or map helpers and moves the
 * cursor past that slice. No field records its own offset, so each value's position depends on
 * every value before it, and the order of the statements is the byte layout. Adding, removing or
 * reordering one read shifts every field after it.
 */
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Expects buffer to start at the first field of this block. Nothing here checks its length
        /// against the bytes the layout consumes. Nothing is returned: all results land in
        /// Ajuste.Config or in the objects the helper methods receive.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // An exception from any read or helper leaves through the catch and reaches the
            // caller. Every field assigned before it keeps its new value, so a truncated or
            // malformed buffer can leave Ajuste.Config partly new and partly old.
            try {
                // Shared read cursor into buffer. Each ToUShort and ToShort call takes it by
                // reference and moves it past the value it reads. Each SubArrayFromRefIdx call
                // moves it past the slice it returns. No statement below computes an offset of its
                // own.
                int ptrIdx = 0;
                // Each array loop reads as many values as the target array holds, so the array
                // lengths set up in Ajuste.Config are part of the layout. A longer array here
                // consumes more values and shifts every later field. GearRPMDrop_NEW stores the
                // unsigned reading unscaled.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref ptrIdx);
                // Unsigned raw value times 0.01: for example, a stored 250 becomes 2.5.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref ptrIdx) * 0.01;
                // Unsigned raw value converted to double and scaled by 0.001, so a stored 4500
                // gives 4.5. From here on every value is read through ToShort instead of ToUShort.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref ptrIdx)) * 0.001;
                // Unscaled fields: the integer is only converted to double, so a stored 6800 stays
                // 6800.0.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // Tenths scale: a stored 125 gives 12.5.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // Thousandths scale: a stored 1350 gives 1.35.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // TractionCtrl_Gear_Map has no _NEW suffix but is read the same way, one unscaled
                // value per element.
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // Two single values sit between the gear arrays and the shifter block. Each
                // statement consumes exactly one reading, so swapping these two lines would swap
                // their contents.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                // Four bytes are cut out for ShifterFlags_SetData. By the time the slice is
                // returned the cursor is already past them, so the next read starts right after
                // the flags, whatever the helper does with them.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 4));
                // The element count of Shifter_Analog_Volts decides how many thousandth-scaled
                // readings are taken.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // An 18-byte slice goes to Shifter_Position_Map_SetData. The cursor moves 18 bytes
                // here whatever the helper reads, so the literal alone fixes where the following
                // fields start.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 18));
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 2));
                // Ten 6-byte slices in a row, 60 bytes in total, go to the same helper: solenoids
                // 1 to 8, then PRESS, then ACC. Each call receives its target config object with
                // its own slice, so the call order decides which bytes reach which object.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref ptrIdx, 6));
                // The Up and Down maps take a 26-byte slice each, Up first.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref ptrIdx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref ptrIdx, 26));
                // Two unscaled arrays follow; their lengths are again set by Ajuste.Config.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // The lockup values use mixed scales. DC and the temperature fields use 0.1, the
                // Ramp and DisTime fields use 0.001, and Gear_Min and Brake_RPM stay unscaled.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // Two flag bytes sit after the lockup values. Lockup_Out_Frequency and the fields
                // after it start two bytes later because of them.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 2));
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref ptrIdx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                // Eight bytes for this auxiliary output flag group. AuxOutFlags6 and AuxOutFlags7
                // below also take eight bytes each.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 8));
                // MapOut2 high and low values are thousandths, MapOut2_RPM is unscaled and
                // MapOut2_TPS is tenths.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                // The Bracket and TwoStep values in this run are thousandths except
                // TwoStep_Cut_RPM_2, which is unscaled. A stored 500 in Bracket_Bump_UP becomes
                // 0.5.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // The Shifter_PWM_Duty array is read in tenths, one value per element.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                // The Transb map takes a 4-byte slice through its own helper, unlike the 26-byte
                // Up and Down maps.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref ptrIdx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref ptrIdx);
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                // These two readings go into the AlertasFlags object inside Config rather than
                // into Config directly, scaled by 0.001 and 0.1.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // Inj_Lambda_GearProt_Time is unscaled, while every other value in this run up to
                // Wstgt2_Co2Bottle_Press is scaled.
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                // Wstgt2_Off_Delay is the only hundredths field in this Wstgt2 run: a stored 150
                // becomes 1.5.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref ptrIdx);
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // Four Wstgt2 flag bytes separate the gains and bottle pressure from the
                // maximum-pressure and target values.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 4));
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // The per-gear Wstgt2 targets are thousandths, and their count follows the array
                // length.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 8));
                // In this ALS run, ALS_Timeout, ALS_Delay and ALS_Ramp_Time use 0.01 and the three
                // targets use 0.001. ALS_RPM_Min and ALS_Ign_Cut stay unscaled, and the other ALS
                // fields use 0.1.
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                // Hundredths: a stored 25 gives 0.25. The four Gearchgmngr flag bytes follow it.
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 4));
                // The UP group is four arrays (Auto_RPM_Gear, PwrRed_Dur, PwrRed_Ign and
                // PwrRed_Cut), then Delay and Out_Pulse. Its scales are RPM and Cut unscaled, Dur
                // and Delay 0.001, Ign 0.1 and Out_Pulse 0.01. The DN group below repeats the same
                // shape and factors.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                // The DN group starts here with the same four arrays. Their lengths come from the
                // DN arrays, not the UP ones.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                // After the part that mirrors UP, the DN group has fields UP lacks: ETC_Opening,
                // ETC_Timeout, RPM_Max, TPS_Max, PwrRed_TPS_Min and the three PwrRed2 values.
                // ETC_Opening, RPM_Max, TPS_Max, PwrRed_TPS_Min and PwrRed2_Cut are unscaled.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // Air compressor pressures are thousandths and the minimum on and off times are
                // hundredths.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                // Two more DN schedule values follow the compressor fields, in tenths and
                // thousandths.
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // Four EGate flag bytes come before every EGate value.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 4));
                // IdlePos_TPS_Value is tenths and IdlePos_Value is hundredths. The targets and
                // boost increment after them are thousandths.
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // Each gate's position controller has the same shape: a raw output frequency,
                // three unscaled gains, then a dead band in hundredths. Gate 1 comes first, then
                // gate 2, then the map-level gains.
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref ptrIdx);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref ptrIdx);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // Alert_EGate_Overheat_Val is tenths; the fast single target after it is
                // thousandths.
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // The per-gear EGate targets are thousandths, one reading per array element.
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++) Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                // Offset_Value is the only hundredths field in this run; CtrlInitPerc,
                // IntegralWindUp and D_Deadband are unscaled.
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // ExtCtrl_RPM is unscaled, ExtCtrl_MAP is thousandths and ExtCtrl_TPS is tenths.
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // Tenths per element; the count follows the ExtIgn_Position array length.
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++) Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                // The four preload and reaction values mix scales: RPM unscaled, TPS 0.1 and MAP
                // 0.001, with the reaction value unscaled.
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // This slice length comes from the SIZE_BYTES constant of
                // AlertOutputEnableFlagsType rather than a literal. Changing that constant moves
                // every later field by the difference.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BYTES));
                Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
                // Two bytes for EngineFlags2 sit between the fuel tank value and the fuel
                // calculation factors.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 2));
                Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // Eight bytes for AuxOutFlags7 separate the consumption and density factors from
                // FuelCalc_BFSC, which is hundredths.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref ptrIdx, 8));
                Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.01;
                // The bracket pre-staging timer and all ThrottleStop values are thousandths: a
                // stored 2000 becomes 2.0.
                Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.001;
                // The intermediate Up and Down maps take 46 bytes each, Up first, through a
                // different helper from the 26-byte map helper.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref ptrIdx, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref ptrIdx, 46));
                // Two unscaled arrays whose lengths again come from Ajuste.Config.
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref ptrIdx));
                // Last value of the block, in tenths. Any bytes left in buffer after it are not
                // read, and ptrIdx is dropped, so the caller is not told how many bytes were
                // consumed.
                Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref ptrIdx)) * 0.1;
            }
            catch (Exception e) { throw e; }
        }
    }
}
