/*
 * Fills the shared Ajuste.Config object from one flat binary configuration block by walking it
 * with a single cursor, idx. Scalar and array fields are read with ToShort or ToUShort and mostly
 * scaled into doubles by a per-field factor. Packed groups are cut out as fixed-length sub-arrays
 * and handed to the matching *_SetData helpers of this partial class. Those groups include flag
 * words, gearbox solenoid configurations, shift maps, the MAF table and the PWM block. Every read
 * starts where the previous one left the cursor, so the order of statements is the byte layout
 * itself. The array lengths already set in Ajuste.Config decide how many values each loop
 * consumes.
 */
using System;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {
        /// <summary>
        /// Decodes buffer from offset zero into Ajuste.Config. The bytes the method consumes are
        /// the fixed sub-array sizes plus two bytes per scalar, plus the array lengths already
        /// allocated in Ajuste.Config. Nothing is cleared first, so any field not read here keeps
        /// its previous value.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // If any read or helper fails, the exception reaches the catch below and is rethrown
            // to the caller.
            try
            {
                // Single read cursor shared by every call below. Each call receives it by
                // reference so it can move it past the bytes it took, and the next read starts
                // there. Starting at zero means the block is expected at the very beginning of
                // buffer.
                int idx = 0;

                // Loop counts come from the lengths of the arrays already held in Ajuste.Config,
                // not from the buffer. A longer or shorter array therefore shifts the cursor for
                // every later field. Values here are stored as read, with no scaling.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref idx);

                // Raw value times 0.01, so a stored 250 becomes 2.5 and 100 becomes 1.0.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref idx) * 0.01;

                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                    Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.001;

                // From here on reads go through ToShort instead of ToUShort. The ignition arrays
                // below scale by 0.1, so a raw -50 there would become -5.0.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = buffer.ToShort(ref idx);

                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = buffer.ToShort(ref idx);

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = buffer.ToShort(ref idx);

                // Scaled by 0.1, while the neighbouring duration, level and cut arrays are stored
                // raw. Each array has its own factor, so moving a read into another list changes
                // its meaning by a power of ten.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = buffer.ToShort(ref idx) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = buffer.ToShort(ref idx);

                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = buffer.ToShort(ref idx) * 0.001;

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = buffer.ToShort(ref idx);

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = buffer.ToShort(ref idx) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = buffer.ToShort(ref idx);

                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                    Ajuste.Config.GearDetect_Delay_NEW[i] = buffer.ToShort(ref idx);

                // The traction-control gear map is read as plain integers. It sits between the
                // gear arrays and the brake pressures, so its length decides where BrakePressureOn
                // is found.
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = buffer.ToShort(ref idx);

                // Two scalars scaled by 0.1 in on/off order, so a raw 35 becomes 3.5. Multiplying
                // by 0.1 already yields a double, so the outer cast does not change the value.
                Ajuste.Config.BrakePressureOn = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.BrakePressureOff = (double)(buffer.ToShort(ref idx) * 0.1);

                // SubArrayFromRefIdx cuts the next 4 bytes out for ShifterFlags_SetData and moves
                // idx past them. Whatever that helper does with those bytes, the outer cursor
                // advances by exactly 4.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                // Analog shifter voltages at 0.001 each, so a raw 3300 becomes 3.3.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                    Ajuste.Config.Shifter_Analog_Volts[i] = buffer.ToShort(ref idx) * 0.001;

                // Fixed 18-byte block for the shifter position map, parsed entirely inside
                // Shifter_Position_Map_SetData.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref idx, 18));

                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                // Ten 6-byte output configurations, 60 bytes in all, in the fixed order Sol_1
                // through Sol_8, then PRESS, then ACC. Each call fills the existing object passed
                // as its first argument, so those objects must already exist. Swapping two lines
                // would swap settings between outputs without raising any error.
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

                // Upshift map first, downshift map second, 26 bytes each. The helper writes into
                // the map objects supplied from Ajuste.Config.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 26));

                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = buffer.ToShort(ref idx);

                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = buffer.ToShort(ref idx);

                // Lockup duty-cycle limits use 0.1, ramps and disable times 0.001, temperatures
                // 0.1. The minimum gear and brake RPM are kept raw. For example, a raw 450 for
                // Lockup_Ramp_On gives 0.45.
                Ajuste.Config.Lockup_DC_Min = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_DC_Max = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_Ramp_On = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Lockup_Ramp_Off = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Lockup_Gear_Min = buffer.ToShort(ref idx);
                Ajuste.Config.Lockup_EngTemp_Min = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_TransTemp_Min = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_TransTemp_Force = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Lockup_Up_DisTime = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Lockup_Down_DisTime = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Lockup_Brake_RPM = buffer.ToShort(ref idx);

                // Two bytes of lockup flags sit in the middle of the scalar run, so every scalar
                // after them starts 2 bytes further on.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Shifter_Anl_Window = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = (double)(buffer.ToShort(ref idx) * 0.1);

                // Eight-byte auxiliary output flag group; groups 6 and 7 further down use the same
                // size.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                // MapOut2 high and low values use 0.001, RPM is raw and TPS uses 0.1, so a raw TPS
                // of 855 becomes 85.5.
                Ajuste.Config.MapOut2_HiVal = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.MapOut2_LoVal = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.MapOut2_RPM = buffer.ToShort(ref idx);    
                Ajuste.Config.MapOut2_TPS = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Bracket_Bump_UP = (double)(buffer.ToShort(ref idx) * 0.001);    
                Ajuste.Config.Bracket_Bump_DN = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Bracket_SuperBump = (double)(buffer.ToShort(ref idx) * 0.001);    
                Ajuste.Config.TwoStep_Launch_Delay_2 = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.TwoStep_Cut_RPM_2 = buffer.ToShort(ref idx);    
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Bracket_Self_Time = (double)(buffer.ToShort(ref idx) * 0.001);    
                Ajuste.Config.Bracket_Opp_Time = (double)(buffer.ToShort(ref idx) * 0.001);

                // Shifter PWM duties at 0.1 each, so a raw 1000 gives 100.0. The count follows the
                // configured array length.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                    Ajuste.Config.Shifter_PWM_Duty[i] = buffer.ToShort(ref idx) * 0.1;

                // Four-byte transbrake map block, filled into AutoGearboxOut_Map_Transb.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.Idle_AutoGearbox_Corr = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Shifter_PWM_Window = (double)(buffer.ToShort(ref idx) * 0.1);

                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = buffer.ToShort(ref idx);
                
                Ajuste.Config.TwoStep_Cut_P_Gain = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.TwoStep_Cut_I_Gain = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref idx);

                Ajuste.Config.Nitro1_PedalingReturnPerc = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Nitro2_PedalingReturnPerc = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.LineLock_Tps_Min = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.VVTI_InitialDelay = buffer.ToShort(ref idx);
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Starter_Btn_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Starter_Btn_Timeout = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.GearChange_Out_TPS_Min = (double)(buffer.ToShort(ref idx) * 0.1);
                // These two values land in the AlertasFlags sub-object rather than directly on
                // Config, but they still follow the cursor in sequence.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.P2P_ETC_Opening = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.P2P_Timeout = (double)(buffer.ToShort(ref idx) * 0.001);

                // Second wastegate block. Targets, MAP and pressure values use 0.001, TPS limits
                // 0.1, the off delay 0.01, and the output frequency stays raw. A raw 1500 target
                // becomes 1.5.
                Ajuste.Config.Inj_Lambda_GearProt_Time = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt2_Target_Single = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_MinTPS_Value = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Wstgt2_MinMAP_Value = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Progout_MinTPS = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Wstgt2_Progout_MaxTPS = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Wstgt2_Off_Delay = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Wstgt2_Target_Burnout = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Target_TwoStep = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Target_ThreeStep = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Boostp_Increment = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt2_P_Gain = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_I_Gain = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_D_Gain = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Co2Bottle_Press = (double)(buffer.ToShort(ref idx) * 0.001);

                // Four bytes of wastegate-2 flags split the wastegate scalars into two runs.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.Wstgt2_Max_MapPress = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Target_Fast_Single = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_Target_PreLaunch = (double)(buffer.ToShort(ref idx) * 0.001);

                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = buffer.ToShort(ref idx) * 0.001;

                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                // ALS timeout, delay and ramp time use 0.01, so a raw 250 timeout becomes 2.5. The
                // minimum RPM and ignition cut stay raw, and the lambda and wastegate targets use
                // 0.001.
                Ajuste.Config.ALS_TPS_Max = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ALS_RPM_Min = buffer.ToShort(ref idx);
                Ajuste.Config.ALS_Ign_Timing = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = buffer.ToShort(ref idx);
                Ajuste.Config.ALS_Inj_Comp = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ALS_ETC_Opening = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ALS_Timeout = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.ALS_Delay = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Lambda_ALS_Target = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt1_ALS_Target = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Wstgt2_ALS_Target = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ALS_Ramp_Time = (double)(buffer.ToShort(ref idx) * 0.01);

                Ajuste.Config.Alert_MinOilPress_RPM_Time = (double)(buffer.ToShort(ref idx) * 0.1);

                Ajuste.Config.Gearchgmngr_Lock_Time = (double)(buffer.ToShort(ref idx) * 0.01);            

                // Gear change manager flags, 4 bytes, come first. Upshift and then downshift
                // arrays of identical shape follow: auto RPM raw, power-reduction duration at
                // 0.001, ignition at 0.1, cut raw.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = buffer.ToShort(ref idx);

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = buffer.ToShort(ref idx) * 0.001;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = buffer.ToShort(ref idx) * 0.1;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = buffer.ToShort(ref idx);

                // Upshift delay and output pulse come after all four upshift arrays and before any
                // downshift array; the downshift section mirrors this order.
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = (double)(buffer.ToShort(ref idx) * 0.01);

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = buffer.ToShort(ref idx);

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = buffer.ToShort(ref idx) * 0.001;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = buffer.ToShort(ref idx) * 0.1;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = buffer.ToShort(ref idx);

                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = (double)(buffer.ToShort(ref idx) * 0.001);

                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = (double)(buffer.ToShort(ref idx) * 0.001);

                // The downshift RPM, TPS and TPS-min limits are kept raw, unlike most TPS values
                // here, which use 0.1. The air compressor pressures that follow use 0.001 and its
                // minimum times 0.01.
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AirCompressor_Press_Min = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AirCompressor_Press_Max = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.AirCompressor_ON_MinTime = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.AirCompressor_OFF_MinTime = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = (double)(buffer.ToShort(ref idx) * 0.001);
                   
                // Electronic gate control starts with 4 bytes of flags. Targets at 0.001 follow,
                // then idle and dead-band positions at 0.01, and frequencies and PID gains kept
                // raw.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.EGateCtrl_IdlePos_Value = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.EGateCtrl_Target_Single = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_Burnout = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_TwoStep = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_ThreeStep = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_BoostP_Increment = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_PreLaunch = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGateCtrl_Target_ALS = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1CtrlPos_P_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1CtrlPos_I_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1CtrlPos_D_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1Ctrl_DeadBandPos = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2CtrlPos_P_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2CtrlPos_I_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2CtrlPos_D_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2Ctrl_DeadBandPos = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.EGateCtrlMap_P_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGateCtrlMap_I_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGateCtrlMap_D_Gain = buffer.ToShort(ref idx);

                Ajuste.Config.Alert_EGate_Overheat_Val = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.EGateCtrl_Target_Fast_Single = (double)(buffer.ToShort(ref idx) * 0.001); 

                // Per-gear fast targets at 0.001, sized by the configured array. They sit between
                // the fast single target and the offset value.
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = buffer.ToShort(ref idx) * 0.001;

                Ajuste.Config.EGateCtrl_Offset_Value = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = buffer.ToShort(ref idx);
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = buffer.ToShort(ref idx);
                Ajuste.Config.EGateCtrl_D_Deadband_Value = buffer.ToShort(ref idx);
                Ajuste.Config.ExtCtrl_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.ExtCtrl_MAP = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ExtCtrl_TPS = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.TacoPwmPulses = buffer.ToShort(ref idx);

                // External ignition positions scaled by 0.1 each, so a raw 125 becomes 12.5.
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
                    Ajuste.Config.ExtIgn_Position[i] = buffer.ToShort(ref idx) * 0.1;


                Ajuste.Config.EgateControlReactionAdv_Value = buffer.ToShort(ref idx);
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = buffer.ToShort(ref idx);
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = (double)(buffer.ToShort(ref idx) * 0.001);

                
                // The alert output flag length comes from AlertOutputEnableFlagsType.SIZE_BYTES
                // instead of a literal. Changing that constant moves every field read after this
                // point.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BYTES));

                Ajuste.Config.FuelTankCapacity_Value = (double)(buffer.ToShort(ref idx) * 0.1);

                // Two bytes of engine flags sit between the fuel tank capacity and the fuel
                // calculation factors.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.FuelCalc_Consu_Factor = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.FuelCalc_Fuel_Density = (double)(buffer.ToShort(ref idx) * 0.001);
                
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                Ajuste.Config.FuelCalc_BFSC = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Bracket_PreStagingTimer = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_LaunchDelay = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_Timer1On = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_Timer2Off = (double)(buffer.ToShort(ref idx) * 0.001);                
                Ajuste.Config.ThrottleStop_TimerBumpDown = (double)(buffer.ToShort(ref idx) * 0.001);                
                Ajuste.Config.ThrottleStop_TimerBumpUp = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ThrottleStop_TimerSuperBump = (double)(buffer.ToShort(ref idx) * 0.001);

                // Intermediate upshift and downshift maps, 46 bytes each, filled into objects
                // already held by Ajuste.Config.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 46));

                // Gear compensation and gear detect timers are stored raw, one value per
                // configured array slot.
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
                    Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = buffer.ToShort(ref idx);

                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
                    Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = buffer.ToShort(ref idx);

                Ajuste.Config.HardCut_Ign_FixedValue = (double)(buffer.ToShort(ref idx) * 0.1);
                // Battery voltage limits use 0.01, so a raw 1450 becomes 14.5. The RPM delta and
                // engine temperature time stay raw, the MAP delta uses 0.001 and the temperatures
                // 0.1.
                Ajuste.Config.Alert_DTC_BatVMin = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Alert_DTC_BatVMax = (double)(buffer.ToShort(ref idx) * 0.01);
                Ajuste.Config.Alert_DTC_Delta_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Alert_DTC_Delta_MAP = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.Alert_DTC_EngineTemp_Min = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Alert_DTC_EngineTemp_Max = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Alert_DTC_EngineTemp_Time = buffer.ToShort(ref idx);
                Ajuste.Config.Alert_DTC_AirTemp_Min = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.Alert_DTC_AirTemp_Max = (double)(buffer.ToShort(ref idx) * 0.1);

                // The MAF table always takes a fixed 256-byte block. MAF_RowQtt, read right after
                // it, does not size that block here.
                MAFTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 256));

                Ajuste.Config.MAF_RowQtt = buffer.ToShort(ref idx);

                Ajuste.Config.NoWake_ETC_Comp = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ETCMaxTPSOpen_Rev = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ETCMaxOpen_Mode1 = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ETCMaxOpen_Mode2 = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ETCMaxOpen_Mode3 = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.DtLoggerStartTPS = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.TractionCtrlAddBoost = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.TractionCtrlRemoveBoost = (double)(buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.PWC_ForwardDelay = (double)(buffer.ToShort(ref idx) * 0.1);

                // Ten 4-byte time configurations, 40 bytes in all, in the same output order as the
                // 6-byte configurations: Sol_1 to Sol_8, PRESS, ACC.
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
                // A 520-byte block handed whole to AutoGearBox_PWM_SetData, the largest single
                // slice in the layout.
                AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref idx, 520));

                // The last three scalars, at 0.1 each, close the block. Any bytes in buffer beyond
                // this point are not read by this method.
                Ajuste.Config.LaunchCtrl_MinTPS = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.LaunchCtrl_MinBrakePress = (double)(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.TractionCtrl_ActMax_Torque = (double)(buffer.ToShort(ref idx) * 0.1);
            }
            catch (Exception ex)
            {
                // Rethrows whatever the reads or helpers raised. Fields assigned before the
                // failure keep their new values, so Ajuste.Config can be left partly updated.
                throw ex;
            }
        }
    }
}
