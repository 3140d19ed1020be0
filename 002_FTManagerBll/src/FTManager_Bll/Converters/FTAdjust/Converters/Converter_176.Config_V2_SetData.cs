/*
 * Decodes a flat byte buffer into the fields of Ajuste.Config, as one private method of the
 * partial Converter_176 class. A single integer cursor starts at zero and is passed by reference
 * to every read, so each field's position is the sum of everything read before it. Most fields are
 * 16-bit integers turned into doubles by a fixed scale factor. Arrays are filled element by
 * element up to their current length, and fixed-size slices go to separate *_SetData helpers that
 * parse flag words, maps and tables. The order of reads is the byte layout, so it must match the
 * buffer exactly.
 */
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Engine;




using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {


        #region Private Functions


        /// <summary>
        /// Fills Ajuste.Config in place and returns nothing. No length check is made here, so what
        /// a short buffer does depends on ByteArray's reads. Nothing compares idx with the buffer
        /// length at the end, so any bytes past the last field are ignored.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            try
            {
                // Byte cursor shared by every read below. ToUShort, ToShort and SubArrayFromRefIdx
                // take it by ref and leave it just past what they consumed, which is why no offset
                // is written out by hand. Starting at 0 means the layout begins at the first byte
                // of buffer.
                int idx = 0;

                // Array loops read as many values as the target array already holds, so the array
                // lengths in Ajuste.Config are part of the layout: one extra element moves every
                // later field by one 16-bit value. ToUShort is an unsigned read, so
                // GearRPMDrop_NEW gets 0 to 65535 with no scaling.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref idx);
                // Fixed-point decode: the raw unsigned value is multiplied by 0.01, so raw 250
                // becomes 2.5. A ushort times a double is already a double, so no Convert call is
                // needed.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref idx) * 0.01;
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.001;
                // From here on nearly every value uses ToShort, the signed read, so raw values
                // span -32768 to 32767 and negative settings survive. The same two bytes read with
                // ToUShort would turn -100 into 65436.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // ShiftAlertRpmGear_NEW, GearCtrl_Cut_Duration_NEW and GearCtrl_Cut_Level_NEW keep
                // whole raw values, while the ignition array between them uses 0.1.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // Scale 0.1 keeps one decimal, so raw -25 decodes to -2.5.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // WSTGT_Target_Fast_Gear_NEW is the only array in this run at 0.001, so raw 1350
                // gives 1.35.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The three GearChangeOut_PowerRed_ arrays repeat the duration, ignition and cut
                // pattern of the GearCtrl_Cut_ arrays, and only the ignition array is scaled by
                // 0.1.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // TractionCtrl_Gear_Map has no _NEW suffix but is read the same way: one signed
                // value per element, unscaled.
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // Scalar fields read exactly one 16-bit value each. BrakePressureOn and
                // BrakePressureOff sit back to back, and raw 150 gives 15.0 for either.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // A slice read copies a fixed number of bytes starting at idx and moves idx past
                // them. The helper receives only the slice, not idx, so the count given here alone
                // decides where the next field starts.
                this.ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                // Shifter_Analog_Volts uses 0.001 per element, so raw 2500 decodes to 2.5.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The 18-byte block is parsed entirely by Shifter_Position_Map_SetData.
                this.Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref idx, 18));
                this.AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Ten 6-byte blocks are read in fixed order, solenoids 1 to 8, then PRESS, then
                // ACC, 60 bytes together. Each is passed with the config object that receives it,
                // so swapping two of these lines would swap which object gets which block without
                // any error.
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref idx, 6));
                // The up and down maps take 26 bytes each, 52 together, through the same helper,
                // and Map_Up comes first.
                this.AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 26));
                this.AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 26));
                // AutoGearbox_RPM_Max and AutoGearbox_Speed_Min store one unscaled signed value
                // per element.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The Lockup_ scalars mix scales by field. Lockup_DC_Min, Lockup_DC_Max and the
                // Temp fields use 0.1, the ramps and DisTime fields use 0.001, and Gear_Min and
                // Brake_RPM are unscaled. Raw 1000 is 100.0 at 0.1 but 1.0 at 0.001.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                // LockupFlags_SetData gets a 2-byte slice, exactly one 16-bit word.
                this.LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Lockup_Out_Frequency is assigned the raw signed value with no Convert call and
                // no scaling, so raw 500 stays 500.
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // GearChangeOut_Cut_RPM_Min is unscaled, and AutoGearbox_2step_OilPress_Ctrl after
                // it uses 0.1.
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // This is an 8-byte flag block for AuxOutFlags5. AuxOutFlags6 and AuxOutFlags7
                // further down use the same size.
                this.AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // MapOut2_HiVal and MapOut2_LoVal share scale 0.001, MapOut2_RPM is unscaled and
                // MapOut2_TPS uses 0.1.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Every field in this Bracket_ and TwoStep_ run uses 0.001 except
                // TwoStep_Cut_RPM_2, which is unscaled. Raw 1500 gives 1.5.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // Shifter_PWM_Duty is filled to its current length at 0.1.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The Transb map is a 4-byte block, given with the AutoGearboxOut_Map_Transb
                // object that receives it.
                this.AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref idx);
                // Both Nitro return percentages and LineLock_Tps_Min use 0.1, so raw 855 gives
                // 85.5.
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // VVTI_InitialDelay is unscaled, while VVTI_AcionarAcimaDe_Temp uses 0.1.
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Starter_Btn_RPM and Starter_Btn_Timeout keep whole raw values.
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref idx));
                // The two AutoGearbox_Gear timers use 0.001, and the sustain TPS after them uses
                // 0.1.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // These two values go into the nested AlertasFlags object rather than directly
                // onto Config. PanVacuummPressLost uses 0.001 and EGT_CylOverheat uses 0.1.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // P2P_ETC_Opening uses 0.1 and P2P_Timeout uses 0.001. Inj_Lambda_GearProt_Time
                // after them is unscaled.
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                // The Wstgt2_ run continues through Wstgt2_Target_PreLaunch, with a 4-byte flag
                // slice in the middle. Targets, gains and pressures use 0.001 and the TPS limits
                // use 0.1.
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Wstgt2_Off_Delay is the one Wstgt2 value at 0.01, so raw 150 gives 1.5.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // Wstgt2_Output_Freq, like Lockup_Out_Frequency, takes the raw signed value with
                // no scaling.
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // This 4-byte flag slice sits between the Wstgt2 gains and the Wstgt2 pressure
                // limits.
                this.Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // Per-element targets at 0.001, read to the array's current length.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // This 8-byte flag block is the same size as AuxOutFlags5 and AuxOutFlags7.
                this.AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The ALS-related fields use three scales. TPS, Ign_Timing, Inj_Comp and
                // ETC_Opening use 0.1, Timeout, Delay and Ramp_Time use 0.01, and the three ALS
                // targets use 0.001. ALS_RPM_Min and ALS_Ign_Cut are unscaled.
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Alert_MinOilPress_RPM_Time uses 0.1, while Gearchgmngr_Lock_Time after it uses
                // 0.01.
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // After this 4-byte Gearchgmngr flag slice, the UP set comes before the DN set.
                // Both read their arrays in the order RPM, duration, ignition, cut.
                this.Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // Duration arrays use 0.001, so raw 120 gives 0.12. Ignition arrays use 0.1, and
                // the RPM and cut arrays are unscaled.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // UP_PwrRed_Delay uses 0.001 and UP_Out_Pulse uses 0.01.
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The DN arrays repeat the UP order and scales, but each is sized by its own array
                // length.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // DN_ETC_Opening, DN_RPM_Max, DN_TPS_Max and DN_PwrRed_TPS_Min are unscaled, even
                // though other TPS-named fields here use 0.1. Only DN_ETC_Timeout in this run uses
                // 0.001.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                // The PwrRed2 trio uses 0.1 for ignition, none for cut and 0.001 for duration, the
                // same scales as the array forms above.
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The AirCompressor pressure limits use 0.001 and the minimum on and off times use
                // 0.01.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Gearchgmngr_DN_Schedule_TPS uses 0.1 and its timeout uses 0.001.
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The 4-byte EGateCtrl flags precede the EGateCtrl settings.
                this.EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                // IdlePos_TPS_Value uses 0.1 while IdlePos_Value uses 0.01.
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The six EGateCtrl targets and EGateCtrl_BoostP_Increment all use 0.001, so raw
                // 1200 becomes 1.2.
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // EGateCtrlMap gains are unscaled, unlike the Wstgt2 gains, which use 0.001.
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // EGateCtrl_Target_Fast_Gear is filled to its current length at 0.001, then
                // EGateCtrl_Offset_Value follows at 0.01.
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++) Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // EGateCtrl_CtrlInitPerc_Value, EGateCtrl_IntegralWindUp_Value and
                // EGateCtrl_D_Deadband_Value keep whole raw values.
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                // ExtCtrl_RPM is unscaled, ExtCtrl_MAP uses 0.001 and ExtCtrl_TPS uses 0.1. The
                // EgateControlPreLoadClosed RPM, TPS and MAP minimums below use the same three
                // scales.
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref idx));
                // ExtIgn_Position is filled per element at 0.1.
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++) Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The slice length comes from AlertOutputEnableFlagsType.SIZE_BYTES rather than a
                // literal, so changing that constant moves every field after it.
                this.AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, AlertOutputEnableFlagsType.SIZE_BYTES));
                Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // EngineFlags2 gets 2 bytes between FuelTankCapacity_Value, at 0.1, and the two
                // FuelCalc values, at 0.001.
                this.EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // This is the third 8-byte AuxOutFlags block. FuelCalc_BFSC after it uses 0.01.
                this.AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Bracket_PreStagingTimer and the six ThrottleStop_ values all use 0.001.
                Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The intermediate up and down maps take 46 bytes each through one helper, up
                // first.
                this.AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 46));
                this.AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 46));
                // Two unscaled timer arrays, each filled to its own current length.
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Alert_DTC_BatVMin = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.Alert_DTC_BatVMax = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.Alert_DTC_Delta_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Alert_DTC_Delta_MAP = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Alert_DTC_EngineTemp_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Max = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Time = buffer.ToShort(ref idx);
                Ajuste.Config.Alert_DTC_AirTemp_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Alert_DTC_AirTemp_Max = buffer.ToShort(ref idx) * 0.1;
                // MAF_RowQtt follows this 256-byte table in the layout and is assigned only after
                // MAFTable_SetData has run, so the helper cannot take the count from this read.
                this.MAFTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 256));
                Ajuste.Config.MAF_RowQtt = Convert.ToDouble(buffer.ToShort(ref idx));
                // NoWake, the ETCMax fields and DtLoggerStartTPS use 0.1. The TractionCtrl boost
                // add and remove values use 0.001, and PWC_ForwardDelay uses 0.1.
                Ajuste.Config.NoWake_ETC_Comp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ETCMaxTPSOpen_Rev = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode3 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.DtLoggerStartTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TractionCtrlAddBoost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TractionCtrlRemoveBoost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.PWC_ForwardDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Ten 4-byte time blocks, 40 bytes in total, follow the same order as the 6-byte
                // blocks above: solenoids 1 to 8, then PRESS, then ACC.
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref idx, 4));
                // The largest slice, 520 bytes, goes to AutoGearBox_PWM_SetData as one block.
                this.AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref idx, 520));
                // These are the last two fields, both at 0.1. Anything after them in buffer is not
                // read.
                Ajuste.Config.LaunchCtrl_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LaunchCtrl_MinBrakePress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            }
            catch (Exception ex)
            {
                // The catch only rethrows, so any failure reaches the caller. Fields assigned
                // before the failing read keep their new values and nothing is rolled back, which
                // leaves Ajuste.Config partly updated.
                throw ex;
            }
        }

        #endregion
    }
}
