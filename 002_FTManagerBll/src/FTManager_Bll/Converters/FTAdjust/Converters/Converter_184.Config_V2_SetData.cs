/*
 * Decodes a serialized configuration block into Ajuste.Config, reading every field in a fixed
 * order through one running offset, idx, that each read advances. Scalar and array values are read
 * as 16-bit integers and, where needed, multiplied by a fixed factor (0.1, 0.01 or 0.001) to get
 * the stored double. Packed flag groups, maps and tables are cut out as fixed-size slices and
 * handed to the other SetData helpers of Converter_184, each getting only its own bytes. The
 * statement order is the byte layout, so adding, removing or reordering any read shifts every
 * field after it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {
        #region SetData
        /// <summary>
        /// Atribui serializados a classe de configuração
        /// </summary>

        private void Config_V2_SetData(ByteArray buffer)
        {
            // The whole decode runs inside one try, so any exception raised while reading goes to
            // the caller; fields assigned before the failure keep their new values and later ones
            // keep whatever they held before.
            try
            {
                // Decoding starts at offset 0, so the buffer must begin with the first Gear RPM
                // Drop value; bytes left after the last read are never looked at.
                int idx = 0;
                //Gear RPM Drop NEW
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref idx);
                //GearSpeedRatio NEW
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                    Ajuste.Config.GearSpeedRatio_NEW[i] = (buffer.ToUShort(ref idx) * 0.01);
                //Gear Analog Levels NEW
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                    Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref idx) * 0.001);
                //Gear ChangeOut RPM NEW
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                //Shift Alert RPM NEW
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                //Gear Ctrl Cut Duration NEW
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                //Gear Ctrl Cut Ign NEW
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                //Gear Ctrl Cut Level NEW
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                //WSTGT Target Fast
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                //Gear ChangeOut Power Reduction Duration NEW
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                //Gear ChangeOut Power Reduction Ign NEW
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                //Gear ChangeOut Power Reduction Cut NEW
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                //Gear Detect Delay NEW
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                    Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                //Traction Control X Gear RPM
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                //Brake Pressure ON/OFF
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                // Brake pressure on and off share the 0.1 scale: a raw 35 gives 3.5 and a raw -20
                // gives -2.0, since ToShort keeps the sign, unlike the ToUShort reads used by the
                // first three arrays.
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);

                // SubArrayFromRefIdx moves idx past the slice before the helper sees it, so the 4
                // written here fixes where the next field starts, whatever the helper reads from
                // its copy.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                // Each analog threshold is scaled by 0.001; a raw 2500 becomes 2.5. The array's
                // existing length sets how many values are read, so it must be allocated before
                // this method runs.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                    Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // 18 bytes belong to the shifter position map; this count and the one before it
                // must match the sender's layout exactly, or every later field is read from the
                // wrong offset.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref idx, 18));
                // A 2-byte flag group sits between the position map and the ten output
                // configurations.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Ten 6-byte output configurations follow back to back, 60 bytes in all: solenoids
                // 1 to 8, then PRESS, then ACC. Each call pairs a target object from Ajuste.Config
                // with the next slice, so swapping two lines swaps their data.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref idx, 6));
                // The up map and then the down map each take 26 bytes, in that order.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 26));
                // Maximum RPM per gear is stored as the raw integer with no scaling; the array
                // length decides how many 16-bit reads are made.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // Minimum speed per gear is read like the RPM limits before it, one unscaled value
                // per array slot.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The lockup block mixes scales by field: duty cycles and temperatures use 0.1
                // (raw 455 gives 45.5), ramp and disable times use 0.001 (raw 250 gives 0.25), and
                // gear minimum and brake RPM are unscaled.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref idx));

                // Lockup flags are a 2-byte slice placed between the brake RPM and the output
                // frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                // The 2-step oil pressure control value closes this group with a 0.1 scale, e.g.
                // raw 120 gives 12.0.
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);

                // Auxiliary output flag group 5 takes 8 bytes; groups 6 and 7 appear further on
                // with the same size.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                // The second map output's high and low values use 0.001, its RPM is unscaled and
                // its TPS uses 0.1.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                // The bracket bump and timer values all use 0.001, so a raw 1500 becomes 1.5.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // The second two-step cut RPM is the only unscaled value among the two-step fields
                // here.
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // One PWM duty value per array slot, each scaled by 0.1 (raw 750 gives 75.0).
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                    Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                // A 4-byte slice fills the transb map object passed in.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                // The downshift speed limits are read unscaled, one per array slot.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref idx);
                // Both nitro pedaling return percentages use 0.1, so raw 1000 gives 100.0.
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                // These two values are stored on the AlertasFlags sub-object instead of directly
                // on Config, but still come from the shared sequence at this point.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // The gear protection time is unscaled.
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
                // The second wastegate block starts here: pressure-like targets and gains use
                // 0.001, TPS limits use 0.1, and the off delay uses 0.01 (raw 150 gives 1.5).
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // The output frequency is stored as the raw short, with no scaling or conversion.
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);

                // Wastegate 2 flags take 4 bytes between the CO2 bottle pressure and the maximum
                // MAP values.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // Per-gear fast targets for wastegate 2 use 0.001 per slot, the same scale as the
                // single fast target read just above.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);

                // Auxiliary output flag group 6, 8 bytes.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                // The ALS fields use three scales: TPS, ignition timing, injection and ETC opening
                // use 0.1, timeout, delay and ramp time use 0.01, and the lambda and wastegate
                // targets use 0.001; the RPM minimum and ignition cut are unscaled.
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                // The minimum oil pressure alert time uses 0.1 and the gear change lock time uses
                // 0.01.
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);

                // Gear change manager flags take 4 bytes; the up-shift arrays and scalars follow,
                // then the down-shift group in the same shape.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                // For the up-shift side, RPM per gear and cut values are unscaled, durations use
                // 0.001 and ignition values use 0.1; each array's length sets its number of reads.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The up-shift power reduction delay (0.001) and output pulse (0.01) close the
                // up-shift group.
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                // The down-shift arrays repeat the up-shift layout and scales field for field.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                // The down-shift ETC opening, RPM maximum, TPS maximum and TPS minimum are all
                // stored unscaled.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                // The second down-shift power reduction uses 0.1 for ignition, no scale for cut
                // and 0.001 for duration.
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // Compressor pressures use 0.001 and minimum on and off times use 0.01, e.g. raw
                // 300 gives 3.0.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                // The down-shift schedule TPS (0.1) and timeout (0.001) are the last fields before
                // the EGate flags.
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);

                // EGate control flags take 4 bytes.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                // Idle position TPS uses 0.1 and idle position uses 0.01; the boost targets that
                // follow all use 0.001.
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                // The map controller gains are also unscaled integers.
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                // The overheat alert value uses 0.1, e.g. raw 9500 gives 950.0.
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // Per-gear fast targets for EGate use 0.001 each, matching the single fast target
                // just above.
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // The offset value uses 0.01, while the init percentage, integral wind-up and D
                // dead band are unscaled.
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                // The external control RPM is unscaled, MAP uses 0.001 and TPS uses 0.1.
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref idx));
                // One external ignition position per array slot, each scaled by 0.1.
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
                    Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                // The reaction and pre-load RPM values are unscaled; pre-load TPS uses 0.1 and MAP
                // uses 0.001.
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // The slice length comes from AlertOutputEnableFlagsType.SIZE_BYTES instead of a
                // literal, so changing that constant moves the offset of every field after it.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, AlertOutputEnableFlagsType.SIZE_BYTES));
                Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);

                // Engine flag group 2 takes 2 bytes, between the tank capacity and the fuel
                // calculation factors.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                // Both the consumption factor and the fuel density use 0.001.
                Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);

                // Auxiliary output flag group 7, 8 bytes.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                // The fuel calculation value uses 0.01, and the bracket and throttle stop timers
                // all use 0.001.
                Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                // The intermediate up map and then the down map each take 46 bytes.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 46));
                // The gear compensation and gear detection timers are read unscaled, one per array
                // slot.
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
                    Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
                    Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                // The fixed hard-cut ignition value uses 0.1.
                Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);

                Ajuste.Config.Alert_DTC_BatVMin = (buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Alert_DTC_BatVMax = (buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Alert_DTC_Delta_RPM = (buffer.ToShort(ref idx));
                Ajuste.Config.Alert_DTC_Delta_MAP = (buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Alert_DTC_EngineTemp_Min = (buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Alert_DTC_EngineTemp_Max = (buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Alert_DTC_EngineTemp_Time = (buffer.ToShort(ref idx));
                Ajuste.Config.Alert_DTC_AirTemp_Min = (buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Alert_DTC_AirTemp_Max = (buffer.ToShort(ref idx) * 0.1);

                // The MAF table is a 256-byte block, the largest fixed slice here apart from the
                // PWM block further on.
                MAFTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 256));
                // The MAF row count is read right after the table as an unscaled integer.
                Ajuste.Config.MAF_RowQtt = Convert.ToDouble(buffer.ToShort(ref idx));
                // The ETC compensation and maximum opening values all use 0.1.
                Ajuste.Config.NoWake_ETC_Comp = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ETCMaxTPSOpen_Rev = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ETCMaxOpen_Mode1 = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ETCMaxOpen_Mode2 = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ETCMaxOpen_Mode3 = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                // The logger start TPS uses 0.1, the traction boost add and remove values use
                // 0.001, and the forward delay uses 0.1.
                Ajuste.Config.DtLoggerStartTPS = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.TractionCtrlAddBoost = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.TractionCtrlRemoveBoost = Convert.ToDouble(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.PWC_ForwardDelay = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                // Ten 4-byte time configurations follow in the same target order as the earlier
                // 6-byte output configurations: solenoids 1 to 8, PRESS, ACC, 40 bytes in all.
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS, buffer.SubArrayFromRefIdx(ref idx, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref idx, 4));
                // The gearbox PWM data is one 520-byte slice, so its helper alone decides how
                // those bytes are split up.
                AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref idx, 520));
                // The last three fields each use 0.1; any field appended to the layout has to be
                // read after these.
                Ajuste.Config.LaunchCtrl_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.LaunchCtrl_MinBrakePress = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.TractionCtrl_ActMax_Torque = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again unchanged, so callers get the same
                // exception object from any failed read or helper call.
                throw ex;
            }
        }

        #endregion
    }
}
