/*
 * Decodes a flat configuration byte block into the fields of Ajuste.Config by walking it once with
 * a single cursor. Config_V2_SetData reads scalar and array values in a fixed order and scales
 * each raw integer into a double. It also hands fixed-size slices of the same buffer to helper
 * methods that unpack bit flags and small sub-records. ShifterFlags_SetData and
 * Shifter_Position_Map_SetData are two of those helpers, and each one starts reading at the
 * beginning of the slice it receives. The order of the reads is the byte layout itself, so adding,
 * removing or reordering any read shifts every value after it.
 */
#pragma warning disable 1591

using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        /// <summary>
        /// Reads the whole block in one pass. Every read shares refIdx, which ToUShort, ToShort and
        /// SubArrayFromRefIdx receive by reference, so each call continues where the previous one
        /// stopped. How many values an array loop consumes depends on the current Length of the
        /// target array in Ajuste.Config. Those arrays must therefore already exist, at the sizes
        /// the block was written with, before this method runs.
        /// </summary>
        private void Config_V2_SetData(Util.ByteArray buffer)
        {
            try
            {
                int refIdx;
                // The cursor starts at the first byte of buffer and nothing is skipped, so the
                // caller must pass a buffer that begins exactly at this block.
                refIdx = 0;
                // Gear RPM drop values are read unsigned and stored with no scaling.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                {
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref refIdx);
                }
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                {
                    // Unsigned raw values are in hundredths, so a raw 250 becomes 2.5. The product
                    // is already a double, so no Convert call is needed here, unlike in the loops
                    // below.
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref refIdx) * 0.01;
                }
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                {
                    // Unsigned raw values are in thousandths: a raw 4500 gives 4.5.
                    Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref refIdx)) * 0.001;
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                {
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                {
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                {
                    // Tenths scaling on a signed source: a raw -50 becomes -5.0.
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                }
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                {
                    // Per-gear targets in thousandths, so a raw 1200 gives 1.2.
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                {
                    Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                {
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                // Two tenths-scaled scalars sit between the array section and the first flag
                // block; a raw 125 gives 12.5.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // Hands the next four bytes to ShifterFlags_SetData, which needs at least 32 bits
                // and throws otherwise. The slice is cut at the shared cursor, and the reads that
                // follow continue after those four bytes.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4)); 
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                {
                    Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                }
                // Eighteen bytes go to the position map. Shifter_Position_Map_SetData consumes two
                // bytes per entry, so this slice holds nine entries.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 18));
                // A two-byte flag block for the automatic gearbox, decoded by
                // AutoGearboxFlags_SetData.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                // Each of the ten output config objects, Sol_1 to Sol_8 then PRESS and ACC, is
                // passed with its own six-byte record. Together the ten calls consume 60 bytes,
                // and their order fixes which record goes with which object.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                // The up and down maps are 26-byte records each, 52 bytes in all, taken in that
                // order.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref refIdx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref refIdx, 26));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                {
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                {
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                // The lockup values mix scales. Duty values are in tenths, ramps and disable times
                // in thousandths, and the gear minimum and brake RPM are unscaled. For example, a
                // raw 850 for Lockup_DC_Max yields 85.0.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // A two-byte lockup flag block sits between Lockup_Brake_RPM and the output
                // frequency, so every read after it depends on its exact size.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                // Assigned straight from ToShort with no Convert call and no scaling, so the raw
                // signed value is kept as is. The same holds for TwoStep_Cut_D_Gain,
                // Wstgt2_Output_Freq and both EGate output frequencies.
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref refIdx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // An eight-byte auxiliary output flag block; AuxOutFlags6 further down is taken
                // with the same size.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // The bracket bump and bracket time values are in thousandths: a raw 250 becomes
                // 0.25.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // Duty values in tenths. As with every loop here, the count comes from the
                // configuration array rather than from the buffer.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                {
                    Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                }
                // A four-byte record for the Transb map, passed together with its target object
                // like the other gearbox map records.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                {
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref refIdx);
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // These two values go into the nested AlertasFlags object rather than directly
                // onto Config.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // Uses hundredths, unlike the thousandths of the surrounding wastegate targets: a
                // raw 150 gives 1.5.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref refIdx);
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // A four-byte flag block for the second wastegate controller, followed by its
                // pressure limits and targets.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // Per-gear fast targets for the second wastegate, in thousandths, with the count
                // set by the array length.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                {
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                }
                // Another eight-byte auxiliary output flag block, placed just before the ALS
                // values.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // The timeout, delay and ramp time use hundredths, so a raw 250 means 2.5.
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                // A four-byte flag block for the gear change manager; the up-shift tables follow
                // it immediately.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                // Up-shift tables in this order: RPM per gear unscaled, durations in thousandths,
                // ignition in tenths and cut unscaled. Each table is sized by its own array.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                }
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                }
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                // The down-shift tables mirror the up-shift ones in order and scaling, then
                // continue with scalars that exist only for down-shifts.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                }
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                }
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                }
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                // ETC opening, RPM max, TPS max and PwrRed TPS min are stored unscaled here, while
                // the TPS values elsewhere in this block use tenths.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // Compressor pressures are in thousandths and minimum times in hundredths, so a
                // raw 300 for ON_MinTime gives 3.0.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // A four-byte EGateCtrl flag block, followed by the idle position values and the
                // targets.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // Gate 1 and gate 2 each take a frequency, three gains and a dead band in the same
                // order. The gains are unscaled and the dead band is in hundredths.
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref refIdx);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref refIdx);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // Per-gear fast targets in thousandths, sized by the array.
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
                {
                    Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                }
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // The external control RPM is unscaled, MAP is in thousandths and TPS is in
                // tenths.
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // The last values of the block, with ExtIgn_Position in tenths. Nothing here
                // checks that refIdx reached the end of buffer, so any trailing bytes are ignored.
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
                {
                    Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                }

            }
            catch (Exception ex)
            {
                // Any exception from a read or a helper is thrown on to the caller. Fields
                // assigned before the failure keep their new values, so Ajuste.Config can be left
                // partly updated.
                throw ex;
            }
        }
        /// <summary>
        /// Unpacks the four-byte shifter flag word. The bytes are turned into a bit array with
        /// ToReverseBitArray, and single bits are then read by position. Only bits 0 to 15 are
        /// used; the rest of the 32 required bits are not read.
        /// </summary>
        private void ShifterFlags_SetData(Util.ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Rejects a bit array with fewer than 32 entries. Config_V2_SetData always passes
            // exactly four bytes here.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The mode comes from a two-bit field, passed as bit 1 then bit 0. BitsToInt turns it
            // into an integer and TryParseEnum maps that onto ShifterModeEnum. Two bits allow at
            // most four distinct raw values.
            Ajuste.Config.ShifterFlags.ShifterMode = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ShifterFlagsType.ShifterModeEnum>(
                Util.BitMisc.BitsToInt(new bool[] { bits.Get(1), bits.Get(0) }));
            // Bits 2 to 10 are position enable flags, in the order P, N, R, D, S, 1, 2, 3, 4.
            Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);
            // Bits 11 to 15 are per-input inversion flags for inputs A to D and the PWM input.
            Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);
        }
        /// <summary>
        /// Fills each entry of Shifter_Position_Map.Items from its own two-byte slice. It uses a
        /// local cursor that starts at zero within the slice it was given.
        /// </summary>
        private void Shifter_Position_Map_SetData(Util.ByteArray buffer)
        {
            int refIdx;
            refIdx = 0;
            // The number of entries read is Items.Length, not the slice size. The caller's 18
            // bytes cover nine entries at two bytes each.
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Each two-byte slice becomes a bit array, and only its first four bits are used,
                // one for each sensor A to D. The remaining bits of the pair are ignored.
                var bits = Util.BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
            }
        }
    }
}
