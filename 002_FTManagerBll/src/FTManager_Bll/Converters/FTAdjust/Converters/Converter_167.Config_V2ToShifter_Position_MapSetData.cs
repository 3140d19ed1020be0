/*
 * Unpacks one binary configuration block into the Ajuste.Config object shared by the Converter_167
 * partial class. Config_V2_SetData walks the buffer with a single cursor, idx. Every
 * ToUShort/ToShort call and every SubArrayFromRefIdx slice advances that cursor, so the order of
 * the statements is the layout of the data. Plain numbers are scaled into doubles as they are
 * read. Packed groups are cut into fixed-size slices and handed to the *_SetData helpers, two of
 * which are defined here: one for the shifter flags and one for the shifter position map. Those
 * helpers decode bits with Util.BitMisc.ToReverseBitArray and write straight into the same Config
 * object, so each slice length must match what its helper reads.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        /// <summary>
        /// Fills Config from buffer in a fixed field order. Each array field takes one value per
        /// element of its current Length, so resizing any array in Config changes how much of the
        /// buffer it consumes and shifts every later field. Scalars are multiplied by their scale.
        /// For example, a raw 1234 for a field scaled by 0.001 becomes 1.234, and a raw -50 scaled
        /// by 0.1 becomes -5.0.
        /// </summary>
        private void Config_V2_SetData(Util.ByteArray buffer)
        {
            // Fields are written as they are read, so an exception from a later read reaches the
            // caller with the earlier fields of Config already overwritten.
            try
            {
                // idx is the single cursor into buffer. Every read below passes it by ref, so each
                // read starts where the previous one ended.
                int idx = 0;
                // The first three arrays are read through ToUShort rather than ToShort.
                // GearRPMDrop_NEW keeps the raw integer without any scale.
                for (int i = 0; i < this.Ajuste.Config.GearRPMDrop_NEW.Length; ++i) this.Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref idx);
                for (int i = 0; i < this.Ajuste.Config.GearSpeedRatio_NEW.Length; ++i) this.Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref idx) * 0.01;
                // Scaled by 0.001: a raw 4500 becomes 4.5.
                for (int i = 0; i < this.Ajuste.Config.GearAnalogLevels_NEW.Length; ++i) this.Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.001;
                // From here on, values are read with ToShort. Unscaled fields such as this one are
                // only converted to double.
                for (int i = 0; i < this.Ajuste.Config.GearChangeOutRpm_NEW.Length; ++i) this.Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < this.Ajuste.Config.ShiftAlertRpmGear_NEW.Length; ++i) this.Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; ++i) this.Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // Scaled by 0.1: a raw 155 becomes 15.5.
                for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; ++i) this.Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; ++i) this.Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < this.Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; ++i) this.Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                for (int i = 0; i < this.Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; ++i) this.Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < this.Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; ++i) this.Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < this.Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; ++i) this.Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < this.Ajuste.Config.GearDetect_Delay_NEW.Length; ++i) this.Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < this.Ajuste.Config.TractionCtrl_Gear_Map.Length; ++i) this.Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // Two scalars, on then off, each scaled by 0.1. Swapping these two lines would
                // swap the stored values.
                this.Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The flag block takes 4 bytes. The slice advances idx by 4 regardless of how many
                // bits ShifterFlags_SetData actually uses.
                this.ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                for (int i = 0; i < this.Ajuste.Config.Shifter_Analog_Volts.Length; ++i) this.Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // 18 bytes for the position map. The helper takes 2 bytes per entry, so the slice
                // has room for nine entries.
                this.Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref idx, 18));
                // 2 bytes of gearbox flags sit between the position map and the output
                // configurations.
                this.AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Ten 6-byte output configurations follow, 60 bytes in all: solenoids 1 to 8, then
                // PRESS, then ACC. Each call receives the object already held in Config, and
                // nothing is assigned back here.
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref idx, 6));
                this.AutoGearboxOutConfig_SetData(this.Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref idx, 6));
                // Up map first, then down map, 26 bytes each.
                this.AutoGearboxOutMap_SetData(this.Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 26));
                this.AutoGearboxOutMap_SetData(this.Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 26));
                // Per-gear limits are kept unscaled, one value per array element.
                for (int i = 0; i < this.Ajuste.Config.AutoGearbox_RPM_Max.Length; ++i) this.Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < this.Ajuste.Config.AutoGearbox_Speed_Min.Length; ++i) this.Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // Lockup scalars: duty-cycle limits at 0.1, ramp times at 0.001, temperatures at
                // 0.1 and disable times at 0.001.
                this.Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                // A 2-byte lockup flag block sits between Lockup_Brake_RPM and the output
                // frequency.
                this.LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                this.Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref idx);
                this.Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // An 8-byte auxiliary-output flag block. AuxOutFlags6 uses the same size further
                // on.
                this.AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                this.Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // MapOut2 high and low values are at 0.001, RPM is unscaled and TPS is at 0.1.
                this.Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // Shifter_PWM_Duty elements take a 0.1 scale. The 4-byte transmission-brake map
                // slice comes right after.
                for (int i = 0; i < this.Ajuste.Config.Shifter_PWM_Duty.Length; ++i) this.Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.AutoGearboxOutTransb_SetData(this.Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref idx, 4));
                this.Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Downshift speed limits are unscaled, and the array length sets how many are
                // read.
                for (int i = 0; i < this.Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; ++i) this.Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref idx);
                this.Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // These two values are stored in the AlertasFlags object of Config rather than on
                // Config itself. Their place in the stream is still between the gear-change TPS
                // field and the P2P fields.
                this.Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Wstgt2_Off_Delay uses 0.01, unlike its neighbours at 0.001 or 0.1: a raw 150
                // becomes 1.5.
                this.Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref idx);
                this.Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // 4 bytes of Wstgt2 flags break up the run of scalars, and the remaining Wstgt2
                // targets follow them.
                this.Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                this.Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                for (int i = 0; i < this.Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; ++i) this.Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The second 8-byte auxiliary-output flag block.
                this.AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                this.Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // ALS_Timeout, ALS_Delay and ALS_Ramp_Time are scaled by 0.01, while the targets
                // are scaled by 0.001.
                this.Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // 4 bytes of gear-change manager flags come first. Then comes the UP block, and a
                // DN block that repeats its arrays and scalars in the same order. After that, the
                // DN block adds ETC, limit and second power-reduction fields.
                this.Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                for (int i = 0; i < this.Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; ++i) this.Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // Durations are at 0.001 and ignition values at 0.1 per element. The cut arrays
                // stay unscaled.
                for (int i = 0; i < this.Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; ++i) this.Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                for (int i = 0; i < this.Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; ++i) this.Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < this.Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; ++i) this.Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                for (int i = 0; i < this.Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; ++i) this.Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < this.Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; ++i) this.Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                for (int i = 0; i < this.Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; ++i) this.Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < this.Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; ++i) this.Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Gearchgmngr_DN_ETC_Opening is kept unscaled, while P2P_ETC_Opening and
                // ALS_ETC_Opening above are scaled by 0.1.
                this.Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // Air compressor pressures are at 0.001, and the minimum on and off times are at
                // 0.01.
                this.Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // 4 bytes of EGate control flags come before the EGate scalars.
                this.EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                this.Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                this.Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                this.Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The array length sets how many per-gear targets are read, each scaled by 0.001.
                for (int i = 0; i < this.Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; ++i) this.Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                this.Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                // ExtCtrl thresholds: RPM is unscaled, MAP is at 0.001 and TPS is at 0.1.
                this.Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                this.Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                this.Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                this.Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref idx));
                // This is the last read. Nothing checks that idx reached the end of buffer, so any
                // trailing bytes are ignored.
                for (int i = 0; i < this.Ajuste.Config.ExtIgn_Position.Length; ++i) this.Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Decodes the 4-byte shifter flag block. The bytes go through ToReverseBitArray and are
        /// then indexed from 0. Fewer than 32 bits raises InvalidOperationException before any flag
        /// is written, so a short slice leaves ShifterFlags untouched. Only bits 0 to 15 are read,
        /// so bits 16 to 31 must be present but carry nothing used here.
        /// </summary>
        private void ShifterFlags_SetData(Util.ByteArray buffer)
        {
            BitArray bit_array = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bits 1 and 0 form the two-bit shifter mode and are passed to BitsToInt with bit 1
            // first. TryParseEnum then maps the resulting integer onto ShifterModeEnum.
            int b = Util.BitMisc.BitsToInt(new bool[] { bit_array.Get(1), bit_array.Get(0) });
            this.Ajuste.Config.ShifterFlags.ShifterMode = Util.Extensions.TryParseEnum<ShifterFlagsType.ShifterModeEnum>(b);
            // Bits 2 to 10 enable the P, N, R, D, S and 1 to 4 positions, in that order.
            this.Ajuste.Config.ShifterFlags.Pos_P_En = bit_array.Get(2);
            this.Ajuste.Config.ShifterFlags.Pos_N_En = bit_array.Get(3);
            this.Ajuste.Config.ShifterFlags.Pos_R_En = bit_array.Get(4);
            this.Ajuste.Config.ShifterFlags.Pos_D_En = bit_array.Get(5);
            this.Ajuste.Config.ShifterFlags.Pos_S_En = bit_array.Get(6);
            this.Ajuste.Config.ShifterFlags.Pos_1_En = bit_array.Get(7);
            this.Ajuste.Config.ShifterFlags.Pos_2_En = bit_array.Get(8);
            this.Ajuste.Config.ShifterFlags.Pos_3_En = bit_array.Get(9);
            this.Ajuste.Config.ShifterFlags.Pos_4_En = bit_array.Get(10);
            // Bits 11 to 15 set inversion for inputs A to D and then for the PWM input.
            this.Ajuste.Config.ShifterFlags.In_A_Inv = bit_array.Get(11);
            this.Ajuste.Config.ShifterFlags.In_B_Inv = bit_array.Get(12);
            this.Ajuste.Config.ShifterFlags.In_C_Inv = bit_array.Get(13);
            this.Ajuste.Config.ShifterFlags.In_D_Inv = bit_array.Get(14);
            this.Ajuste.Config.ShifterFlags.In_PWM_Inv = bit_array.Get(15);
        }
        /// <summary>
        /// Reads one 2-byte group per entry of Shifter_Position_Map.Items. It uses its own idx,
        /// which starts at 0 within the slice handed in, not the caller's cursor. Only the first
        /// four bits of each group are used, mapped to sensors A to D, and the rest of the pair is
        /// skipped.
        /// </summary>
        private void Shifter_Position_Map_SetData(Util.ByteArray buffer)
        {
            int idx = 0;
            // The entry count comes from Items.Length, so the slice must hold 2 bytes for every
            // item.
            for (int i = 0; i < this.Ajuste.Config.Shifter_Position_Map.Items.Length; ++i)
            {
                // Each pair is turned into bits on its own, so bit indexes restart at 0 for every
                // entry.
                BitArray bit_array = Util.BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());
                this.Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bit_array[0];
                this.Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bit_array[1];
                this.Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bit_array[2];
                this.Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bit_array[3];
            }
        }
    }
}
